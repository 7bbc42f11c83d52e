/*
 * Adapts the bar-graph report to a larger touch layout: seven rows per page, a 30-column grid and
 * its own positions. It reuses the base logic for tracking changes and drawing rows. Because the
 * base constructor calls initializeScreen, processData and generateMobiScreenData, these overrides
 * already take effect during construction, so they must not rely on state that this class's
 * constructor would set.
 */
using System;
using java.util;
using org.apache.commons.lang;

namespace garvino.dm.deviceapi {

    sealed class MobiTouchQuestionBarGraph : MobiReportQuestionBarGraph {

		public MobiTouchQuestionBarGraph(IMobiReportData d) : base(d) {
		}

		public override int getItemsPerPage() {
			return 7;
		}

		public override int getNumberX() {
			return 40;
		}

		public override int getNumberLength() {
			return 4;
		}

		public override int getBarX() {
            return 113;
		}

		public override int getBarLength() {
            return 255;
		}

		public override int getPercentX() {
            return 400;
		}

		public override int getTotalX() {
			return 40;
		}

		public override int getTotalY() {
			return 179;
		}

		public override int getItemPosY() {
            return 5;
		}

		/// <summary>
		/// The row y is i * 24 + 5, so the seventh row (i = 6) sits at 149, above the footer at
		/// 179.
		/// </summary>
		public override int getNextPosY() {
			return 24;
		}
		
		/// <summary>
		/// Uses 30 columns instead of the base COLS.
		/// </summary>
		protected internal override void initializeScreen() {
			screenLines.add(new byte[] { 
				(byte) PG_FORMAT_TAG, FG_COLOR, BG_COLOR, FF, (byte) PG_NUM_ROWS_COLS_TAG, 30, ROWS
			});
			screenLines.add(new byte[] {
				PG_SETTEXTPOS_TAG, 0, 0, unchecked((byte) 0xAF)
			});
			screenLines.add(new byte[] {
				PG_LOADSCREEN_TAG, unchecked((byte) 0xFF), 0x01
			});
			screenLines.add(new byte[] {
				PG_SETTEXTPOS_TAG, 1, 0, unchecked((byte) 0xAF)
			});
			screenLines.add(new byte[] {
				PG_LOADSCREEN_TAG, unchecked((byte) 0xE1), 0x01
			});
		}
		
		protected internal override ArrayList getLineData() {
			ArrayList lineData = new ArrayList();
			ArrayList items = base.getLineData();
			// The 30-column command is added only when some row changed, so an unchanged page
			// produces no commands.
			if(items.size() > 0) {
				lineData.add(new byte[] { (byte) PG_NUM_ROWS_COLS_TAG, 30, ROWS });
				lineData.addAll(items);
			}
			return lineData;
		}
		
		protected internal override ArrayList getFooterData() {
			return getLightwaveFooterData();
		}
		
		/// <summary>
		/// The localized label is followed by the response count and the session student number,
		/// then centred to 30 characters.
		/// </summary>
		protected internal override String getLighwaveFooterString() {
			String summary = MobiManager.localizeMobiTouchMessage("TOTAL_RESPONSES") + numResponse + "/" + totalResponse;
			summary = StringUtils.center(summary, 30, ' ');
			return summary;
		}
	}
}
