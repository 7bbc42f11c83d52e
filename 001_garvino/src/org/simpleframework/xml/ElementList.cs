using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml
{
	/// <summary>
	/// Maps a collection field to an element with one child per entry.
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
	[AnnotationAttribute("org.simpleframework.xml.ElementListAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface ElementList : global::java.lang.annotation.Annotation
	{
		[AnnotationDefaultAttribute((object) "")]

		string name();

		[AnnotationDefaultAttribute((object) "")]

		string entry();

		// When left at this default, no entry type is given here.
		[AnnotationDefaultAttribute((object) new object[] {
			(byte) 99, "V"}
		)]

		global::java.lang.Class type();

		[AnnotationDefaultAttribute((object) false)]

		bool data();

		// When true, reading fails if the list is missing.
		[AnnotationDefaultAttribute((object) true)]

		bool @required();

		// When true, entries are written directly under the parent element, with no wrapping
		// element.
		[AnnotationDefaultAttribute((object) false)]

		bool inline();

		// Controls whether an empty collection still produces an element.
		[AnnotationDefaultAttribute((object) true)]

		bool empty();
	}
}
