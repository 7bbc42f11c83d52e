/*
 * Declares a runtime-retained annotation mapping a collection to XML, with name, entry and item
 * type members and data, required, inline and empty flags.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml
{
	[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Interface | Modifiers.Annotation)]
	[java.lang.annotation.RetentionAttribute(new object[] {
		(byte) 64, "Ljava/lang/annotation/Retention;", 
		"value", new object[] {
			(byte) 101, 
			"Ljava/lang/annotation/RetentionPolicy;", 
			"RUNTIME"
		}
	})]
	[AnnotationAttribute("org.simpleframework.xml.ElementListAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface ElementList : global::java.lang.annotation.Annotation
	{
		[AnnotationDefaultAttribute("")]

		string name();

		[AnnotationDefaultAttribute("")]

		string entry();

		[AnnotationDefaultAttribute(new object[] {
			(byte) 99, "V"}
		)]

		global::java.lang.Class type();

		[AnnotationDefaultAttribute(false)]

		bool data();

		[AnnotationDefaultAttribute(true)]

		bool @required();

		// Of the four flags, data and inline default to false, while required and empty default to
		// true.
		[AnnotationDefaultAttribute(false)]

		bool inline();

		[AnnotationDefaultAttribute(true)]

		bool empty();
	}
}
