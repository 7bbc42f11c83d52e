/*
 * Declares a runtime-retained annotation mapping a member to an XML attribute, with string members
 * empty and name and a required flag.
 */
using System;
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
	[AnnotationAttribute("org.simpleframework.xml.AttributeAttribute")]
	[Implements(new[] {
		"java.lang.annotation.Annotation"
	})]
	public interface Attribute : global::java.lang.annotation.Annotation
	{
		[AnnotationDefaultAttribute("")]

		string empty();

		[AnnotationDefaultAttribute("")]

		string name();

		// Defaults to true, so an attribute counts as required unless the annotation sets required
		// to false.
		[AnnotationDefaultAttribute(true)]

		bool @required();
	}
}
