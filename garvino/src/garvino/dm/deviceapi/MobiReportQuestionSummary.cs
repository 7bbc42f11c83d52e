/*
 * Builds a screen made of byte commands that shows one page of per-question results: each row has
 * a question number, a two-colour bar and a percent string, and the page also shows a session
 * total-correct figure. The constructor holds the base lock while it clears screenLines, writes
 * the page header with initializeScreen, and then runs processData and generateMobiScreenData.
 * processData keeps a current and a previous copy of every value on screen and sets a dirty flag
 * for each one. getLineData and getTotalCorrectReportData then emit commands only for values that
 * are dirty. getCurrentScreen hands out everything gathered since its last call, and the layout
 * comes from virtual getters that a subclass can override.
 */
using org.apache.commons.lang;
using System;

namespace garvino.dm.deviceapi
{

  internal class MobiReportQuestionSummary : MobiReport
 {
     internal java.util.logging.Logger logger;
     protected internal string totalCorrect;
     private string totalCorrectOld;
     private bool totalCorrectDirty;
     /// <summary>
     /// These are parallel arrays with one entry per row slot on the current page, not per position
     /// in the question list. Each value has an Old copy and a Dirty flag. Every array holds eight
     /// slots, so getItemsPerPage must not return more than eight.
     /// </summary>
     private int[] questionNumber;
     private int[] questionNumberOld;
     private bool[] questionNumberDirty;
     private double[] questionBar;
     private double[] questionBarOld;
     private bool[] questionBarDirty;
     private string[] questionPercent;
     private string[] questionPercentOld;
     private java.lang.Boolean[] questionPercentDirty;
     /// <summary>
     /// ROWS and COLS are written into the PG_NUM_ROWS_COLS_TAG command. The touch subclass reuses
     /// ROWS but sends its own column count.
     /// </summary>
     protected internal const int ROWS = 9;
     protected internal const int COLS = 26;
     private const int ITEMS_PER_PAGE = 4;

    protected internal virtual void initializeScreen() {
         logger.info("Adding page init data.");
     // Sets the page colours and the 26 by 9 grid before anything else is drawn.
     screenLines.add(unchecked(new byte[]{PG_FORMAT_TAG, MobiReport.FG_COLOR, MobiReport.BG_COLOR, PG_NUM_ROWS_COLS_TAG, COLS, ROWS, FF}));
     // The fixed bytes after this position command are written once, at (getTotalX, getTotalY).
     // Later passes only rewrite the total value at getTotalCorrectX, so these bytes never need
     // redrawing.
     screenLines.add(new byte[]{PG_SETTEXTPOS_TAG, 0, (byte)getTotalX(), (byte)getTotalY()});
     screenLines.add(new byte[]{84, 79, 84, 65, 76, 32, 67, 79, 82, 82, 69, 67, 84, 32, 61, 32});
     }

    protected internal override void processData() {
         logger.info("Checking for dirty data");
         // The previous string is saved before the new one is fetched, so the flag means the total
         // changed since the last pass. Equality is decided by string content, not by reference.
         totalCorrectOld = totalCorrect;
         totalCorrect = data.getSessionPercentCorrectStr();
         totalCorrectDirty = !java.lang.String.instancehelper_equals(totalCorrect, totalCorrectOld);
         int index = 0;
         java.util.List questionsData = data.getSessionQuestionsData();
         // validateCurrentItemNumber in the base class sets the first list index shown on the
         // page. Slots map to list indices from there: with 4 items per page and currentItemNumber
         // 8, slot 1 shows item 9.
         currentItemNumber = validateCurrentItemNumber(questionsData);
         // Fills at most getItemsPerPage slots and stops early at the end of the list. When it
         // finishes, index equals the number of slots filled.
         for (int i = currentItemNumber; i < questionsData.size() && i < currentItemNumber + getItemsPerPage(); i++) {
             IQuestionData questionData = (IQuestionData) questionsData.get(i);
             questionNumberOld[index] = questionNumber[index];
             questionNumber[index] = questionData.getQuestionNumber();
             questionNumberDirty[index] = questionNumber[index] != questionNumberOld[index];
             questionBarOld[index] = questionBar[index];
             questionBar[index] = questionData.getPercentCorrect();
             // The three-way compare is reduced to "not equal": it yields 0 only when the two
             // values compare equal. A NaN on either side gives -1 and therefore counts as a
             // change.
             questionBarDirty[index] = (questionBar[index] > questionBarOld[index] ? 1 : questionBar[index] == questionBarOld[index] ? 0 : -1) != 0;
             questionPercentOld[index] = questionPercent[index];
             questionPercent[index] = questionData.getPercentCorrectStr();
             questionPercentDirty[index] = java.lang.Boolean.valueOf(!java.lang.String.instancehelper_equals(questionPercent[index], questionPercentOld[index]));
             index = index + 1;
         }
         // Slots left unfilled get the sentinels -1, -1.0 and an empty string, which getLineData
         // draws as blanks. A slot that was already blank stays clean and is not redrawn. For
         // example, a list of 6 items with 4 per page starting at 4 fills slots 0 and 1 and blanks
         // slots 2 and 3.
         for (; index < getItemsPerPage(); ) {
             questionNumberOld[index] = questionNumber[index];
             questionNumber[index] = -1;
             questionNumberDirty[index] = questionNumberOld[index] != questionNumber[index];
             questionBarOld[index] = questionBar[index];
             questionBar[index] = -1.0;
             questionBarDirty[index] = (questionBarOld[index] > questionBar[index] ? 1 : questionBarOld[index] == questionBar[index] ? 0 : -1) != 0;
             questionPercentOld[index] = questionPercent[index];
             questionPercent[index] = "";
             questionPercentDirty[index] = java.lang.Boolean.valueOf(!java.lang.String.instancehelper_equals(questionPercentOld[index], questionPercent[index]));
             index = index + 1;
         }
     }

    protected internal override void generateMobiScreenData() {
         logger.info("Generating mobi screen data.");
     // Row commands are appended on every pass, but the list is empty when no field changed. The
     // total is appended only when its string differs from the previous one.
     screenLines.addAll(getLineData());
         if (totalCorrectDirty) {
             screenLines.addAll(this.getTotalCorrectReportData());
         }
     }

     /// <summary>
     /// Position of the fixed bytes written by initializeScreen. getTotalY is also the line on
     /// which the total value is drawn.
     /// </summary>
     public virtual int getTotalX() {
         return 25;
     }

     public override int getTotalY() {
         return 175;
     }

     public override int getItemsPerPage() {
         return ITEMS_PER_PAGE;
     }

    protected internal virtual java.util.ArrayList getLineData() {
         logger.info("Creating report item data");
         java.util.ArrayList lines = new java.util.ArrayList();
     // For each slot, each of the three fields is redrawn only when its dirty flag is set, so an
     // unchanged row adds no commands. Row y is slot * getNextPosY + getItemPosY; in the base
     // layout slot 2 is 2*40+10 = 90. The (byte) cast keeps only the low eight bits.
     for (int i = 0; i < getItemsPerPage(); ) {
             if (questionNumberDirty[i]) {
                 logger.info("QuestionNumber is dirty... updating");
         lines.add(new byte[]{PG_SETTEXTPOS_TAG, 0, (byte)getNumberX(), (byte)(i * getNextPosY() + getItemPosY())});
                 // -1 marks an emptied slot. Four fixed bytes overwrite the old number at the same
                 // width as the padded text in the other branch.
                 if (questionNumber[i] == -1) {
                     lines.add(new byte[]{32, 32, 32, 32});
                 } else {
                     // The number is right-padded to four characters so that a shorter new number
                     // covers a longer old one. Longer numbers are not cut.
                     lines.add(java.lang.String.instancehelper_getBytes(StringUtils.rightPad(questionNumber[i] + "", 4)));
                 }
             }
             if (questionBarDirty[i]) {
                 logger.info("QuestionBar is dirty... updating");
         lines.add(new byte[]{PG_SETTEXTPOS_TAG, 0, (byte)getBarX(), (byte)(i * getNextPosY() + getItemPosY())});
                 // For an emptied slot, a full-length line in the background colour hides the old
                 // bar, and then the normal colours are restored.
                 if (questionBar[i] == -1.0) {
                     lines.add(unchecked(new byte[]{PG_FORMAT_TAG, MobiReport.BG_COLOR, MobiReport.BG_COLOR}));
             lines.add(unchecked(new byte[]{PG_HLINE_TAG, (byte)getBarLength(), 0, MobiReport.BG_COLOR}));
             lines.add(unchecked(new byte[]{PG_FORMAT_TAG, MobiReport.FG_COLOR, MobiReport.BG_COLOR}));
                 } else {
                     // The filled length scales the percent to the bar length and truncates the
                     // result. For example, 62.5 percent of 150 is 93.75, drawn as 93, and 100
                     // percent fills all 150. The line command carries both the full length and
                     // the filled length.
                     int length = (int) (getBarLength() * (questionBar[i] / 100));
                     lines.add(new byte[]{PG_FORMAT_TAG, COLOR_GREEN, COLOR_RED});
                     lines.add(new byte[]{PG_HLINE_TAG, (byte)getBarLength(), (byte)length, COLOR_RED});
             lines.add(unchecked(new byte[]{PG_FORMAT_TAG, MobiReport.FG_COLOR, MobiReport.BG_COLOR}));
                 }
             }
             if (questionPercentDirty[i].booleanValue()) {
                 logger.info("QuestionPercent is dirty... updating");
         int percentX = getPercentX();
         // Unlike the number and bar positions, the percent x is split into two bytes by getMsb
         // and getLsb. The touch layout places it at 400, which is beyond the range of one byte.
         lines.add(new byte[]{PG_SETTEXTPOS_TAG, MobiReport.getMsb(percentX), MobiReport.getLsb(percentX), (byte)(i * getNextPosY() + getItemPosY())});
                 if (java.lang.String.instancehelper_equals(questionPercent[i], "")) {
                     lines.add(new byte[]{32, 32, 32, 32});
                 } else {
                     lines.add(java.lang.String.instancehelper_getBytes(StringUtils.rightPad(questionPercent[i], 4)));
                 }
             }
             i++;
         }
         return lines;
     }

    protected internal virtual java.util.ArrayList getTotalCorrectReportData() {
         logger.info("Generating total correct data");
         java.util.ArrayList lines = new java.util.ArrayList();
         int totalCorrectX = getTotalCorrectX();
     // The value is placed at getTotalCorrectX on the same line as the fixed bytes from
     // initializeScreen.
     lines.add(new byte[]{PG_SETTEXTPOS_TAG, MobiReport.getMsb(totalCorrectX), MobiReport.getLsb(totalCorrectX), (byte)getTotalY()});
         try {
             // The total is padded to six characters so that a shorter value clears a longer
             // previous one. If the UTF-8 encoding is rejected, the exception is only logged and
             // the list holds just the position command.
             lines.add(java.lang.String.instancehelper_getBytes(StringUtils.rightPad(totalCorrect, 6), "UTF-8"));
         } catch (java.io.UnsupportedEncodingException ex) {
             logger.warning(java.lang.Throwable.instancehelper_toString(ex));
         }
         return lines;
     }

     /// <summary>
     /// Base layout: numbers at x 10, bars at x 70 with length 150, percents at x 250, the total
     /// value at x 215, and rows at y = slot*40+10.
     /// </summary>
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

     public virtual int getTotalCorrectX() {
         return 215;
     }

    /// <summary>
    /// Every tracked value starts at its empty sentinel and every dirty flag starts as true.
    /// processData then recomputes all the flags, so the first pass draws only slots that receive
    /// data, plus the total if it is non-empty.
    /// </summary>
    public MobiReportQuestionSummary(IMobiReportData pData) {
         logger = java.util.logging.Logger.getLogger(typeof(MobiReportQuestionSummary).FullName);
         totalCorrect = "";
         totalCorrectOld = "";
         totalCorrectDirty = true;
         questionNumber = new int[]{-1, -1, -1, -1, -1, -1, -1, -1};
         questionNumberOld = new int[]{-1, -1, -1, -1, -1, -1, -1, -1};
         questionNumberDirty = new bool[]{true, true, true, true, true, true, true, true};
         questionBar = new double[]{-1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0};
         questionBarOld = new double[]{-1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0, -1.0};
         questionBarDirty = new bool[]{true, true, true, true, true, true, true, true};
         questionPercent = new string[]{"", "", "", "", "", "", "", ""};
         questionPercentOld = new string[]{"", "", "", "", "", "", "", ""};
         questionPercentDirty = new java.lang.Boolean[]{java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true), java.lang.Boolean.valueOf(true)};
         // The whole first build runs under the base lock so getCurrentScreen cannot read
         // screenLines part way through. Virtual calls made here already use a subclass's
         // overrides.
         this.@lock.@lock();
         logger.info("Setting up report for the first time.");
         data = pData;
         screenLines.clear();
         initializeScreen();
         processData();
         generateMobiScreenData();
         this.@lock.unlock();
     }

    /// <summary>
    /// Logs the session percent, then one line per question with its number, correct and incorrect
    /// counts, and percent.
    /// </summary>
    private void logData(MobiReportData pData) {
         logger.info(new java.lang.StringBuilder().append("TotalCorrect = ").append(pData.getSessionPercentCorrect()).toString());
         java.util.List questionsData = pData.getSessionQuestionsData();
     for (java.util.Iterator iterator = questionsData.iterator(); iterator.hasNext(); ) {
             IQuestionData questionData = (IQuestionData) iterator.next();
             logger.info(new java.lang.StringBuilder().append("QuestionNumber = ").append(questionData.getQuestionNumber()).append(", NumCorrect = ").append(questionData.getNumCorrect()).append(", NumIncorrect = ").append(questionData.getNumIncorrect()).append(", PercentCorrect = ").append(questionData.getPercentCorrect()).toString());
         }
     }

    /// <summary>
    /// Counts the whole question list, not just the slots on the current page.
    /// </summary>
    public override int getCollectionSize() {
     return data.getSessionQuestionsData().size();
     }

    /// <summary>
    /// While holding the lock, runs the gathered commands through optimizeLineData and then clears
    /// the buffer. Each call therefore returns only what was added since the previous call.
    /// </summary>
    public override java.util.List getCurrentScreen() {
         this.@lock.@lock();
         logger.info("Returning the current screen.");
         java.util.List screen = optimizeLineData(screenLines);
         screenLines.clear();
         this.@lock.unlock();
         return screen;
     }

    public override MobiReportType getReportType() {
         return MobiReportType.QUESTION_SUMMARY_REPORT;
     }
 }

}
