// Stand-in for the IKVM runtime: the java.util.concurrent(.locks) types and members this project calls.
// Blocking calls end with java.lang.InterruptedException when the waiting thread is interrupted.
// Written for this project from its callers.
using System.Collections.Generic;
using Monitor = System.Threading.Monitor;

namespace java.util.concurrent
{
	public partial class TimeUnit : java.lang.Object
	{
		public static readonly TimeUnit SECONDS = new TimeUnit(1000);
		private readonly long millisPerUnit;

		private TimeUnit(long millisPerUnit) { this.millisPerUnit = millisPerUnit; }

		/// <summary>Converts to milliseconds, saturating instead of overflowing.</summary>
		internal long toMillis(long duration)
		{
			if (duration > long.MaxValue / millisPerUnit) return long.MaxValue;
			if (duration < long.MinValue / millisPerUnit) return long.MinValue;
			return duration * millisPerUnit;
		}
	}

	public partial interface BlockingQueue
	{
		void put(object e);

		object poll(long timeout, TimeUnit unit);

		void clear();
	}

	/// <summary>Unbounded FIFO; null elements are rejected.</summary>
	public partial class LinkedBlockingQueue : java.lang.Object, BlockingQueue
	{
		private readonly Queue<object> queue = new Queue<object>();

		public virtual void put(object e)
		{
			if (e == null) throw new java.lang.NullPointerException();
			java.lang.Thread.checkInterrupted();
			lock (queue)
			{
				queue.Enqueue(e);
				Monitor.PulseAll(queue);
			}
		}

		/// <summary>Waits up to the timeout for an element; null on timeout.</summary>
		public virtual object poll(long timeout, TimeUnit unit)
		{
			long millis = unit.toMillis(timeout);
			long end = java.lang.Thread.deadline(millis);
			java.lang.Thread.checkInterrupted();
			lock (queue)
			{
				while (queue.Count == 0)
				{
					long left = end - java.lang.Thread.now();
					if (left <= 0) return null;
					java.lang.Thread.waitOn(queue, left);
				}
				return queue.Dequeue();
			}
		}

		public virtual void clear()
		{
			lock (queue) queue.Clear();
		}
	}

	/// <summary>Thread-safe FIFO.</summary>
	public partial class ConcurrentLinkedQueue : java.util.AbstractQueue
	{
		private readonly System.Collections.Concurrent.ConcurrentQueue<object> queue = new System.Collections.Concurrent.ConcurrentQueue<object>();

		public override bool addAll(java.util.Collection c)
		{
			if (c == null) throw new java.lang.NullPointerException();
			object[] items = c.toArray();
			foreach (object item in items)
			{
				if (item == null) throw new java.lang.NullPointerException();
				queue.Enqueue(item);
			}
			return items.Length != 0;
		}

		public virtual bool isEmpty() { return queue.IsEmpty; }

		public virtual object poll()
		{
			object item;
			return queue.TryDequeue(out item) ? item : null;
		}

		public virtual void clear()
		{
			object item;
			while (queue.TryDequeue(out item)) { }
		}
	}
}

namespace java.util.concurrent.locks
{
	/// <summary>Reentrant lock owned by the locking thread; unlock by a non-owner throws IllegalMonitorStateException.</summary>
	public partial class ReentrantLock : java.lang.Object
	{
		private readonly object sync = new object();

		public virtual void @lock() { Monitor.Enter(sync); }

		public virtual void unlock()
		{
			if (!Monitor.IsEntered(sync)) throw new java.lang.IllegalMonitorStateException();
			Monitor.Exit(sync);
		}
	}
}
