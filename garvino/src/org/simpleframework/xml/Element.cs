/*
 * Declares a runtime-retained annotation mapping a member to an XML element, with a name, a data
 * flag and a required flag.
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
	[AnnotationAttribute("org.simpleframework.xml.ElementAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface Element : global::java.lang.annotation.Annotation
	{
		[AnnotationDefaultAttribute("")]

		string name();

		[AnnotationDefaultAttribute(false)]

		bool data();

		// Defaults to true; ClientAckMessage.messageId still sets it explicitly.
		[AnnotationDefaultAttribute(true)]

		bool @required();
	}
}
