/*
 * Defines an IllegalArgumentException whose message names the class that was expected and the
 * class actually found. Null classes or values are shown as "null" instead of causing an error.
 * The three constructors differ only in how they build that message.
 */
using System;

namespace org.apache.commons.lang
{
	public class IllegalClassException : global::java.lang.IllegalArgumentException
	{

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(92)]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private)]
		private static string safeGetClassName(global::java.lang.Class cls)
		{
			// A null class gives a null name, which StringBuffer.append prints as "null".
			if (object.ReferenceEquals(cls, null))
			{
				return null;
			}
			else
			{
				return cls.getName();
			}
		}

		/// <summary>
		/// Given String and null, the message is "Expected: java.lang.String, actual: null".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(98)]
		public IllegalClassException(global::java.lang.Class expected, global::java.lang.Class actual) : base(new global::java.lang.StringBuffer().append("Expected: ").append(safeGetClassName(expected)).append(", actual: ").append(global::org.apache.commons.lang.IllegalClassException.safeGetClassName(actual)).toString())
		{
		}

		/// <summary>
		/// The actual class is taken from the value's runtime type, so an Integer argument gives ",
		/// actual: java.lang.Integer".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(113)]
		public IllegalClassException(global::java.lang.Class expected, object actual) : base(new global::java.lang.StringBuffer().append("Expected: ").append(safeGetClassName(expected)).append(", actual: ").append((!object.ReferenceEquals(actual, null)) ? global::java.lang.Object.instancehelper_getClass(actual).getName() : "null").toString())
		{
		}

		/// <summary>
		/// Uses the given message exactly as passed, with no prefix added.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(127)]
		public IllegalClassException(string message) : base(message)
		{
		}
	}
}
