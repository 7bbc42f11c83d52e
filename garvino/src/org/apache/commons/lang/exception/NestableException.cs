/*
 * An exception that can wrap another Throwable as its cause and report on the whole chain. The
 * cause is kept in this class's own field, and getCause returns it. getMessage falls back to the
 * cause's toString when no message was given. Every constructor builds a NestableDelegate around
 * this object, and chain queries and most stack-trace printing are passed to it.
 * printPartialStackTrace instead prints only through the base Throwable.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java.io;
using java.lang;
using java.util;

namespace org.apache.commons.lang.exception
{
	[Implements(new string[] { "org.apache.commons.lang.exception.Nestable" })]
	public class NestableException : java.lang.Exception, Nestable
	{
		// Set only in the constructors; the overridden getCause returns this field, not the base
		// Throwable's cause.
		private global::System.Exception cause;
		protected internal NestableDelegate @delegate;

		[LineNumberTable(new byte[]
		{
			58,
			232,
			51,
			236,
			70,
			231,
			70
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public NestableException()
		{
			this.@delegate = new NestableDelegate(this);
			this.cause = null;
		}

		[LineNumberTable(new byte[]
		{
			68,
			233,
			41,
			236,
			70,
			231,
			80
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public NestableException(string msg) : base(msg)
		{
			this.@delegate = new NestableDelegate(this);
			this.cause = null;
		}

		[LineNumberTable(new byte[]
		{
			92,
			233,
			17,
			236,
			70,
			231,
			106,
			7
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public NestableException(string msg, global::System.Exception cause) : base(msg)
		{
			this.@delegate = new NestableDelegate(this);
			this.cause = null;
			this.cause = cause;
		}

		// No message is passed to the base. For example, wrapping an IOException with message
		// "disk" gives getMessage() of "java.io.IOException: disk".
		[LineNumberTable(new byte[]
		{
			79,
			232,
			30,
			236,
			70,
			231,
			93,
			7
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public NestableException(global::System.Exception cause)
		{
			this.@delegate = new NestableDelegate(this);
			this.cause = null;
			this.cause = cause;
		}

		public override global::System.Exception getCause()
		{
			return this.cause;
		}

		[LineNumberTable(new byte[]
		{
			108,
			107,
			103,
			107,
			140
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string getMessage()
		{
			// Its own message wins even when a cause is set; with neither a message nor a cause
			// the result is null.
			if (base.getMessage() != null)
			{
				return base.getMessage();
			}
			if (this.cause != null)
			{
				return java.lang.Throwable.instancehelper_toString(this.cause);
			}
			return null;
		}

		[LineNumberTable(new byte[]
		{
			118,
			102,
			135
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getMessage(int index)
		{
			// Index 0 uses the base message, not the fallback above, so for a cause-only exception
			// getMessage(0) is null while getMessage() returns the cause's text.
			if (index == 0)
			{
				return base.getMessage();
			}
			// Any other index, including out-of-range ones, is handled by the delegate.
			return this.@delegate.getMessage(index);
		}

		[LineNumberTable(176), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string[] getMessages()
		{
			return this.@delegate.getMessages();
		}

		[LineNumberTable(180), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::System.Exception getThrowable(int index)
		{
			return this.@delegate.getThrowable(index);
		}

		[LineNumberTable(184), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getThrowableCount()
		{
			return this.@delegate.getThrowableCount();
		}

		[LineNumberTable(188), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::System.Exception[] getThrowables()
		{
			return this.@delegate.getThrowables();
		}

		[LineNumberTable(192), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int indexOfThrowable(Class type)
		{
			// The search starts at the first throwable in the chain.
			return this.@delegate.indexOfThrowable(type, 0);
		}

		[LineNumberTable(196), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int indexOfThrowable(Class type, int fromIndex)
		{
			return this.@delegate.indexOfThrowable(type, fromIndex);
		}

		[LineNumberTable(new byte[]
		{
			160,
			98,
			39
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public void printPartialStackTrace(PrintWriter @out)
		{
			// Calls the base printing directly and skips the delegating overrides below, so only
			// this exception's own trace is written.
			base.printStackTrace(@out);
		}

		[LineNumberTable(new byte[]
		{
			160,
			86,
			43
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void printStackTrace()
		{
			// All three printStackTrace overloads go through the delegate rather than the base
			// Throwable.
			this.@delegate.printStackTrace();
		}

		[LineNumberTable(new byte[]
		{
			160,
			90,
			44
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void printStackTrace(PrintStream @out)
		{
			this.@delegate.printStackTrace(@out);
		}

		[LineNumberTable(new byte[]
		{
			160,
			94,
			44
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void printStackTrace(PrintWriter @out)
		{
			this.@delegate.printStackTrace(@out);
		}
	}
}
