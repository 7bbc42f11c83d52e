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
        public DefaultMatcher(org.simpleframework.xml.transform.Matcher a)
        {
            primitive = new PrimitiveMatcher();
            stock = new PackageMatcher();
            array = new ArrayMatcher(this);
            matcher = a;
        }

        [LineNumberTable(new byte[] { 55, 107, 141, 107, 141 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Transform matchType(java.lang.Class a)
        {
            if (a.isArray())
            {
                return array.match(a);
            }
            if (a.isPrimitive())
            {
                return primitive.match(a);
            }
            return stock.match(a);
        }

        [LineNumberTable(new byte[] { 35, 141, 102, 130 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Transform match(java.lang.Class a)
        {
            Transform transform = matcher.match(a);
            if (transform != null)
            {
                return transform;
            }
            return matchType(a);
        }
        Transform Matcher.match(object a) { return match((java.lang.Class)a); }


        private Matcher primitive;

        private Matcher stock;

        private Matcher array;

        private Matcher matcher;
    }
}
