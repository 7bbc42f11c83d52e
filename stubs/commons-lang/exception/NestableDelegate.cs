// Stand-in for the missing parts of commons-lang (org.apache.commons.lang.exception), written for this
// project from its callers (NestableException, UnhandledException): the delegate that walks a Nestable's
// cause chain, and NestableRuntimeException.
namespace org.apache.commons.lang.exception
{
	using System.Collections.Generic;

	/// <summary>
	/// The chain is the owner (index 0), then getCause() repeatedly.
	/// </summary>
	public class NestableDelegate : java.lang.Object
	{
		private readonly Nestable nestable;

		public NestableDelegate(Nestable nestable)
		{
			this.nestable = nestable;
		}

		public virtual System.Exception[] getThrowables()
		{
			List<System.Exception> chain = new List<System.Exception>();
			for (System.Exception e = (System.Exception)nestable; e != null && !chain.Contains(e); )
			{
				chain.Add(e);
				e = e is java.lang.Throwable ? ((java.lang.Throwable)e).getCause() : e.InnerException;
			}
			return chain.ToArray();
		}

		public virtual int getThrowableCount()
		{
			return getThrowables().Length;
		}

		public virtual System.Exception getThrowable(int index)
		{
			return getThrowables()[index];
		}

		/// <summary>
		/// A Nestable in the chain gives only its own message, without the fallback to its cause.
		/// </summary>
		public virtual string getMessage(int index)
		{
			System.Exception e = getThrowable(index);
			return e is Nestable ? ((Nestable)e).getMessage(0) : e is java.lang.Throwable ? ((java.lang.Throwable)e).getMessage() : e.Message;
		}

		public virtual string[] getMessages()
		{
			string[] messages = new string[getThrowableCount()];
			for (int i = 0; i < messages.Length; i++) messages[i] = getMessage(i);
			return messages;
		}

		/// <summary>
		/// The index of the first exception from fromIndex on that is an instance of type, else -1.
		/// </summary>
		public virtual int indexOfThrowable(java.lang.Class type, int fromIndex)
		{
			System.Exception[] chain = getThrowables();
			if (fromIndex < 0 || fromIndex >= chain.Length) throw new java.lang.IndexOutOfBoundsException("The start index was out of bounds: " + fromIndex);
			for (int i = fromIndex; i < chain.Length; i++) if (type.isInstance(chain[i])) return i;
			return -1;
		}

		public virtual void printStackTrace()
		{
			printStackTrace(java.lang.System.err);
		}

		public virtual void printStackTrace(java.io.PrintStream @out)
		{
			java.io.PrintWriter writer = new java.io.PrintWriter(@out);
			printStackTrace(writer);
			writer.flush();
		}

		/// <summary>
		/// Each Nestable prints itself through printPartialStackTrace (its printStackTrace would come back
		/// here); the first other exception prints itself and its causes.
		/// </summary>
		public virtual void printStackTrace(java.io.PrintWriter @out)
		{
			foreach (System.Exception e in getThrowables())
			{
				if (e is Nestable) ((Nestable)e).printPartialStackTrace(@out);
				else
				{
					if (e is java.lang.Throwable) ((java.lang.Throwable)e).printStackTrace(@out);
					else @out.write(java.lang.Throwable.instancehelper_toString(e) + System.Environment.NewLine);
					break;
				}
			}
		}
	}

	public class NestableRuntimeException : java.lang.RuntimeException
	{
		public NestableRuntimeException(string msg, System.Exception cause) : base(msg, cause)
		{
		}

		public NestableRuntimeException(System.Exception cause) : base(cause)
		{
		}
	}
}
