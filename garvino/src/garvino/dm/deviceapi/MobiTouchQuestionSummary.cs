/*
 * Adapts the question-summary screen to a wider touch layout: seven rows per page on a 30-column
 * grid, its own positions, and a localized, centred total line. The base constructor builds the
 * first screen, so these overrides already apply to it.
 */
using org.apache.commons.lang;
using System;

namespace garvino.dm.deviceapi
{

 internal sealed class MobiTouchQuestionSummary : MobiReportQuestionSummary
 {
public MobiTouchQuestionSummary(IMobiReportData pData) : base(pData) {
     }

     /// <summary>
     /// Seven slots fit inside the base class's eight-slot arrays. Rows sit at y = slot*24+5, so
     /// slot 6 lands at 149, above the total line at 179.
     /// </summary>
     public override int getItemsPerPage() {
         return 7;
     }

     public override int getNumberX() {
         return 40;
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

     public override int getTotalCorrectX() {
         return 320;
     }

     public override int getTotalX() {
         return 110;
     }

     public override int getTotalY() {
         return 179;
     }

     public override int getItemPosY() {
         return 5;
     }

     public override int getNextPosY() {
         return 24;
     }

protected internal override void initializeScreen() {
         logger.info("Adding page init data.");
     // Uses the same header as the base class but with 30 columns. The position and load-screen
     // commands that follow take the place of the base's fixed total bytes.
     screenLines.add(unchecked(new byte[]{PG_FORMAT_TAG, MobiReport.FG_COLOR, MobiReport.BG_COLOR, PG_NUM_ROWS_COLS_TAG, 30, ROWS, FF}));
     screenLines.add(unchecked(new byte[]{PG_FORMAT_TAG, MobiReport.FG_COLOR, MobiReport.BG_COLOR}));
     screenLines.add(new byte[]{PG_SETTEXTPOS_TAG, 0, 0, (byte)175});
     screenLines.add(new byte[]{PG_LOADSCREEN_TAG, (byte)255, 1});
     screenLines.add(new byte[]{PG_SETTEXTPOS_TAG, 1, 0, (byte)175});
     screenLines.add(new byte[]{PG_LOADSCREEN_TAG, (byte)225, 1});
     }

protected internal override java.util.ArrayList getLineData() {
         java.util.ArrayList lineData = new java.util.ArrayList();
         java.util.ArrayList items = base.getLineData();
         // The grid size is sent again ahead of the row updates, but only when some field changed.
         // When nothing is dirty, an empty list is returned.
         if (items.size() > 0) {
             lineData.add(new byte[]{PG_NUM_ROWS_COLS_TAG, 30, ROWS});
             lineData.addAll(items);
     }
         return lineData;
     }

protected internal override java.util.ArrayList getTotalCorrectReportData() {
         // The total is drawn through getLightwaveFooterData instead of the base's padded value at
         // getTotalCorrectX.
         return getLightwaveFooterData();
     }

/// <summary>
/// StringUtils.center pads to the 30 columns but never shortens a longer string.
/// </summary>
protected internal override string getLighwaveFooterString() {
         // The localized label and the current total are joined with no separator before centring.
         string lineString = java.lang.String.format("%s%s", new object[]{MobiManager.localizeMobiTouchMessage("TOTAL_CORRECT"), totalCorrect});
         lineString = StringUtils.center(lineString, 30, ' ');
         return lineString;
     }
}

}
