/*
 * Passes string messages from any producer thread to registered IEventDispatcher listeners on one
 * background daemon thread. add puts messages into a queue. run, started by the constructor, takes
 * them out one at a time and hands each to fireDispatcherMessage, which calls every listener in
 * registration order. Registering, unregistering, firing and stop all lock the same listener list,
 * so another thread cannot change it during a delivery. stop ends the loop, empties the list and
 * drops the queue and thread, after which add ignores messages and isRunning returns false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IKVM.Attributes;
using ikvm.runtime;
using java.util.concurrent;
using java.util.logging;
using java.util;
namespace garvino.dm.deviceapi 
{ 
[Modifiers(Modifiers.Super)]
[Implements(new string[] {"java.lang.Runnable"})]

internal sealed class MessageDispatcher : java.lang.Object , java.lang.Runnable
{
	[Signature("Ljava/util/concurrent/BlockingQueue<Ljava/lang/String;>;")]
	private java.util.concurrent.BlockingQueue messageQueue;

	[Signature("Ljava/util/List<Lgarvino/dm/deviceapi/IEventDispatcher;>;")]
	private java.util.List eventDispatcherList;

	private java.lang.Thread dispatchThread;

	// The dispatch thread reads this at the top of each loop pass; once stop sets it to false, the
	// loop exits at the next check.
	private bool continueRunning;

	private java.util.logging.Logger logger;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void add(string message)
	{
		// After stop the queue is null, so messages added later are dropped without any log entry.
		// The field is read once, as stop may null it meanwhile.
		java.util.concurrent.BlockingQueue queue = this.messageQueue;
		if (queue != null)
		{
			try
			{
				queue.put(message);
			}
			catch (java.lang.InterruptedException ex) 
			{
				this.logger.log(java.util.logging.Level.SEVERE, new java.lang.StringBuilder().append("Unexpected exception while adding an object to the messagequeue!").append(ex).toString());
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal MessageDispatcher() : 
		base()
	{
		this.messageQueue = null;
		this.eventDispatcherList = null;
		this.dispatchThread = null;
		this.continueRunning = true;
		this.logger = null;
		this.logger = java.util.logging.Logger.getLogger(Util.getClassFromTypeHandle(typeof(MessageDispatcher).TypeHandle).getName());
		// No capacity is given, so the queue holds up to Integer.MAX_VALUE messages and put in add
		// does not wait in practice.
		this.messageQueue = new java.util.concurrent.LinkedBlockingQueue();
		this.eventDispatcherList = new java.util.ArrayList();
		this.dispatchThread = new java.lang.Thread(this, "MessageDispatcher");
		this.dispatchThread.setDaemon(true);
		this.dispatchThread.start();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void stop()
	{
		this.continueRunning = false;
		if (this.eventDispatcherList != null)
		{
			java.util.List syncRoot;
			// Clearing under the list lock waits for any delivery in progress; the exited flag
			// makes sure the lock is released exactly once, either on the normal path or in
			// finally.
			System.Threading.Monitor.Enter(syncRoot = this.eventDispatcherList);
			bool exited = false;
			try
			{
				this.eventDispatcherList.clear();
				System.Threading.Monitor.Exit(syncRoot);
				exited = true;
			}
			finally
			{
				if (!exited)
				{
				System.Threading.Monitor.Exit(syncRoot);
				}
			}
		}
		if (this.dispatchThread != null)
		{
			try
			{
				// The interrupt wakes the poll in run; join waits at most 100 ms, so stop can
				// return while the thread is still finishing.
				this.dispatchThread.interrupt();
				this.dispatchThread.join(100L);
			}
			catch (java.lang.InterruptedException )
			{
			}
		}
		this.messageQueue = null;
		this.dispatchThread = null;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void clearMessageQueue()
	{
		if (this.messageQueue != null)
		{
			this.messageQueue.clear();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool isRunning()
	{
		// True only while a thread exists and is alive; after stop it is false even if the old
		// thread has not yet ended.
		return ((this.dispatchThread == null || !this.dispatchThread.isAlive() ? 0 : 1) != 0);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool registerDispatcherListener(garvino.dm.deviceapi.IEventDispatcher listener)
	{
		// Starts at true, so registering a listener that is already present returns true without
		// adding it a second time.
		int result = 1;
		java.util.List syncRoot;
		System.Threading.Monitor.Enter(syncRoot = this.eventDispatcherList);
		bool exited = false;
		try
		{
			if (!this.eventDispatcherList.contains(listener))
			{
				this.logger.info("Registering dispatchListener");
				result = (this.eventDispatcherList.add(listener) ? 1 : 0);
			}
			System.Threading.Monitor.Exit(syncRoot);
			exited = true;
		}
		finally
		{
			if (!exited)
			{
			System.Threading.Monitor.Exit(syncRoot);
			}
		}
		return (result != 0);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool unregisterDispatcherListener(garvino.dm.deviceapi.IEventDispatcher listener)
	{
		java.util.List syncRoot;
		System.Threading.Monitor.Enter(syncRoot = this.eventDispatcherList);
		bool exited = false;
		int result;
		try
		{
			this.logger.info("URegistering dispatchListener");
			// Returns false when the listener was not registered; remove takes out only the first
			// matching entry, and register keeps at most one.
			result = (this.eventDispatcherList.remove(listener) ? 1 : 0);
			System.Threading.Monitor.Exit(syncRoot);
			exited = true;
		}
		finally
		{
			if (!exited)
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}
		return (result != 0);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void fireDispatcherMessage(string message)
	{
		java.util.List syncRoot;
		System.Threading.Monitor.Enter(syncRoot = this.eventDispatcherList);
		bool exited = false;
		try
		{
			java.util.Iterator iterator = this.eventDispatcherList.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				garvino.dm.deviceapi.IEventDispatcher eventDispatcher = (garvino.dm.deviceapi.IEventDispatcher)iterator.next();
				// Listeners run on the dispatch thread with the list locked, so a slow listener
				// delays later messages and blocks register and unregister calls.
				eventDispatcher.messageAvailable(message);
			}
			System.Threading.Monitor.Exit(syncRoot);
			exited = true;
		}
		finally
		{
			if (!exited)
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void run()
	{
		while (true)
		{
			if (!this.continueRunning)
			{
				break;
			}
			string message;
			try
			{
				// Waits up to 86400 seconds, one day; a timeout returns null, which is skipped,
				// and the loop then checks continueRunning again.
				message = (string)this.messageQueue.poll(86400L, java.util.concurrent.TimeUnit.SECONDS);
				if (message != null)
				{
					this.logger.config(new java.lang.StringBuilder().append("Received from Device Manager: ").append(message).toString());
					this.fireDispatcherMessage(message);
				}
			}
			catch (java.lang.Error)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				// Any exception, including the InterruptedException caused by stop, ends
				// dispatching: stop is called again from this thread and sets continueRunning
				// false, so the loop exits after logging.
				this.stop();
				this.logger.log(java.util.logging.Level.WARNING, "Exception occured while processing message queue", ex);
			}
		}
	}

}

}
