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

    public class RootException : org.simpleframework.xml.core.PersistenceException
    {

        [LineNumberTable(new byte[] { 159, 186, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RootException(string text, params object[] list) : base(text, list)
        {
        }

        [LineNumberTable(new byte[] { 7, 105 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RootException(global::System.Exception cause, string text, params object[] list) : base(cause, text, list)
        {
        }
    }
}
