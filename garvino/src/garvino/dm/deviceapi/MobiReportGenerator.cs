namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Builds a new report on the data. The touch layout is chosen where a touch variant exists and
	/// MobiManager.updateReportColor has set the touch offset (a screen wider than 320).
	/// </summary>
	internal class MobiReportGenerator : java.lang.Object, IMobiReportGenerator
	{
		private static bool isTouch()
		{
			return MobiReport.OFFSET == MobiReport.TOUCH_OFFSET;
		}

		public virtual IMobiReport createStudentResponseReport(IMobiReportData data)
		{
			if (isTouch())
				return new MobiTouchStudentResponse(data);
			return new MobiReportStudentResponse(data);
		}

		public virtual IMobiReport createQuestionBarGraph(IMobiReportData data)
		{
			if (isTouch())
				return new MobiTouchQuestionBarGraph(data);
			return new MobiReportQuestionBarGraph(data);
		}

		public virtual IMobiReport createCumulativePerStudent(IMobiReportData data)
		{
			return new MobiReportCumulativePerStudent(data);
		}

		public virtual IMobiReport createQuestionSummary(IMobiReportData data)
		{
			if (isTouch())
				return new MobiTouchQuestionSummary(data);
			return new MobiReportQuestionSummary(data);
		}

		public virtual IMobiReport createResponseGrid(IMobiReportData data)
		{
			return new MobiReportResponseGrid(data);
		}

		public virtual IMobiReport createSessionSummaryReport(IMobiReportData data)
		{
			return new MobiReportSessionSummary(data);
		}
	}
}
