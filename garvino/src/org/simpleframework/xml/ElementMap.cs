/*
 * Declares a runtime-retained annotation mapping a map to XML: names for the map, each entry, its
 * key and its value, classes for keys and values, and five flags covering attribute, inline,
 * empty, data and required.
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
	[AnnotationAttribute("org.simpleframework.xml.ElementMapAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface ElementMap : global::java.lang.annotation.Annotation
	{
		// Of the five flags, attribute, inline and data default to false, while empty and required
		// default to true.
		[AnnotationDefaultAttribute(false)]

		bool attribute();

		[AnnotationDefaultAttribute("")]

		string entry();

		[AnnotationDefaultAttribute("")]

		string value();

		[AnnotationDefaultAttribute("")]

		string key();

		[AnnotationDefaultAttribute(new object[] {
			(byte) 99, "V"}
		)]

		global::java.lang.Class keyType();

		[AnnotationDefaultAttribute(new object[] {
			(byte) 99, "V"}
		)]

		global::java.lang.Class valueType();

		[AnnotationDefaultAttribute("")]

		string name();

		[AnnotationDefaultAttribute(false)]

		bool inline();

		[AnnotationDefaultAttribute(true)]

		bool empty();

		[AnnotationDefaultAttribute(false)]

		bool data();

		[AnnotationDefaultAttribute(true)]

		bool @required();
	}
}
