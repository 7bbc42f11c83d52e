using garvino.dm.deviceapi.xml;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The one listener the message handlers report to. It forwards each event to the manager that
	/// fires it on to the application's listeners. The instance exists as soon as the class is
	/// used, because every handler builds its static event with it as the source; the managers are
	/// handed over by eIServices.
	/// </summary>
	internal sealed class DmListener : java.lang.Object
	{
		private static readonly DmListener instance = new DmListener();

		private SrsManager srsManager;

		private MobiManager mobiManager;

		private DmListener()
		{
		}

		public static DmListener getInstance()
		{
			return instance;
		}

		internal void setManagers(SrsManager srs, MobiManager mobi)
		{
			srsManager = srs;
			mobiManager = mobi;
		}

		public void broadcastInfo(BroadcastInfoEvent e)
		{
			srsManager.fireBroadcastInfo(e);
		}

		public void clickerJoin(JoinEvent e)
		{
			srsManager.fireClickerJoin(e);
		}

		public void clickerResponse(ResponseEvent e)
		{
			srsManager.fireClickerResponse(e);
		}

		public void version(DeviceManagerVersionEvent e)
		{
			srsManager.fireVersion(e);
		}

		public void capabilities(ISrsCapabilities caps)
		{
			srsManager.setSrsCapabilities(caps);
			mobiManager.setSrsCapabilities(caps);
		}

		public void previousReport(ReportEvent e)
		{
			mobiManager.firePreviousReport(e);
		}

		public void nextReport(ReportEvent e)
		{
			mobiManager.fireNextReport(e);
		}

		public void previousPage(ReportEvent e)
		{
			mobiManager.firePreviousPage(e);
		}

		public void nextPage(ReportEvent e)
		{
			mobiManager.fireNextPage(e);
		}

		public void resetData(ReportEvent e)
		{
			mobiManager.fireResetData(e);
		}

		public void reportLanguageChange(ReportLanguageChangeEvent e)
		{
			mobiManager.fireReportLanguageChange(e);
		}

		public void reportPageReady(bool ready, bool resetDataFirst)
		{
			mobiManager.setReportPageReady(ready, resetDataFirst);
		}
	}
}
