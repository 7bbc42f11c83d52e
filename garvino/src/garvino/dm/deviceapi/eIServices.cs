/*
 * Process-wide facade. The first getInstance call builds the single instance under a lock. That
 * wires the SrsManager and MobiManager into the DmListener singleton and gives the
 * DeviceManagerClient a MessageDispatcher with a DmEventDispatcher registered. Every getInstance
 * call, not only the first, then connects the client if it is not connected. All other public
 * methods forward unchanged: listener, session, voting, homework and keypad calls go to the
 * SrsManager, while report display, navigation and event-hijacking calls go to the MobiManager.
 */
using garvino.dm.deviceapi.xml;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The library's entry point. getInstance builds the library parts once and connects to the
	/// Device Manager whenever the connection is not up; the methods below hand on to the student
	/// response manager and the handheld report manager.
	/// </summary>
	public class eIServices : java.lang.Object
	{
		/// <summary>
		/// Guards both creation and the connect check, so two threads cannot build two instances or
		/// connect at the same time.
		/// </summary>
		private static readonly object instanceLock = new object();

		private static eIServices instance;

		private SrsManager srsManager;

		private MobiManager mobiManager;

		/// <summary>
		/// Private, so getInstance is the only way to get an instance.
		/// </summary>
		private eIServices()
		{
			// Logging is configured first, so every part logs through it.
			new APILogConfigurator();
			srsManager = new SrsManager();
			mobiManager = new MobiManager();
			// This runs before the dispatcher is handed to the client and before getInstance ever
			// connects.
			DmListener.getInstance().setManagers(srsManager, mobiManager);
			// The dispatcher, with its one registered listener, is handed to the client singleton.
			MessageDispatcher dispatcher = new MessageDispatcher();
			dispatcher.registerDispatcherListener(new DmEventDispatcher());
			DeviceManagerClient.getInstance().setMessageDispatcher(dispatcher);
		}

		/// <summary>
		/// Throws (java.io.IOException) when the Device Manager cannot be reached.
		/// </summary>
		public static eIServices getInstance()
		{
			lock (instanceLock)
			{
				if (instance == null)
				{
					instance = new eIServices();
				}
				// Checked on every call, so a dropped connection is reopened by the next
				// getInstance. If connect throws, the exception leaves the lock but the instance
				// stays built, so a later call retries only the connect.
				if (!DeviceManagerClient.getInstance().isConnected())
				{
					DeviceManagerClient.getInstance().connect();
				}
				return instance;
			}
		}

		public bool addSrsListener(ISrsListener l)
		{
			return srsManager.addSrsListener(l);
		}

		public bool removeSrsListener(ISrsListener l)
		{
			return srsManager.removeSrsListener(l);
		}

		public void clearSrsListeners()
		{
			srsManager.clearSrsListeners();
		}

		public bool addSrsControllerListener(ISrsControllerListener l)
		{
			return srsManager.addSrsControllerListener(l);
		}

		public bool removeSrsControllerListener(ISrsControllerListener l)
		{
			return srsManager.removeSrsControllerListener(l);
		}

		public void clearSrsControllerListeners()
		{
			srsManager.clearSrsControllerListeners();
		}

		public int getRfReceiverCount()
		{
			return srsManager.getRfReceiverCount();
		}

		public int getIrReceiverCount()
		{
			return srsManager.getIrReceiverCount();
		}

		public bool setQuestionTimeRemaining(double time)
		{
			return srsManager.setQuestionTimeRemaining(time);
		}

		public ISrsCapabilities getSrsCapabilities()
		{
			return srsManager.getSrsCapabilities();
		}

		public bool startClass(IRoster roster, ISessionConfiguration sessionConfig)
		{
			return srsManager.startClass(roster, sessionConfig);
		}

		public bool startClass(IRoster roster, IVClickerSessionConfiguration vclickerSessionConfig)
		{
			return srsManager.startClass(roster, vclickerSessionConfig);
		}

		/// <summary>
		/// Passes both a regular and a vclicker configuration, while the two-argument overloads
		/// pass only one.
		/// </summary>
		public bool startClass(IRoster roster, ISessionConfiguration sessionConfig, IVClickerSessionConfiguration vclickerSessionConfig)
		{
			return srsManager.startClass(roster, sessionConfig, vclickerSessionConfig);
		}

		public bool endClass()
		{
			return srsManager.endClass();
		}

		public bool startVoting(java.util.List tests)
		{
			return srsManager.startVoting(tests);
		}

		public bool startVoting(IQuestion question)
		{
			return srsManager.startVoting(question);
		}

		public bool endVoting()
		{
			return srsManager.endVoting();
		}

		public bool startHomework(int numQuestion)
		{
			return srsManager.startHomework(numQuestion);
		}

		public bool endHomework()
		{
			return srsManager.endHomework();
		}

		public bool pauseVoting()
		{
			return srsManager.pauseVoting();
		}

		public bool resumeVoting()
		{
			return srsManager.resumeVoting();
		}

		public bool powerDownClickers()
		{
			return srsManager.powerDownClickers();
		}

		public VersionInfo requestDeviceManagerVersion()
		{
			return srsManager.requestDeviceManagerVersion();
		}

		/// <summary>
		/// From here on, report calls go to the MobiManager instead of the SrsManager.
		/// </summary>
		public bool showReport(IMobiReportData reportData, MobiReportType reportType)
		{
			return mobiManager.showReport(reportData, reportType);
		}

		public bool showSplashScreen()
		{
			return mobiManager.showSplashScreen();
		}

		public void showNextPage()
		{
			mobiManager.showNextPage();
		}

		public void showPreviousPage()
		{
			mobiManager.showPreviousPage();
		}

		public void nextPage(ReportEvent reportEvent)
		{
			mobiManager.nextPage(reportEvent);
		}

		public void nextReport(ReportEvent reportEvent)
		{
			mobiManager.nextReport(reportEvent);
		}

		public void previousPage(ReportEvent reportEvent)
		{
			mobiManager.previousPage(reportEvent);
		}

		public void previousReport(ReportEvent reportEvent)
		{
			mobiManager.previousReport(reportEvent);
		}

		public void resetData(ReportEvent reportEvent)
		{
			mobiManager.resetData(reportEvent);
		}

		public bool addReportNavigationListener(IReportNavigationListener listener)
		{
			return mobiManager.addReportNavigationListener(listener);
		}

		public bool removeReportNavigationListener(IReportNavigationListener listener)
		{
			return mobiManager.removeReportNavigationListener(listener);
		}

		public void clearReportNavigationListeners()
		{
			mobiManager.clearReportNavigationListeners();
		}

		public bool isEventHijackingEnabled()
		{
			return mobiManager.isEventHijackingEnabled();
		}

		public void enableEventHijacking()
		{
			mobiManager.enableEventHijacking();
		}

		/// <summary>
		/// clearQueue is handed on as is, and the MobiManager decides what it clears.
		/// </summary>
		public void disableEventHijacking(bool clearQueue)
		{
			mobiManager.disableEventHijacking(clearQueue);
		}

		public bool isEventsAvailable()
		{
			return mobiManager.isEventsAvailable();
		}

		public ReportEvent getFirstEvent()
		{
			return mobiManager.getFirstEvent();
		}

		public bool isReportPageReady()
		{
			return mobiManager.isReportPageReady();
		}

		/// <summary>
		/// Both flags go to the MobiManager. ReportPageReadyMessageHandler delivers the same pair
		/// from the Device Manager through DmListener.reportPageReady.
		/// </summary>
		public void setReportPageReady(bool ready, bool resetDataFirst)
		{
			mobiManager.setReportPageReady(ready, resetDataFirst);
		}
	}
}
