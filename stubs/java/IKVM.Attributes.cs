// Stand-in for the IKVM runtime: the IKVM.Attributes metadata attributes on the converted code.
// They only carry metadata; nothing reads them. Written for this project from its callers.
using System;

namespace IKVM.Attributes
{
	[Flags]
	public enum Modifiers
	{
		Public = 0x0001,
		Private = 0x0002,
		Static = 0x0008,
		Final = 0x0010,
		Super = 0x0020,
		Interface = 0x0200,
		Abstract = 0x0400,
		Annotation = 0x2000
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class ModifiersAttribute : Attribute
	{
		/// <summary>
		/// Every constructor in this stub drops its arguments and stores nothing, unlike IKVM's
		/// attributes, which keep their values for reflection to read.
		/// </summary>
		public ModifiersAttribute(Modifiers modifiers) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class SourceFileAttribute : Attribute
	{
		public SourceFileAttribute(string file) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class SignatureAttribute : Attribute
	{
		public SignatureAttribute(string signature) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class LineNumberTableAttribute : Attribute
	{
		public LineNumberTableAttribute(byte[] table) { }

		public LineNumberTableAttribute(ushort line) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class ThrowsAttribute : Attribute
	{
		public ThrowsAttribute(string[] classes) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class ImplementsAttribute : Attribute
	{
		public ImplementsAttribute(string[] interfaces) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class InnerClassAttribute : Attribute
	{
		public InnerClassAttribute(string innerClassName, Modifiers modifiers) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class AnnotationAttributeAttribute : Attribute
	{
		public AnnotationAttributeAttribute(string attributeType) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class AnnotationDefaultAttribute : Attribute
	{
		public AnnotationDefaultAttribute(object defaultValue) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public partial class HideFromJavaAttribute : Attribute
	{
	}
}
