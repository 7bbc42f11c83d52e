namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Each student's id and response to the current question, as a grid of three cells per row and
	/// six rows per page. Every update redraws all cells of the page; a cell is padded to its full
	/// width, so new text covers the old and an empty cell is blanked.
	/// </summary>
	internal class MobiReportResponseGrid : MobiReport
	{
		protected internal const int ROWS = 12;
		protected internal const int COLS = 26;
		private const int CELLS_PER_ROW = 3;
		private const int ITEMS_PER_PAGE = 18;
		/// <summary>
		/// A cell is "IIII RRR": the id cut to 4 characters, a space and the response cut to 3.
		/// Eight characters at 13 pixels give the 104-pixel cell width.
		/// </summary>
		private const int CELL_WIDTH = 104;

		internal java.util.logging.Logger logger = java.util.logging.Logger.getLogger(typeof(MobiReportResponseGrid).FullName);

		private string[] cell = new string[ITEMS_PER_PAGE];

		public MobiReportResponseGrid(IMobiReportData reportData)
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

		protected internal override void processData()
		{
			java.util.List responses = data.getStudentResponsesPerQuestion();
			currentItemNumber = validateCurrentItemNumber(responses);
			for (int j = 0; j < getItemsPerPage(); j++)
			{
				int i = currentItemNumber + j;
				if (i < responses.size())
				{
					StudentResponse r = (StudentResponse) responses.get(i);
					cell[j] = fit(r.getId(), 4) + " " + fit(r.getResponse(), 3);
				}
				else
				{
					cell[j] = fit("", 8);
				}
			}
		}

		private static string fit(string s, int n)
		{
			s = org.apache.commons.lang.StringUtils.rightPad(s, n);
			return s.Length > n ? s.Substring(0, n) : s;
		}

		protected internal override void generateMobiScreenData()
		{
			for (int j = 0; j < getItemsPerPage(); j++)
			{
				int x = OFFSET + (j % CELLS_PER_ROW) * CELL_WIDTH;
				int y = (j / CELLS_PER_ROW) * 27 + 25;
				screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(x), getLsb(x), (byte) y });
				screenLines.add(java.lang.String.instancehelper_getBytes(cell[j]));
			}
		}

		public override int getItemsPerPage()
		{
			return ITEMS_PER_PAGE;
		}

		public override int getCollectionSize()
		{
			return data.getStudentResponsesPerQuestion().size();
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
			return MobiReportType.RESPONSE_GRID_REPORT;
		}
	}
}
