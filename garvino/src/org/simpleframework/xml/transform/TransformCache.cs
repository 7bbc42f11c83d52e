namespace org.simpleframework.xml.transform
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
    [Signature("Lorg/simpleframework/xml/util/WeakCache<Ljava/lang/Class;Lorg/simpleframework/xml/transform/Transform;>;")]
    internal sealed class TransformCache : org.simpleframework.xml.util.WeakCache
    {

        [LineNumberTable(new byte[] { 159, 184, 102 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TransformCache()
        {
        }
    }
}
