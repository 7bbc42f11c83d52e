/*
 * Declares a runtime-retained annotation listing element names and attribute names as two string
 * arrays, fixing the order in which they are written.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml
{
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	[AnnotationAttribute("org.simpleframework.xml.OrderAttribute")]
	[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Interface | Modifiers.Annotation)]
	[java.lang.annotation.RetentionAttribute(new object[] {
		(byte) 64, "Ljava/lang/annotation/Retention;", 
		"value", new object[] {
			(byte) 101, 
			"Ljava/lang/annotation/RetentionPolicy;", 
			"RUNTIME"
		}
	})]
	public interface Order : global::java.lang.annotation.Annotation
	{
		// Both arrays carry defaults, so either may be omitted.
		[AnnotationDefaultAttribute(new object[] {
			(byte) 91}
		)]

		string[] elements();

		[AnnotationDefaultAttribute(new object[] {
			(byte) 91}
		)]

		string[] attributes();
	}
}
