using System;

namespace org.simpleframework.xml.transform
{
	/// <summary>
	/// Raised for a value whose text is badly formatted.
	/// </summary>
	public class InvalidFormatException : global::org.simpleframework.xml.transform.TransformException
	{

		/// <summary>
		/// The text is formatted here and again in the base constructor, so a '%' in the result is
		/// read as a pattern a second time.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 115 })]
		public InvalidFormatException(string text, params object[] list) : base(global::java.lang.String.format(text, list), new object[0])
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 6, 119 })]
		public InvalidFormatException(global::System.Exception cause, string text, params object[] list) : base(global::java.lang.String.format(text, list), new object[]{cause})
		{
		}
	}
}
