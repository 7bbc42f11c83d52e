/*
 * Keeps the report currently shown on a device, turns its current screen into byte chunks and
 * sends each chunk to the server through DeviceManagerClient. A ReentrantLock guards the current
 * report, the pending chunk queue, the captured event queue and the capabilities, while the
 * listener list is guarded separately by a monitor on the list itself. Each fire method first runs
 * this object's own handler under the lock and then forwards the same event to every registered
 * listener. setSrsCapabilities should come first, since it picks the static colour scheme for
 * every report. showReport draws nothing until setReportPageReady(true) has been called.
 */
using System;
using System.Runtime.CompilerServices;
using java.io;
using java.lang;
using java.util;
using java.util.concurrent;
using java.util.concurrent.locks;
using java.util.logging;
using garvino.dm.deviceapi;
using garvino.dm.deviceapi.languages;
using garvino.dm.deviceapi.xml;
using garvino.dm.deviceapi.xml.messages;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Implements IReportNavigationListener itself, so its nextPage, previousPage, nextReport,
	/// previousReport and resetData form the local half of the matching fire methods.
	/// </summary>
	internal sealed class MobiManager : java.lang.Object, IReportNavigationListener
	{
		/// <summary>
		/// Runs last in the constructor, after the lock, queues and flags exist, and creates the
		/// report generator and the listener list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{
			this.mobiReportGenerator = new MobiReportGenerator();
			this.reportNavigationListenerList = new ArrayList();
		}

		/// <summary>
		/// Looks the key up in whatever bundle setLanguage or the static constructor last
		/// installed, so the result depends on process-wide state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static string localizeMobiTouchMessage(string key)
		{
			return MobiTouchResourceBundle.getString(key);
		}

		/// <summary>
		/// The send result is ignored, so a failed title message does not stop showReport from
		/// creating the new report.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void changeReportTitle(string key)
		{
			string title = MobiManager.localizeMobiTouchMessage(key);
			DeviceManagerClient.getInstance().sendMessageToServer(new ChangeTitleMessage(10, title));
		}

		/// <summary>
		/// Expects currentReport to be set and the lock to be held by the caller. Appends every
		/// chunk of the current screen to the tail of dataQueue, then drains it one
		/// DeviceDataMessage per chunk, skipping null chunks. On the first failed send it stops and
		/// leaves the rest queued, so those chunks go out ahead of the next screen's chunks unless
		/// resetData clears the queue first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void generateAndSendCurrentPage()
		{
			this.dataQueue.addAll(this.currentReport.getCurrentScreen());
			while (true)
			{
				if (this.dataQueue.isEmpty())
				{
					break;
				}
				byte[] chunk = (byte[])this.dataQueue.poll();
				if (chunk != null)
				{
					DeviceDataMessage deviceDataMessage = new DeviceDataMessage(chunk);
					// With delayed write, the sleep comes before every chunk, the first one
					// included; an interrupted sleep is only logged and the chunk is still sent.
					if (this.currentReport.isDelayedWrite())
					{
						try
						{
							Thread.sleep(this.currentReport.getWriteDelayMS());
						}
						catch (InterruptedException)
						{
							MobiManager.logger.info("InterruptedExcpetion while slpeeing... It's expected.");
						}
					}
					if (!DeviceManagerClient.getInstance().sendMessageToServer(deviceDataMessage))
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Picks the colour scheme from the device client width and writes it into MobiReport's
		/// static fields, so it affects every report. For example, a width of 480 takes the first
		/// branch (foreground 0, background 255, TOUCH_OFFSET), while exactly 320 takes the second
		/// because the test is strictly greater. If caps or its graphics capabilities are null or
		/// unavailable, the previous scheme stays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateReportColor()
		{
			if (this.caps != null)
			{
				IGraphicsCapabilities graphicsCapabilities = this.caps.getGraphicsCapabilities();
				if (graphicsCapabilities != null)
				{
					if (graphicsCapabilities.isAvailable())
					{
						if (graphicsCapabilities.getDeviceClientArea().getWidth() > MOBI_TEACHER_SCREEN_WIDTH)
						{
							MobiManager.logger.info("Updating the foreground background color for a mobi touch reports!");
							MobiReport.FG_COLOR = 0;
							MobiReport.BG_COLOR = unchecked((byte)(-1));
							MobiReport.OFFSET = MobiReport.TOUCH_OFFSET;
						}
						else
						{
							MobiManager.logger.info("Updating the foreground background color for a mobi teacher reports!");
							MobiReport.FG_COLOR = unchecked((byte)(-1));
							MobiReport.BG_COLOR = 0;
							MobiReport.OFFSET = MobiReport.KWIK_OFFSET;
						}
					}
				}
			}
		}

		/// <summary>
		/// Callers hold the lock. Events are kept only while hijacking is enabled, and the list
		/// grows without bound until getFirstEvent or disableEventHijacking(true) empties it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void queueEvent(ReportEvent reportEvent)
		{
			if (this.eventHijackingEnabled)
			{
				this.eventQueue.add(reportEvent);
			}
		}

		/// <summary>
		/// Requires a current report; only the report's own page index moves here, and nothing is
		/// sent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void showNextPage()
		{
			this.currentReport.nextPage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void showPreviousPage()
		{
			this.currentReport.previousPage();
		}

		/// <summary>
		/// Resets this manager before notifying listeners. Holding the list monitor makes add,
		/// remove and clear on other threads wait until every listener has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void fireResetData(ReportEvent resetDataEvent)
		{
			Console.WriteLine("fireResetData");
			this.resetData(resetDataEvent);
			List syncRoot = this.reportNavigationListenerList;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				Iterator iterator = this.reportNavigationListenerList.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					IReportNavigationListener listener = (IReportNavigationListener)iterator.next();
					listener.resetData(resetDataEvent);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}

		/// <summary>
		/// Static, so the new locale and bundle apply to every instance and to all later lookups.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void setLanguage(string language, string country)
		{
			MobiManager.locale = new Locale(language, country);
			MobiTouchResourceBundle.setResourceBundle(MobiManager.locale);
		}

		/// <summary>
		/// The event is queued before the page moves, both under the same lock, so a poller never
		/// sees a page change without its event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void nextPage(ReportEvent reportEvent)
		{
			try
			{
				this.@lock.@lock();
				this.queueEvent(reportEvent);
				this.showNextPage();
			}
			finally
			{
				this.@lock.unlock();
			}
		}

		/// <summary>
		/// Changes no report state itself; under the lock it only records the event for hijacking.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void nextReport(ReportEvent reportEvent)
		{
			try
			{
				this.@lock.@lock();
				this.queueEvent(reportEvent);
			}
			finally
			{
				this.@lock.unlock();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void previousPage(ReportEvent reportEvent)
		{
			try
			{
				this.@lock.@lock();
				this.queueEvent(reportEvent);
				this.showPreviousPage();
			}
			finally
			{
				this.@lock.unlock();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void previousReport(ReportEvent reportEvent)
		{
			try
			{
				this.@lock.@lock();
				this.queueEvent(reportEvent);
			}
			finally
			{
				this.@lock.unlock();
			}
		}

		/// <summary>
		/// Does not drop the report at once: it clears unsent chunks and sets a flag, so the next
		/// showReport discards currentReport and builds a fresh one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void resetData(ReportEvent reportEvent)
		{
			try
			{
				this.@lock.@lock();
				this.dataQueue.clear();
				this.dataResetPending = true;
			}
			finally
			{
				this.@lock.unlock();
			}
		}

		/// <summary>
		/// reportPageReady starts false, so showReport returns false until setReportPageReady(true)
		/// is called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MobiManager()
		{
			this.currentReport = null;
			this.@lock = new ReentrantLock();
			this.dataQueue = new ConcurrentLinkedQueue();
			this.dataResetPending = false;
			this.eventHijackingEnabled = false;
			this.eventQueue = new ArrayList(20);
			this.reportPageReady = false;
			this.init();
		}

		/// <summary>
		/// Duplicates are judged by the list's contains (equals) and rejected with false; the
		/// logged size is taken after a successful add.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool addReportNavigationListener(IReportNavigationListener listener)
		{
			int added = 0;
			List syncRoot = this.reportNavigationListenerList;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				if (!this.reportNavigationListenerList.contains(listener))
				{
					added = (this.reportNavigationListenerList.add(listener) ? 1 : 0);
					MobiManager.logger.info(java.lang.String.format("Adding report navigation listener [size:%d]", new object[] { Integer.valueOf(this.reportNavigationListenerList.size()) }));
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
			return added != 0;
		}

		/// <summary>
		/// Returns false if the listener was not registered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool removeReportNavigationListener(IReportNavigationListener listener)
		{
			MobiManager.logger.info("Removing report navigation listener");
			List syncRoot = this.reportNavigationListenerList;
			bool result;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				result = this.reportNavigationListenerList.remove(listener);
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void clearReportNavigationListeners()
		{
			MobiManager.logger.info("Clear report navigation listeners");
			List syncRoot = this.reportNavigationListenerList;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				this.reportNavigationListenerList.clear();
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}

		/// <summary>
		/// Encodes the localized text as UTF-8; if that charset is rejected, it logs a warning and
		/// falls back to the platform default encoding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static byte[] localizeMobiTouchMessageAsBytes(string key)
		{
			string message = MobiManager.localizeMobiTouchMessage(key);
			byte[] bytes;
			try
			{
				bytes = java.lang.String.instancehelper_getBytes(message, "UTF-8");
			}
			catch (UnsupportedEncodingException ex)
			{
				MobiManager.logger.warning(new StringBuilder().append("Could not create UTF-8 byte array. ").append(ex).toString());
				bytes = java.lang.String.instancehelper_getBytes(message);
			}
			return bytes;
		}

		/// <summary>
		/// Returns false when reportData is null or the page is not ready. Otherwise it returns
		/// true whenever a generator exists, even for an unknown report type, which is only logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool showReport(IMobiReportData reportData, MobiReportType reportType)
		{
			// The finally releases the lock even when report creation, setData or sending throws.
			this.@lock.@lock();
			try
			{
			int shown = 0;
			// Nothing is rendered here, but when data exists and the device has available
			// graphics, the shared ReportAvailableMessage is sent to signal that a report is
			// waiting.
			if (reportData == null || !this.reportPageReady)
			{
				bool graphicsAvailable = this.caps != null && this.caps.getGraphicsCapabilities() != null && this.caps.getGraphicsCapabilities().isAvailable();
				if (reportData != null && graphicsAvailable)
				{
					DeviceManagerClient.getInstance().sendMessageToServer(MobiManager.reportAvailableMessage);
				}
				return shown != 0;
			}
			// Consumes the flag set by resetData: nulling currentReport forces the switch below to
			// create a new report and send a new title.
			if (this.dataResetPending)
			{
				Console.WriteLine("MOBI RESET DATA");
				this.currentReport = null;
				this.dataResetPending = false;
			}
			if (this.mobiReportGenerator != null)
			{
				// The enum ordinal is mapped to a case number; for example, RESPONSE_GRID_REPORT
				// maps to 5 and takes the grid branch. An unmapped type reads 0 and falls to
				// default.
				switch (ReportTypeSwitchMap.reportTypeCases[reportType.ordinal()])
				{
				case 1:
					// A report of the same kind keeps its instance and only receives the new data,
					// with no title message; a different kind or none creates a report and changes
					// the title first. The other cases follow the same pattern.
					if (this.currentReport != null && this.currentReport.getReportType().isStudentResponse())
					{
						this.currentReport.setData(reportData);
					}
					else
					{
						this.changeReportTitle("RESPOSE_PER_STUDENT");
						this.currentReport = this.mobiReportGenerator.createStudentResponseReport(reportData);
					}
					break;
				case 2:
					if (this.currentReport != null && this.currentReport.getReportType().isQuestionBarGraph())
					{
						this.currentReport.setData(reportData);
					}
					else
					{
						this.changeReportTitle("ANSWER_DISTRIBUTION");
						this.currentReport = this.mobiReportGenerator.createQuestionBarGraph(reportData);
					}
					break;
				case 3:
					if (this.currentReport != null && this.currentReport.getReportType().isCumulativePerStudent())
					{
						this.currentReport.setData(reportData);
					}
					else
					{
						this.changeReportTitle("SESSION_RESULTS");
						this.currentReport = this.mobiReportGenerator.createCumulativePerStudent(reportData);
					}
					break;
				case 4:
					if (this.currentReport != null && this.currentReport.getReportType().isQuestionSummary())
					{
						this.currentReport.setData(reportData);
					}
					else
					{
						this.changeReportTitle("SESSION_SUMMARY");
						this.currentReport = this.mobiReportGenerator.createQuestionSummary(reportData);
					}
					break;
				case 5:
					if (this.currentReport != null && this.currentReport.getReportType().isResponseGrid())
					{
						this.currentReport.setData(reportData);
					}
					else
					{
						this.changeReportTitle("RESPONSE_GRID");
						this.currentReport = this.mobiReportGenerator.createResponseGrid(reportData);
					}
					break;
				case 6:
					if (this.currentReport != null && this.currentReport.getReportType().isSessionSummary())
					{
						this.currentReport.setData(reportData);
					}
					else
					{
						this.changeReportTitle("QUESTION_STATUS");
						this.currentReport = this.mobiReportGenerator.createSessionSummaryReport(reportData);
					}
					break;
				default:
					MobiManager.logger.warning(new StringBuilder().append("Unknown report type: ").append(reportType).toString());
					break;
				}
				// Sends whichever report is current, so after the default branch the previous
				// report's screen is resent.
				this.generateAndSendCurrentPage();
				shown = 1;
			}
			return shown != 0;
			}
			finally
			{
				this.@lock.unlock();
			}
		}

		/// <summary>
		/// Dropping currentReport makes the next showReport create a new report and send its title
		/// again. The splash payload is a single raw data byte, and the method returns the send
		/// result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool showSplashScreen()
		{
			this.@lock.@lock();
			this.currentReport = null;
			byte[] splashScreen = new byte[1];
			splashScreen[0] = 30;
			bool result = DeviceManagerClient.getInstance().sendMessageToServer(new DeviceDataMessage(splashScreen));
			this.@lock.unlock();
			return result;
		}

		/// <summary>
		/// Read without the lock, so it may lag a change made on another thread.
		/// </summary>
		public bool isEventHijackingEnabled()
		{
			return this.eventHijackingEnabled;
		}

		/// <summary>
		/// From now on, navigation events are also kept in eventQueue for getFirstEvent.
		/// </summary>
		public void enableEventHijacking()
		{
			this.eventHijackingEnabled = true;
		}

		/// <summary>
		/// The flag is cleared before the lock is taken, so later events are no longer queued. With
		/// clearQueue false, already captured events stay available to getFirstEvent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void disableEventHijacking(bool clearQueue)
		{
			this.eventHijackingEnabled = false;
			try
			{
				this.@lock.@lock();
				if (clearQueue)
				{
					this.eventQueue.clear();
				}
			}
			finally
			{
				this.@lock.unlock();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isEventsAvailable()
		{
			int available = 0;
			try
			{
				this.@lock.@lock();
				if (this.eventQueue.size() > 0)
				{
					available = 1;
				}
			}
			finally
			{
				this.@lock.unlock();
			}
			return available != 0;
		}

		/// <summary>
		/// First in, first out: removes index 0 and returns it, or returns null when the queue is
		/// empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReportEvent getFirstEvent()
		{
			object result = null;
			try
			{
				this.@lock.@lock();
				if (this.eventQueue.size() > 0)
				{
					result = this.eventQueue.remove(0);
				}
			}
			finally
			{
				this.@lock.unlock();
			}
			return (ReportEvent)result;
		}

		/// <summary>
		/// Stores the capabilities and recomputes the colour scheme under the lock, so showReport
		/// never sees the new caps with the old scheme. Null caps leave the colours unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void setSrsCapabilities(ISrsCapabilities capabilities)
		{
			this.@lock.@lock();
			this.caps = capabilities;
			this.updateReportColor();
			this.@lock.unlock();
		}

		public bool isReportPageReady()
		{
			return this.reportPageReady;
		}

		/// <summary>
		/// The flag is set outside the lock and before the optional reset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setReportPageReady(bool ready, bool resetDataFirst)
		{
			this.reportPageReady = ready;
			Console.WriteLine(new StringBuilder().append("REPORT PAGE READY ").append(ready).toString());
			if (resetDataFirst)
			{
				// With resetDataFirst, a RESET_DIRTY (7) event goes through fireResetData, so both
				// this manager and every listener reset.
				ReportEvent reportEvent = new ReportEvent(this, ReportEvent.RESET_DIRTY);
				this.fireResetData(reportEvent);
			}
		}

		/// <summary>
		/// Only switches the static locale and bundle: no listener is called and no title or page
		/// is resent here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void fireReportLanguageChange(ReportLanguageChangeEvent languageChangeEvent)
		{
			Console.WriteLine("fireReportLanguageChange");
			MobiLanguageChangeMessage languageMessage = languageChangeEvent.getLanguage();
			MobiManager.setLanguage(languageMessage.getLanguage(), languageMessage.getCountry());
		}

		/// <summary>
		/// Runs this manager's own handler first, then each listener in registration order; the
		/// next three fire methods follow the same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void fireNextPage(ReportEvent reportEvent)
		{
			Console.WriteLine("fireNextPage");
			this.nextPage(reportEvent);
			List syncRoot = this.reportNavigationListenerList;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				Iterator iterator = this.reportNavigationListenerList.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					IReportNavigationListener listener = (IReportNavigationListener)iterator.next();
					listener.nextPage(reportEvent);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void fireNextReport(ReportEvent reportEvent)
		{
			Console.WriteLine("fireNextReport");
			this.nextReport(reportEvent);
			List syncRoot = this.reportNavigationListenerList;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				Iterator iterator = this.reportNavigationListenerList.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					IReportNavigationListener listener = (IReportNavigationListener)iterator.next();
					listener.nextReport(reportEvent);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void firePreviousPage(ReportEvent reportEvent)
		{
			Console.WriteLine("firePreviousPage");
			this.previousPage(reportEvent);
			List syncRoot = this.reportNavigationListenerList;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				Iterator iterator = this.reportNavigationListenerList.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					IReportNavigationListener listener = (IReportNavigationListener)iterator.next();
					listener.previousPage(reportEvent);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void firePreviousReport(ReportEvent reportEvent)
		{
			Console.WriteLine("firePreviousReport");
			this.previousReport(reportEvent);
			List syncRoot = this.reportNavigationListenerList;
			System.Threading.Monitor.Enter(syncRoot);
			try
			{
				Iterator iterator = this.reportNavigationListenerList.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					IReportNavigationListener listener = (IReportNavigationListener)iterator.next();
					listener.previousReport(reportEvent);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(syncRoot);
			}
		}

		/// <summary>
		/// Defaults to en_US before any instance exists, and builds one ReportAvailableMessage that
		/// showReport reuses for every send.
		/// </summary>
		static MobiManager()
		{
			MobiManager.locale = new Locale("en", "US");
			MobiTouchResourceBundle.setResourceBundle(new Locale("en", "US"));
			MobiManager.logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MobiManager).TypeHandle).getName());
			MobiManager.reportAvailableMessage = new ReportAvailableMessage();
		}

		/// <summary>
		/// Null means the next showReport creates a report; resetData (via its flag) and
		/// showSplashScreen set it back to null.
		/// </summary>
		private IMobiReport currentReport;

		private ReentrantLock @lock;

		/// <summary>
		/// Chunks waiting to be sent; it is a concurrent queue and is also cleared by resetData.
		/// </summary>
		private ConcurrentLinkedQueue dataQueue;

		/// <summary>
		/// Volatile because resetData sets it and showReport reads it.
		/// </summary>
		private volatile bool dataResetPending;

		private bool eventHijackingEnabled;

		private ArrayList eventQueue;

		/// <summary>
		/// Volatile, since it is written without the lock and read by showReport.
		/// </summary>
		private volatile bool reportPageReady;

		private IMobiReportGenerator mobiReportGenerator;

		/// <summary>
		/// Also serves as the monitor for all listener access.
		/// </summary>
		private List reportNavigationListenerList;

		private static Logger logger;

		protected internal static Locale locale;

		private ISrsCapabilities caps;

		private static ReportAvailableMessage reportAvailableMessage;

		/// <summary>
		/// Client widths above this value get the touch colour scheme; this width and below get the
		/// teacher scheme.
		/// </summary>
		private const int MOBI_TEACHER_SCREEN_WIDTH = 320;

		/// <summary>
		/// Maps each MobiReportType ordinal to the case numbers 1 to 6 used by showReport's switch.
		/// The array is sized to all enum values, so any type not listed reads 0.
		/// </summary>
		internal static class ReportTypeSwitchMap
		{
			internal static int[] reportTypeCases;

			static ReportTypeSwitchMap()
			{
				reportTypeCases = new int[MobiReportType.values().Length];
				reportTypeCases[MobiReportType.STUDENT_RESPONSE_REPORT.ordinal()] = 1;
				reportTypeCases[MobiReportType.QUESTION_BAR_GRAPH_REPORT.ordinal()] = 2;
				reportTypeCases[MobiReportType.CUMULATIVE_PER_STUDENT_REPORT.ordinal()] = 3;
				reportTypeCases[MobiReportType.QUESTION_SUMMARY_REPORT.ordinal()] = 4;
				reportTypeCases[MobiReportType.RESPONSE_GRID_REPORT.ordinal()] = 5;
				reportTypeCases[MobiReportType.SESSION_SUMMARY_REPORT.ordinal()] = 6;
			}
		}
	}
}
