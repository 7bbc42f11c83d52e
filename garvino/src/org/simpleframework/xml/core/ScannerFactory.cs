namespace org.simpleframework.xml.core
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

#if !COMPACT_FRAMEWORK
#endif

using global::System;
using global::ikvm.lang;
using global::ikvm.runtime;
using global::java.lang;

    [Modifiers(Modifiers.Super)]
    internal sealed class ScannerFactory : global::java.lang.Object
    {

        [LineNumberTable(new byte[] { 159, 188, 104, 107 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScannerFactory()
        {
            cache = new ScannerCache();
        }

        [LineNumberTable(new byte[] { 14, 146, 102, 103, 141 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Scanner getInstance(java.lang.Class type)
        {
            Scanner foundScanner = (Scanner)cache.fetch(type);
            if (foundScanner == null)
            {
                Scanner newScanner = new Scanner(type);
                cache.cache(type, newScanner);
                return newScanner;
            }
            return foundScanner;
        }


        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ScannerCache cache;
    }
}
