namespace garvino.dm.deviceapi
{
	/// <summary>
	/// A report screen for the handheld, as MobiManager drives it: the pending screen commands,
	/// paging, the write pacing and new data.
	/// </summary>
	internal interface IMobiReport
	{
		java.util.List getCurrentScreen();

		void nextPage();

		void previousPage();

		bool isDelayedWrite();

		int getWriteDelayMS();

		MobiReportType getReportType();

		void setData(IMobiReportData imrd);
	}
}
