/*
 * Turns multiple-choice bar-graph data from an IMobiReportData source into byte-array drawing
 * commands for a device screen, one page of answer rows at a time. The constructor holds the lock,
 * clears screenLines, writes the page setup, then calls processData and generateMobiScreenData.
 * processData copies the current page into fixed slot arrays and flags each value that changed
 * since its previous call. generateMobiScreenData then emits commands only for flagged values, so
 * later passes send just the differences. getCurrentScreen hands the collected commands back
 * through optimizeLineData and empties screenLines, under the same lock.
 */
using System;
using java.math;
using java.util;
using java.util.logging;
using org.apache.commons.lang;

namespace garvino.dm.deviceapi {

	class MobiReportQuestionBarGraph : MobiReport {
        
		internal Logger logger = Logger.getLogger(ikvm.runtime.Util.getClassFromType(typeof(MobiReportQuestionBarGraph)).getName());

		/// <summary>
		/// Each shown value is kept three ways: the current value, its copy from the previous
		/// processData call, and a dirty flag that is true when the two differ. The flags start
		/// true, so the first pass draws everything.
		/// </summary>
		protected internal int totalResponse = -1;
		private int totalResponseOld = -1;
		private bool totalResponseDirty = true;
		
		protected internal int numResponse = -1;
		private int numResponseOld = -1;
		private bool numResponseDirty = true;
		
		/// <summary>
		/// Each array has seven slots, enough for the seven rows per page of
		/// MobiTouchQuestionBarGraph; this class fills only the first four.
		/// </summary>
		private String[] answer = new String[] {"", "", "", "", "", "", ""};
		private String[] answerOld = new String[] {"", "", "", "", "", "", ""};
		private bool[] answerDirty = new bool[] {true, true, true, true, true, true, true};
		
		/// <summary>
		/// -1 marks an empty slot here and in answerPercent, and getLineData draws a blank bar or
		/// four spaces for it.
		/// </summary>
		private double[] answerBar = new double[] {-1, -1, -1, -1, -1, -1, -1};
		private double[] answerBarOld = new double[] {-1, -1, -1, -1, -1, -1, -1};
		private bool[] answerBarDirty = new bool[] {true, true, true, true, true, true, true};
		
		/// <summary>
		/// null marks an empty slot; filled slots hold Boolean.valueOf results, so the ==
		/// comparison in processData matches equal values through the shared Boolean instances.
		/// </summary>
		private java.lang.Boolean[] answerCorrect = new java.lang.Boolean[] {null, null, null, null, null, null, null};
		private java.lang.Boolean[] answerCorrectOld = new java.lang.Boolean[] {null, null, null, null, null, null, null};
		private java.lang.Boolean[] answerCorrectDirty = new java.lang.Boolean[] {
			java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true),
			java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true)};
		
		private double[] answerPercent = new double[] {-1, -1, -1, -1, -1, -1, -1};
		private double[] answerPercentOld = new double[] {-1, -1, -1, -1, -1, -1, -1};
		private bool[] answerPercentDirty = new bool[] {true, true, true, true, true, true, true};
		
		protected internal const int ROWS = 9;
		protected internal const int COLS = 26;
		
		protected internal virtual void initializeScreen() {
			logger.info("Adding page init data.");
			screenLines.add(new byte[] { 
				(byte) PG_FORMAT_TAG, FG_COLOR, BG_COLOR, FF, (byte) PG_NUM_ROWS_COLS_TAG, COLS, ROWS
			});
		}

		/// <summary>
		/// For every slot it moves the current value into its Old copy before storing the new one,
		/// so each dirty flag reflects only the change since the previous call.
		/// </summary>
		protected internal override void processData() {
			logger.info("Checking for dirty data");
			
			numResponseOld = numResponse;
			numResponse = data.getCurrentQuestionTotalResponses();
			numResponseDirty = (numResponse == numResponseOld) ? false : true;
			
			totalResponseOld = totalResponse;
			totalResponse = data.getSessionStudentNumber();
			totalResponseDirty = (totalResponse == totalResponseOld) ? false : true;
			logger.info("totalResponseDirty=" + totalResponseDirty);
			
			int j = 0;
			ArrayList mcData = (ArrayList) data.getMCBarGraphData();
			currentItemNumber = validateCurrentItemNumber(mcData);
			// i walks the source list from currentItemNumber while j counts page slots. With six
			// items, currentItemNumber 4 and four per page, items 4 and 5 land in slots 0 and 1,
			// and j ends at 2.
			for(int i = currentItemNumber; (i < mcData.size()) && (i < currentItemNumber + getItemsPerPage()); i++, j++) {
				MCBarGraphData mcDataInCat = (MCBarGraphData) mcData.get(i);
				logger.info("i=" + i + " " + ", j=" + j + ", mcData");
				logData(mcDataInCat);
				answerCorrectOld[j] = answerCorrect[j];
				answerCorrect[j] = java.lang.Boolean.valueOf(mcDataInCat.isCorrect());
				answerCorrectDirty[j] = java.lang.Boolean.valueOf((answerCorrect[j] == answerCorrectOld[j]) ? false : true);
				
				answerOld[j] = answer[j];
				answer[j] = mcDataInCat.getCategory();
				answerDirty[j] = answer[j].Equals(answerOld[j]) ? false : true;
				
				answerBarOld[j] = answerBar[j];
				// The bar and the percent text read the same percentage but keep separate flags,
				// because the bar is also redrawn when correctness changes.
				answerBar[j] = mcDataInCat.getPercentResponsesInCategory();
				answerBarDirty[j] = (answerBar[j] == answerBarOld[j]) ? false : true;
				
				answerPercentOld[j] = answerPercent[j];
				answerPercent[j] = mcDataInCat.getPercentResponsesInCategory();
				answerPercentDirty[j] = (answerPercent[j] == answerPercentOld[j]) ? false : true;
			}
			
			// Clear out remaining slots.
			for(int i = j; i < getItemsPerPage(); i++) {
				// Slots past the last item are blanked with the empty markers and forced dirty, so
				// they are redrawn on every pass even when they were already empty.
				answerOld[i] = answer[i];
				answer[i] = "";
				answerDirty[i] = true;
				
				answerCorrectOld[i] = answerCorrect[i];
				answerCorrect[i] = null;
				answerCorrectDirty[i] = new java.lang.Boolean(true);
				
				answerBarOld[i] = answerBar[i];
				answerBar[i] = -1;
				answerBarDirty[i] = true;
				
				answerPercentOld[i] = answerPercent[i];
				answerPercent[i] = -1;
				answerPercentDirty[i] = true;
			}
		}

		/// <summary>
		/// The footer is regenerated only when the response count or the session student number
		/// changed.
		/// </summary>
		protected internal override void generateMobiScreenData() {
			logger.info("Generating mobi screen data.");
			screenLines.addAll(getLineData());
			if(numResponseDirty || totalResponseDirty) {
				screenLines.addAll(getFooterData());
			}
		}
		
		private void logData(MCBarGraphData mcDataInCat) {
			logger.info("Category = " + mcDataInCat.getCategory() + 
					", NumResponseInCategory = " + mcDataInCat.getNumResponsesInCategory() +
					", PercentResponseInCategory = " + mcDataInCat.getPercentResponsesInCategory() +
					", IsCorrect = " + mcDataInCat.isCorrect());
		}

		/// <summary>
		/// The page size bounds both loops in processData and the row loop in getLineData, and must
		/// not exceed the seven slots of the arrays.
		/// </summary>
		public override int getItemsPerPage() {
			return 4;
		}

		/// <summary>
		/// Each row has up to three independent parts, label, bar and percent text; each is
		/// positioned with a set-text-position command and emitted only when its own flag is set.
		/// </summary>
		protected internal virtual ArrayList getLineData() {
			logger.info("Creating report item data");
			ArrayList lineData = new ArrayList();
			for(int i = 0; i < getItemsPerPage(); i++) {
				logger.info("(answerDirty[" + i + "])=" + answerDirty[i]);
				if(answerDirty[i]) {
					logger.info("Answer is dirty... Updating");
					int numberLength = getNumberLength();
					// The row y is i * getNextPosY() + getItemPosY(); with the base values, row 2
					// sits at 2*40+10 = 90.
					lineData.add(new byte[] { PG_SETTEXTPOS_TAG, 0, ((byte)getNumberX()), ((byte)((i * getNextPosY()) + getItemPosY())) });
					// The label is fixed at getNumberLength() characters: "A" becomes "A   " and
					// "ABCDEF" is cut to "ABCD", so a shorter new label fully covers the old one.
					String s = StringUtils.rightPad(answer[i], numberLength);
					if(s.Length > numberLength) {
						s = s.Substring(0, numberLength);
					}
					if(s.Equals("")) {
						byte[] spaces = new byte[numberLength];
						for(int j = 0; j < numberLength; j++) {
							spaces[j] = (byte) ' ';
						}
						lineData.add(spaces);
					} else {
						lineData.add(java.lang.String.instancehelper_getBytes(s));
					}
				}
				logger.info("(answerBar[" + i + "])=" + answerBar[i]);
				logger.info("(answerBarDirty[" + i + "])=" + answerBarDirty[i]);
				logger.info("(answerCorrectDirty[" + i + "])=" + answerCorrectDirty[i]);
				logger.info("(answerCorrect[" + i + "])=" + answerCorrect[i]);
				// The bar is redrawn when its percentage or its correct flag changed, since its
				// colour depends on correctness.
				if(answerBarDirty[i] || answerCorrectDirty[i].booleanValue()) {
					logger.info("Answer bar is dirty... Updating");
					lineData.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(getBarX()), getLsb(getBarX()), 
							((byte)((i * getNextPosY()) + getItemPosY())) });
					if(answerBar[i] != -1) {
						// answerBar differs from -1 only in slots filled from data, where
						// answerCorrect was set from isCorrect, so it is not null here.
						if(answerCorrect[i].booleanValue()) {
							lineData.add(new byte[] { (byte) PG_FORMAT_TAG, COLOR_GREEN, BG_COLOR });
						}
						else {
						    lineData.add(new byte[] { (byte) PG_FORMAT_TAG, (byte) COLOR_RED, BG_COLOR });
						}
						
						// The filled length is the bar length scaled by the percentage and
						// truncated: 150 * 37.5/100 = 56.25 gives 56 pixels.
						int hlinePixels = (int)(getBarLength() * (answerBar[i] / 100.0));
						lineData.add(new byte[] { (byte) PG_HLINE_TAG, (byte) getBarLength(), (byte) hlinePixels});
						
						// Restore colors
						lineData.add(new byte[] { (byte) PG_FORMAT_TAG, FG_COLOR, BG_COLOR });
					} else {
						lineData.add(new byte[] { (byte) PG_FORMAT_TAG, BG_COLOR, BG_COLOR });
						// Set it to get rid of the border for the empty box...
						lineData.add(new byte[] { (byte) PG_HLINE_TAG, (byte) getBarLength(), 0});
						// Restore colors
						lineData.add(new byte[] { (byte) PG_FORMAT_TAG, FG_COLOR, BG_COLOR });
					}
				}
				logger.info("(answerPercentDirty[" + i + "])=" + answerPercentDirty[i]);
				if(answerPercentDirty[i]) {
					logger.info("Answer percent is dirty... Updating");
					int percentX = getPercentX();
					lineData.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(percentX), getLsb(percentX), 
							((byte)((i * getNextPosY()) + getItemPosY())) });
					if(answerPercent[i] != -1) {
						// Rounds half to even to a whole number, so 42.5 gives 42 and 43.5 gives
						// 44. The result is then padded to four characters, as in "42% ", matching
						// the four spaces that clear the field.
						int rounded = new BigDecimal(answerPercent[i]).setScale(0, BigDecimal.ROUND_HALF_EVEN).intValue();
						lineData.add(java.lang.String.instancehelper_getBytes(StringUtils.rightPad((rounded) + "%", 4)));
					} else {
						lineData.add(new byte[] { (byte) ' ', (byte) ' ', (byte) ' ', (byte) ' '});
					}
				}
			}
			return lineData;
		}
		
		/// <summary>
		/// Writes the summary straight into screenLines and returns an empty list, so the addAll in
		/// generateMobiScreenData adds nothing more. The column count is set to 32 around the text
		/// and then restored to COLS.
		/// </summary>
		protected internal virtual ArrayList getFooterData() {
			logger.info("Generating footer data");
			String summary = "TOTAL RESPONSES = " + numResponse + "/" + totalResponse;
			ArrayList lineData = new ArrayList();
			screenLines.add(new byte[] { 
					(byte) PG_NUM_ROWS_COLS_TAG, 32, ROWS});
			screenLines.add(new byte[] { 
					(byte) PG_SETTEXTPOS_TAG, 0, (byte) getTotalX(), (byte) getTotalY()});
			// A summary such as "TOTAL RESPONSES = 12/30" (23 characters) is centred with spaces
			// to 32 characters.
			screenLines.add(java.lang.String.instancehelper_getBytes(StringUtils.center(summary, 32, ' ')));
			screenLines.add(new byte[] { 
					(byte) PG_NUM_ROWS_COLS_TAG, COLS, ROWS});
			return lineData;
		}

		public virtual int getNumberLength() {
			return 4;
		}

		public virtual int getNumberX() {
			return 10;
		}

		public virtual int getNextPosY() {
			return 40;
		}

		public virtual int getItemPosY() {
			return 10;
		}

		public virtual int getBarX() {
			return 70;
		}

		public virtual int getBarLength() {
			return 150;
		}

		public virtual int getPercentX() {
			return 250;
		}

		public virtual int getTotalX() {
			return 0;
		}

		public override int getTotalY() {
			return 175;
		}

		/// <summary>
		/// initializeScreen, processData and generateMobiScreenData are virtual, so a subclass's
		/// overrides run here, before that subclass's constructor body.
		/// </summary>
		public MobiReportQuestionBarGraph(IMobiReportData d) : base() {
			@lock.@lock();
			logger.info("Setting up report for the first time.");
			data = d;
			screenLines.clear();
			initializeScreen();
			processData();
			generateMobiScreenData();
			@lock.unlock();
		}
		
		private void resetDirtyArrays() {
			for(int i = 0; i < answerDirty.Length; i++) {
				answerDirty[i] = true;
				answerBarDirty[i] = true;
				answerCorrectDirty[i] = new java.lang.Boolean(true);
				answerPercentDirty[i] = true;
			}
		}
		
		private void logData(IMobiReportData d) {
			logger.info("sessionStudentNumber = " + d.getSessionStudentNumber());
			logger.info("currentQuestionTotoalResponses = " + d.getCurrentQuestionTotalResponses());
			ArrayList mcData = (ArrayList) d.getMCBarGraphData();
			for(Iterator iterator = mcData.iterator(); iterator.hasNext();) {
				MCBarGraphData mcDataInCat = (MCBarGraphData) iterator.next();
				logData(mcDataInCat);
			}
		}

		/// <summary>
		/// Counts every bar-graph entry, not just those on the current page.
		/// </summary>
		public override int getCollectionSize() {
			return data.getMCBarGraphData().size();
		}
		
		/// <summary>
		/// Returns everything collected since the last call and clears the buffer, so each command
		/// is handed out once.
		/// </summary>
		public override List getCurrentScreen() {
			@lock.@lock();
			logger.info("Returning the current screen.");
			List screen = optimizeLineData(screenLines);
			screenLines.clear();
			@lock.unlock();
			return screen;
		}

		public override MobiReportType getReportType() {
			return MobiReportType.QUESTION_BAR_GRAPH_REPORT;
		}
	}

}
