/*
 * Signals a required XML value that was missing; both constructors forward the message, arguments
 * and optional cause to PersistenceException.
 */
using System;

using org.simpleframework.xml.core;

namespace org.simpleframework.xml.core
{


	public class ValueRequiredException : PersistenceException
	{

		public ValueRequiredException(string text, params object[] list) : base(text, list)
		{
		}

		public ValueRequiredException(Exception cause, string text, params object[] list) : base(cause, text, list)
		{
		}
	}

} // namespace org.simpleframework.xml.core
