using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml
{
	/// <summary>
	/// Maps a map field, writing one entry element per key and value pair.
	/// </summary>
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
		// When true, each key is written as an attribute of its entry element.
		[AnnotationDefaultAttribute((object) false)]

		bool attribute();

		// Entry, key, and value names default to empty, which leaves the naming to the serializer.
		[AnnotationDefaultAttribute((object) "")]

		string entry();

		[AnnotationDefaultAttribute((object) "")]

		string value();

		[AnnotationDefaultAttribute((object) "")]

		string key();

		// When left at these defaults, no key or value type is given here.
		[AnnotationDefaultAttribute((object) new object[] {
			(byte) 99, "V"}
		)]

		global::java.lang.Class keyType();

		[AnnotationDefaultAttribute((object) new object[] {
			(byte) 99, "V"}
		)]

		global::java.lang.Class valueType();

		[AnnotationDefaultAttribute((object) "")]

		string name();

		// When true, entries are written directly under the parent element.
		[AnnotationDefaultAttribute((object) false)]

		bool inline();

		// Controls whether an empty map still produces an element.
		[AnnotationDefaultAttribute((object) true)]

		bool empty();

		[AnnotationDefaultAttribute((object) false)]

		bool data();

		// When true, reading fails if the map is missing.
		[AnnotationDefaultAttribute((object) true)]

		bool @required();
	}
}
