/*
 * Turns a supported annotation on a contact into a label object. getInstance calls getLabel, which
 * gets an Entry from getEntry, takes the public (Contact, annotation class) constructor from it,
 * makes that constructor accessible and invokes it with the contact and the annotation. A non-null
 * result is then wrapped in a CacheLabel. Entry only pairs the label class with the annotation
 * class, and its public getConstructor fixes the first parameter type to Contact. The factory
 * keeps no state, so every call builds a new Entry and looks up the constructor again.
 */
using System;
using IKVM.Attributes;
using java.lang.reflect;
using java.lang.annotation;
using ikvm.runtime;
namespace org.simpleframework.xml.core
{
/// <summary>
/// Creates the label for a contact by reflectively calling the constructor of the label class that
/// matches the annotation type.
/// </summary>
internal sealed class LabelFactory : java.lang.Object
{
	/// <summary>
	/// Exceptions from the lookup and the reflective call reach the caller unchanged. For example,
	/// an exception thrown inside a label constructor arrives wrapped in an
	/// InvocationTargetException from newInstance.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
[Throws(new string[] {"java.lang.Exception"})]
[LineNumberTable(new byte[] {12, 136, 102, 130})]
public static org.simpleframework.xml.core.Label getInstance(org.simpleframework.xml.core.Contact contact, java.lang.annotation.Annotation annotation)
	{
		org.simpleframework.xml.core.Label label = getLabel(contact, annotation);
		// A null label is returned as it is; only a non-null label is wrapped in a CacheLabel.
		if (label == null)
		{
			return label;
		}
		return new CacheLabel(label);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[LineNumberTable(new byte[] {33, 135, 107, 135})]
[Throws(new string[] {"java.lang.Exception"})]
private static org.simpleframework.xml.core.Label getLabel(org.simpleframework.xml.core.Contact contact, java.lang.annotation.Annotation annotation)
	{
		// Throws PersistenceException for an unsupported annotation before any reflection is
		// attempted.
		java.lang.reflect.Constructor constructor = getConstructor(annotation);
		// The flag is set on the Constructor object just returned by the lookup. Since that object
		// is new on each call, the check and the set run on every label creation.
		if (!constructor.isAccessible())
		{
			constructor.setAccessible(true);
		}
		// The arguments must be in the order contact, then annotation, to match the (Contact,
		// annotation class) signature that Entry looks up.
		return (Label)constructor.newInstance(new object[]{contact, annotation});
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[LineNumberTable(104)]
[Throws(new string[] {"java.lang.Exception"})]
private static java.lang.reflect.Constructor getConstructor(java.lang.annotation.Annotation annotation)
	{
       // For example, an Element annotation yields Entry(ElementLabel, Element), so this returns
       // the ElementLabel(Contact, Element) constructor.
       return getEntry(annotation).getConstructor();
	}

	[LineNumberTable(new byte[] {71, 107, 154, 107, 154, 107, 154, 107, 154, 107, 154, 107, 154, 107, 154})]
[Throws(new string[] {"java.lang.Exception"})]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static org.simpleframework.xml.core.LabelFactory.Entry getEntry(java.lang.annotation.Annotation annotation)
	{ 
        // The first matching annotation type wins. Any other annotation throws a
        // PersistenceException whose message includes the annotation.
        if (annotation is org.simpleframework.xml.Element)
        { 
			// Each branch returns, so one annotation object gives exactly one entry.
			return new org.simpleframework.xml.core.LabelFactory.Entry(Util.getClassFromTypeHandle(typeof(ElementLabel).TypeHandle), Util.getClassFromTypeHandle(typeof(Element).TypeHandle)); 
		}   
        if (annotation is org.simpleframework.xml.ElementList)
		{
    	return new org.simpleframework.xml.core.LabelFactory.Entry(Util.getClassFromTypeHandle(typeof(ElementListLabel).TypeHandle), Util.getClassFromTypeHandle(typeof(ElementList).TypeHandle)); 
		}
		if (annotation is org.simpleframework.xml.ElementArray)
		{
			return new org.simpleframework.xml.core.LabelFactory.Entry(Util.getClassFromTypeHandle(typeof(ElementArrayLabel).TypeHandle), Util.getClassFromTypeHandle(typeof(ElementArray).TypeHandle)); 
		}
		if (annotation is org.simpleframework.xml.ElementMap)
		{
          return new org.simpleframework.xml.core.LabelFactory.Entry(Util.getClassFromTypeHandle(typeof(ElementMapLabel).TypeHandle), Util.getClassFromTypeHandle(typeof(ElementMap).TypeHandle)); 
		}
        if (annotation is org.simpleframework.xml.Attribute)
		{
    		return new org.simpleframework.xml.core.LabelFactory.Entry(Util.getClassFromTypeHandle(typeof( AttributeLabel).TypeHandle), Util.getClassFromTypeHandle(typeof(org.simpleframework.xml.Attribute).TypeHandle)); 
		}
		if (annotation is org.simpleframework.xml.Version)
		{
    		return new org.simpleframework.xml.core.LabelFactory.Entry(Util.getClassFromTypeHandle(typeof( VersionLabel).TypeHandle), Util.getClassFromTypeHandle(typeof(Version).TypeHandle)); 
            
		}
		if (annotation is org.simpleframework.xml.Text)
		{
       	    return new org.simpleframework.xml.core.LabelFactory.Entry(Util.getClassFromTypeHandle(typeof( TextLabel).TypeHandle), Util.getClassFromTypeHandle(typeof(Text).TypeHandle)); 
		}
		// Also reached when the annotation is null, because every is-test above is false for null.
		throw new PersistenceException("Annotation %s not supported", new object[]{annotation});
	}

	[LineNumberTable(new byte[] {159, 189, 230, 160, 106})]
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal LabelFactory() : 
		base()
	{
	}

    /// <summary>
    /// Pairs a label class with the annotation class that its constructor takes as its second
    /// parameter.
    /// </summary>
    internal sealed class Entry:java.lang.Object 
    {
        /// <summary>
        /// The annotation class, used as the second parameter type in the constructor lookup.
        /// </summary>
        public java.lang.Class argument;
        /// <summary>
        /// The label class whose constructor is looked up and invoked.
        /// </summary>
        public java.lang.Class label;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[] { "java.lang.Exception" })]
        [LineNumberTable(186)]
        public java.lang.reflect.Constructor getConstructor()
        {
            // Passes the Contact class itself, not the runtime type of any contact.
            // Class.getConstructor matches parameter types exactly, so a label constructor
            // declared with a subtype of Contact as its first parameter would not be found.
            return this.getConstructor(Util.getClassFromTypeHandle(typeof(Contact).TypeHandle));
        }

        [LineNumberTable(new byte[] {123, 104,103, 103})]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entry(java.lang.Class label, java.lang.Class argument) : base()
        {
            this.argument = argument;
            this.label = label;
        }

        [LineNumberTable(199)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Throws(new string[] {"java.lang.Exception"})]
        private java.lang.reflect.Constructor getConstructor(java.lang.Class contactType)
        {
            // Class.getConstructor finds only public constructors. A label class without a public
            // (Contact, annotation) constructor makes this throw NoSuchMethodException.
            return this.label.getConstructor(new java.lang.Class[]{contactType, this.argument});
        }
    
    }
    
  }
}
