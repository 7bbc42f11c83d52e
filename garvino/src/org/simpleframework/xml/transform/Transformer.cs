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

    public class Transformer : global::java.lang.Object
    {

        [LineNumberTable(new byte[] { 33, 104, 108, 107, 107 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Transformer(Matcher matcher)
        {
            this.matcher = new DefaultMatcher(matcher);
            cache = new TransformCache();
            error = new org.simpleframework.xml.util.WeakCache();
        }

        [LineNumberTable(new byte[] { 51, 136, 102, 154 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object read(string value, java.lang.Class type)
        {
            Transform transform = lookup(type);
            if (transform == null)
            {
                throw new TransformException("Transform of %s not supported", new object[] { type });
            }
            return transform.read(value);
        }

        [LineNumberTable(new byte[] { 71, 136, 102, 154 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string write(object value, java.lang.Class type)
        {
            Transform transform = lookup(type);
            if (transform == null)
            {
                throw new TransformException("Transform of %s not supported", new object[] { type });
            }
            return transform.write(value);
        }

        [LineNumberTable(141)]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool valid(java.lang.Class type)
        {
            return lookup(type) != null;
        }

        [LineNumberTable(new byte[] { 105, 146, 102, 130, 113, 130 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Transform lookup(java.lang.Class type)
        {
            Transform transform = (Transform)cache.fetch(type);
            if (transform != null)
            {
                return transform;
            }
            if (error.contains(type))
            {
                return null;
            }
            return match(type);
        }

        [LineNumberTable(new byte[] { 127, 141, 102, 146, 141 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Transform match(java.lang.Class type)
        {
            Transform transform = matcher.match(type);
            if (transform != null)
            {
                cache.cache(type, transform);
            }
            else
            {
                error.cache(type, this);
            }
            return transform;
        }


        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private Matcher matcher;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private TransformCache cache;

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private org.simpleframework.xml.util.Cache error;
    }
}
