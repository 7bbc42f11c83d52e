namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Status of the running question: its number of the session's total, the responses so far and
	/// the time remaining, one line each. Every update redraws the three lines, padded to the full
	/// 26 columns so new text covers the old. One page only.
	/// </summary>
	internal class MobiReportSessionSummary : MobiReport
	{
		protected internal const int ROWS = 12;
		protected internal const int COLS = 26;

		internal java.util.logging.Logger logger = java.util.logging.Logger.getLogger(typeof(MobiReportSessionSummary).FullName);

		private string[] line = new string[3];

		public MobiReportSessionSummary(IMobiReportData reportData)
		{
			@lock.@lock();
			logger.info("Setting up report for the first time.");
			data = reportData;
			screenLines.clear();
			initializeScreen();
			processData();
			generateMobiScreenData();
			@lock.unlock();
		}

		protected internal virtual void initializeScreen()
		{
			screenLines.add(new byte[] { PG_FORMAT_TAG, FG_COLOR, BG_COLOR, FF, PG_NUM_ROWS_COLS_TAG, COLS, ROWS });
		}

		/// <summary>
		/// The question index is zero-based, so index 2 of 10 shows "QUESTION 3/10".
		/// </summary>
		protected internal override void processData()
		{
			line[0] = "QUESTION " + (data.getCurrentQuestionIndex() + 1) + "/" + data.getSessionTotalNumberOfQuestions();
			line[1] = "TOTAL RESPONSES = " + data.getCurrentQuestionTotalResponses();
			line[2] = "TIME REMAINING = " + data.getQuestionTimeRemaining();
		}

		protected internal override void generateMobiScreenData()
		{
			for (int i = 0; i < line.Length; i++)
			{
				string s = org.apache.commons.lang.StringUtils.rightPad(line[i], COLS);
				if (s.Length > COLS)
				{
					s = s.Substring(0, COLS);
				}
				screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(OFFSET), getLsb(OFFSET), (byte) (i * 45 + 25) });
				screenLines.add(java.lang.String.instancehelper_getBytes(s));
			}
		}

		public override int getItemsPerPage()
		{
			return 1;
		}

		public override int getCollectionSize()
		{
			return 1;
		}

		public override java.util.List getCurrentScreen()
		{
			@lock.@lock();
			java.util.List screen = optimizeLineData(screenLines);
			screenLines.clear();
			@lock.unlock();
			return screen;
		}

		public override MobiReportType getReportType()
		{
			return MobiReportType.SESSION_SUMMARY_REPORT;
		}
	}
}
