/*
 * Adds a transform-specific exception type on top of PersistenceException, and passes the message
 * template, arguments and optional cause straight through.
 */
using System;

namespace org.simpleframework.xml.transform
{
	public class TransformException : global::org.simpleframework.xml.core.PersistenceException
	{

		/// <summary>
		/// The arguments are filled into the text by the base constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 186, 115 })]
		public TransformException(string text, params object[] list) : base(text, list)
		{
		}

		/// <summary>
		/// The cause is passed on to the base constructor, which formats the text.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 7, 119 })]
		public TransformException(global::System.Exception cause, string text, params object[] list) : base(cause, text, list)
		{
		}
	}
}
