/*
 * Declares the runtime-retained annotation for a class mapped to a root XML element, with the
 * element name and a strict flag.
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
	[AnnotationAttribute("org.simpleframework.xml.RootAttribute")]
	[Modifiers(Modifiers.Public | Modifiers.Abstract | Modifiers.Interface | Modifiers.Annotation)]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface Root : global::java.lang.annotation.Annotation
	{
		// Defaults to true; ClientAckMessage sets it to false and names its root ack.
		[AnnotationDefaultAttribute(true)]

		bool strict();

		[AnnotationDefaultAttribute("")]

		string name();
	}
}
