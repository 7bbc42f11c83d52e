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
                string message = "Transform of %s not supported";
                object[] objectArray = new object[] { type };
                throw new TransformException(message, objectArray);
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
                string message = "Transform of %s not supported";
                object[] objectArray = new object[] { type };
                throw new TransformException(message, objectArray);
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
        private Transform lookup(java.lang.Class a)
        {
            Transform transform = (Transform)cache.fetch(a);
            if (transform != null)
            {
                return transform;
            }
            if (error.contains(a))
            {
                return null;
            }
            return match(a);
        }

        [LineNumberTable(new byte[] { 127, 141, 102, 146, 141 })]
        [Throws(new string[] { "java.lang.Exception" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Transform match(java.lang.Class a)
        {
            Transform transform = matcher.match(a);
            if (transform != null)
            {
                cache.cache(a, transform);
            }
            else
            {
                error.cache(a, this);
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
