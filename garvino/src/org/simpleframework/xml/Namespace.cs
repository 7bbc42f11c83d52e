/*
 * Declares a runtime-retained annotation naming an XML namespace by its reference and a prefix;
 * both members have defaults, so either may be left out.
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
	[AnnotationAttribute("org.simpleframework.xml.NamespaceAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface Namespace : global::java.lang.annotation.Annotation
	{
		[AnnotationDefaultAttribute("")]

		string reference();

		[AnnotationDefaultAttribute("")]

		string prefix();
	}
}
