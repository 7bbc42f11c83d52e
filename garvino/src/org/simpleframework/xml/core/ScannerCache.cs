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

    [Signature("Lorg/simpleframework/xml/util/WeakCache<Ljava/lang/Class;Lorg/simpleframework/xml/cor" +
        "e/Scanner;>;")]
    [Modifiers(Modifiers.Super)]
    internal sealed class ScannerCache : org.simpleframework.xml.util.WeakCache
    {

        [LineNumberTable(new byte[] { 159, 184, 102 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScannerCache()
        {
        }
    }
}
