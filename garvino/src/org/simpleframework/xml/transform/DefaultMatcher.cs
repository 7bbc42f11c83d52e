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
    [Implements(new string[] { "org.simpleframework.xml.transform.Matcher" })]
    internal sealed class DefaultMatcher : global::java.lang.Object, org.simpleframework.xml.transform.Matcher
    {

        [LineNumberTable(new byte[] { 16, 104, 107, 107, 108, 103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DefaultMatcher(org.simpleframework.xml.transform.Matcher matcher)
        {
            primitive = new PrimitiveMatcher();
            stock = new PackageMatcher();
            array = new ArrayMatcher(this);
            this.matcher = matcher;
        }

        [LineNumberTable(new byte[] { 55, 107, 141, 107, 141 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Transform matchType(java.lang.Class type)
        {
            if (type.isArray())
            {
                return array.match(type);
            }
            if (type.isPrimitive())
            {
                return primitive.match(type);
            }
            return stock.match(type);
        }

        [LineNumberTable(new byte[] { 35, 141, 102, 130 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Transform match(java.lang.Class type)
        {
            Transform transform = matcher.match(type);
            if (transform != null)
            {
                return transform;
            }
            return matchType(type);
        }
        Transform Matcher.match(object type) { return match((java.lang.Class)type); }


        private Matcher primitive;

        private Matcher stock;

        private Matcher array;

        private Matcher matcher;
    }
}
