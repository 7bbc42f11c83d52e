/*
 * Signals text that cannot be converted, and passes its message template, arguments and any cause
 * unchanged to TransformException.
 */
using System;

namespace org.simpleframework.xml.transform
{
	public class InvalidFormatException : global::org.simpleframework.xml.transform.TransformException
	{

		/// <summary>
		/// The text is formatted once, by the base constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 185, 115 })]
		public InvalidFormatException(string text, params object[] list) : base(text, list)
		{
		}

		/// <summary>
		/// Keeps the underlying exception as the cause, so its stack trace is reported along with
		/// the formatted message.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 6, 119 })]
		public InvalidFormatException(global::System.Exception cause, string text, params object[] list) : base(cause, text, list)
		{
		}
	}
}
