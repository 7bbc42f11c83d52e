/*
 * Declares a runtime-retained annotation mapping an array to XML, with a name for the array, an
 * entry name for each item, and data, required and empty flags.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml
{
	[java.lang.annotation.RetentionAttribute(new object[] {
		(byte) 64, "Ljava/lang/annotation/Retention;", 
		"value", new object[] {
			(byte) 101, 
			"Ljava/lang/annotation/RetentionPolicy;", 
			"RUNTIME"
		}
	})]
	[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Interface | Modifiers.Annotation)]
	[AnnotationAttribute("org.simpleframework.xml.ElementArrayAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface ElementArray : global::java.lang.annotation.Annotation
	{
		[AnnotationDefaultAttribute("")]

		string name();

		[AnnotationDefaultAttribute("")]

		string entry();

		[AnnotationDefaultAttribute(false)]

		bool data();

		// Both required and empty default to true, while data defaults to false.
		[AnnotationDefaultAttribute(true)]

		bool @required();

		[AnnotationDefaultAttribute(true)]

		bool empty();
	}
}
