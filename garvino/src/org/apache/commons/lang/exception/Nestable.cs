/*
 * Declares an exception holding a chain of nested throwables, with index-based access to their
 * messages and throwables, search by type from an optional start index, and stack-trace printing.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.apache.commons.lang.exception
{
	public interface Nestable
	{
		global::System.Exception getCause();

		string getMessage();


		string getMessage(int index);


		string[] getMessages();


		global::System.Exception getThrowable(int index);


		int getThrowableCount();


		global::System.Exception[] getThrowables();


		int indexOfThrowable(java.lang.Class type);


		int indexOfThrowable(java.lang.Class type, int fromIndex);


		void printPartialStackTrace(java.io.PrintWriter pw);

		void printStackTrace(java.io.PrintStream ps);

		void printStackTrace(java.io.PrintWriter pw);
	}
}
