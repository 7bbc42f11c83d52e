/*
 * Declares a runtime-retained annotation that groups several Namespace annotations in its value
 * member, so more than one namespace can be declared in one place.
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
	[AnnotationAttribute("org.simpleframework.xml.NamespaceListAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface NamespaceList : global::java.lang.annotation.Annotation
	{
		// The value member has a default, so the list may be omitted.
		[AnnotationDefaultAttribute(new object[] {
			(byte) 91}
		)]

		global::org.simpleframework.xml.Namespace[] value();
	}
}
