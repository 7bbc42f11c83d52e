/*
 * Builds a paged, per-student screen for a device, showing ID, name, score and percent, and sends
 * only the cells that changed since the last pass. processData copies each shown value into its
 * Old array, reads the new value from the report data, and sets a dirty flag when the two differ.
 * generateMobiScreenData then turns the dirty cells into positioned byte commands and appends them
 * to the inherited screenLines. getCurrentScreen returns those lines and clears them, both under
 * the shared lock, and the constructor runs setup, processing and generation once while holding
 * that lock.
 */
namespace garvino.dm.deviceapi
{
    using System.Runtime.CompilerServices;

    internal class MobiReportCumulativePerStudent : MobiReport
    {
        /// <summary>
        /// ROWS and COLS are written into the page-format command in initializeScreen, columns
        /// first.
        /// </summary>
        protected internal const int ROWS = 12;
        protected internal const int COLS = 26;
        /// <summary>
        /// Only the first ITEMS_PER_PAGE slots of the eight-entry row arrays are read or written.
        /// </summary>
        private const int ITEMS_PER_PAGE = 6;

        internal java.util.logging.Logger logger = java.util.logging.Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(garvino.dm.deviceapi.MobiReportCumulativePerStudent).TypeHandle).getName());

        /// <summary>
        /// -1 means no value has been read yet; the dirty flag starts true, but processData
        /// overwrites it before the first generate.
        /// </summary>
        protected internal double pctCorrect = -1d;
        private double pctCorrectOld = -1d;
        private bool pctCorrectDirty = true;

        /// <summary>
        /// Each group of value, Old copy and dirty flag is indexed by screen row, not by position
        /// in the student list.
        /// </summary>
        private string[] studentId = new string[] { "", "", "", "", "", "", "", "" };
        private string[] studentIdOld = new string[] { "", "", "", "", "", "", "", "" };
        private bool[] studentIdDirty = new bool[] { true, true, true, true, true, true, true, true };

        private string[] studentName = new string[] { "", "", "", "", "", "", "", "" };
        private string[] studentNameOld = new string[] { "", "", "", "", "", "", "", "" };
        private bool[] studentNameDirty = new bool[] { true, true, true, true, true, true, true, true };

        /// <summary>
        /// -1 in score, total or percent marks an empty row, and getLineData draws blanks for it.
        /// </summary>
        private int[] score = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
        private int[] scoreOld = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
        private bool[] scoreDirty = new bool[] { true, true, true, true, true, true, true, true };

        private int[] total = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
        private int[] totalOld = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
        private bool[] totalDirty = new bool[] { true, true, true, true, true, true, true, true };

        private double[] percent = new double[] { -1d, -1d, -1d, -1d, -1d, -1d, -1d, -1d };
        private double[] percentOld = new double[] { -1d, -1d, -1d, -1d, -1d, -1d, -1d, -1d };
        private bool[] percentDirty = new bool[] { true, true, true, true, true, true, true, true };

        internal readonly int idX = 0;
        internal readonly int nameX = 62;
        internal readonly int responseX = 157;
        internal readonly int okX = 11;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MobiReportCumulativePerStudent(IMobiReportData reportData)
        {
            // Holding the lock keeps getCurrentScreen from reading screenLines while it is only
            // partly built.
            @lock.@lock();
            logger.info("Setting up report for the first time.");
            data = reportData;
            // Clearing first makes the page-setup commands from initializeScreen lead the list.
            screenLines.clear();
            initializeScreen();
            // processData must run before generateMobiScreenData because the dirty flags it sets
            // decide what is emitted; on this first pass every Old value is a sentinel, so rows
            // with data come out dirty while blank rows compare equal and emit nothing.
            processData();
            generateMobiScreenData();
            @lock.unlock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void initializeScreen()
        {
            logger.info("Adding page init data.");
            // The page-format tag is followed by colours and a form feed, then the row/column tag
            // with COLS before ROWS.
            screenLines.add(unchecked(new byte[] { PG_FORMAT_TAG, FG_COLOR, BG_COLOR, FF, PG_NUM_ROWS_COLS_TAG, COLS, ROWS }));
            // Text-position commands are the tag, the high byte of x, the low byte of x, then y;
            // the headers sit at y 0.
            screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)getIdX(), 0 });
            screenLines.add(System.Text.Encoding.ASCII.GetBytes("ID"));
            screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)getNameX(), 0 });
            screenLines.add(System.Text.Encoding.ASCII.GetBytes("STUDENT"));
            screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(getScoreX()), getLsb(getScoreX()), 0 });
            screenLines.add(System.Text.Encoding.ASCII.GetBytes(" SCORE "));
            // The high byte is fixed at 1 here, so getPercentX supplies only the low byte; the
            // same pair is used again in getLineData.
            screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 1, (byte)getPercentX(), 0 });
            screenLines.add(System.Text.Encoding.ASCII.GetBytes(" % "));
            // Only the label is drawn here; the percentage after it comes from getFooterData.
            screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)getTotalX(), (byte)getTotalY() });
            screenLines.add(System.Text.Encoding.ASCII.GetBytes("TOTAL CORRECT ="));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void processData()
        {
            logger.info("Checking for dirty data");
            pctCorrectOld = pctCorrect;
            pctCorrect = data.getSessionPercentCorrect();
            // Exact double comparison, so any change at all in the session percent re-sends the
            // footer.
            pctCorrectDirty = pctCorrect != pctCorrectOld;

            int row = 0;
            java.util.List sessionData = data.getStudentSessionData();
            currentItemNumber = validateCurrentItemNumber(sessionData);
            // Fills rows from currentItemNumber until the page or the list runs out; with 14
            // students and currentItemNumber 12, rows 0 and 1 get students 12 and 13 and the next
            // loop blanks rows 2 to 5.
            for (int item = currentItemNumber; item < sessionData.size() && item < currentItemNumber + getItemsPerPage(); item++, row++)
            {
                StudentSessionData student = (StudentSessionData)sessionData.get(item);

                studentIdOld[row] = studentId[row];
                studentId[row] = student.getId();
                studentIdDirty[row] = !studentId[row].Equals(studentIdOld[row]);

                studentNameOld[row] = studentName[row];
                studentName[row] = student.getName();
                studentNameDirty[row] = !studentName[row].Equals(studentNameOld[row]);

                scoreOld[row] = score[row];
                score[row] = student.getNumQuestionsAnsweredCorrect();
                scoreDirty[row] = score[row] != scoreOld[row];

                totalOld[row] = total[row];
                total[row] = student.getNumQuestionsTotal();
                totalDirty[row] = total[row] != totalOld[row];

                percentOld[row] = percent[row];
                percent[row] = student.getStudentPercentCorrect();
                percentDirty[row] = percent[row] != percentOld[row];
            }

            // A blanked row is dirty only if it held something before, so rows that were already
            // empty produce no output.
            for (; row < getItemsPerPage(); row++)
            {
                studentIdOld[row] = studentId[row];
                studentId[row] = "";
                studentIdDirty[row] = !studentId[row].Equals(studentIdOld[row]);

                studentNameOld[row] = studentName[row];
                studentName[row] = "";
                studentNameDirty[row] = !studentName[row].Equals(studentNameOld[row]);

                scoreOld[row] = score[row];
                score[row] = -1;
                scoreDirty[row] = score[row] != scoreOld[row];

                totalOld[row] = total[row];
                total[row] = -1;
                totalDirty[row] = total[row] != totalOld[row];

                percentOld[row] = percent[row];
                percent[row] = -1d;
                percentDirty[row] = percent[row] != percentOld[row];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void generateMobiScreenData()
        {
            logger.info("Generating mobi screen data.");
            // Dirty rows are always appended; if nothing changed, the list added is empty.
            screenLines.addAll(getLineData());
            // The footer is sent only when the session percent changed.
            if (pctCorrectDirty)
            {
                screenLines.addAll(getFooterData());
            }
        }

        public virtual int getIdX()
        {
            return 0;
        }

        public virtual int getNameX()
        {
            return 62;
        }

        public virtual int getScoreX()
        {
            return 157;
        }

        public virtual int getPercentX()
        {
            return 11;
        }

        public virtual int getTotalX()
        {
            return 40;
        }

        public override int getTotalY()
        {
            return 185;
        }

        public override int getItemsPerPage()
        {
            return ITEMS_PER_PAGE;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual java.util.ArrayList getLineData()
        {
            logger.info("Creating report item data");
            java.util.ArrayList lines = new java.util.ArrayList();
            // Row y is row times 27 plus 25: row 0 is at 25 and row 5 at 160, above the total line
            // at 185.
            for (int row = 0; row < getItemsPerPage(); row++)
            {
                int posY = row * getNextPosY() + getItemPosY();
                string text;

                if (studentIdDirty[row])
                {
                    logger.info("StudentId is dirty... updating");
                    lines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)getIdX(), (byte)posY });
                    // Padding and cutting to exactly four characters ("7" becomes "7   " and
                    // "12345" becomes "1234") lets a shorter new ID overwrite every character of
                    // the old one.
                    text = org.apache.commons.lang.StringUtils.rightPad(studentId[row], 4);
                    if (text.Length > 4)
                    {
                        text = text.Substring(0, 4);
                    }
                    // IDs are encoded with the platform default charset, while names below use
                    // UTF-8.
                    lines.add(java.lang.String.instancehelper_getBytes(text));
                }

                if (studentNameDirty[row])
                {
                    logger.info("StudentName is dirty... updating");
                    lines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)getNameX(), (byte)posY });
                    // The name is fitted to getNumOfNameChars (6) characters the same way, so
                    // "Alexandra" becomes "Alexan".
                    text = org.apache.commons.lang.StringUtils.rightPad(studentName[row], getNumOfNameChars());
                    if (text.Length > getNumOfNameChars())
                    {
                        text = text.Substring(0, getNumOfNameChars());
                    }
                    lines.add(getEncodedBytes(text, "UTF-8"));
                }

                // Score and total share one cell, so a change in either redraws both.
                if (scoreDirty[row] || totalDirty[row])
                {
                    logger.info("Score and total dirty... updating");
                    if (score[row] == -1 || total[row] == -1)
                    {
                        // Seven spaces (byte 32) clear the full width of a "nnn/nnn" cell.
                        lines.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(getScoreX()), getLsb(getScoreX()), (byte)posY, 32, 32, 32, 32, 32, 32, 32 });
                    }
                    else
                    {
                        lines.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(getScoreX()), getLsb(getScoreX()), (byte)posY });
                        // Score 7 of 10 gives "  7/10 "; neither pad truncates, so values over
                        // three digits make the cell wider than seven characters.
                        text = org.apache.commons.lang.StringUtils.leftPad(score[row].ToString(), 3) + "/" + org.apache.commons.lang.StringUtils.rightPad(total[row].ToString(), 3);
                        lines.add(java.lang.String.instancehelper_getBytes(text));
                    }
                }

                if (percentDirty[row])
                {
                    logger.info("Percent dirty... Updating");
                    if (percent[row] == -1d)
                    {
                        // Four spaces clear the width of "100%".
                        lines.add(new byte[] { PG_SETTEXTPOS_TAG, 1, (byte)getPercentX(), (byte)posY, 32, 32, 32, 32 });
                    }
                    else
                    {
                        lines.add(new byte[] { PG_SETTEXTPOS_TAG, 1, (byte)getPercentX(), (byte)posY });
                        // Half-even rounding sends a tie to the even neighbour: 62.5 becomes 62
                        // and 63.5 becomes 64, then the text is padded to four characters, as in
                        // "62% ".
                        int rounded = new java.math.BigDecimal(percent[row]).setScale(0, java.math.BigDecimal.ROUND_HALF_EVEN).intValue();
                        lines.add(java.lang.String.instancehelper_getBytes(org.apache.commons.lang.StringUtils.rightPad(rounded + "%", 4)));
                    }
                }
            }
            return lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual java.util.ArrayList getFooterData()
        {
            // The footer's x is 235 plus OFFSET read as a signed byte, so an OFFSET from 128 to
            // 255 moves it left instead of right.
            int footerX = 235;
            logger.info("Generating footer data");
            java.util.ArrayList lines = new java.util.ArrayList();
            int posX = footerX + unchecked((sbyte)OFFSET);
            lines.add(new byte[] { PG_SETTEXTPOS_TAG, getMsb(posX), getLsb(posX), (byte)getTotalY() });
            int rounded = new java.math.BigDecimal(pctCorrect).setScale(0, java.math.BigDecimal.ROUND_HALF_EVEN).intValue();
            // Padding to six characters overwrites any longer value that was drawn before.
            lines.add(java.lang.String.instancehelper_getBytes(org.apache.commons.lang.StringUtils.rightPad(rounded + "%", 6)));
            return lines;
        }

        /// <summary>
        /// Vertical spacing between report rows.
        /// </summary>
        public virtual int getNextPosY()
        {
            return 27;
        }

        /// <summary>
        /// y of the first report row, below the header line at y 0.
        /// </summary>
        public virtual int getItemPosY()
        {
            return 25;
        }

        public virtual int getNumOfNameChars()
        {
            return 6;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void logData(IMobiReportData reportData)
        {
            logger.info("TotalCorrect = " + java.lang.Double.toString(reportData.getSessionPercentCorrect()));
            java.util.List sessionData = reportData.getStudentSessionData();
            java.util.Iterator iterator = sessionData.iterator();
            while (iterator.hasNext())
            {
                StudentSessionData student = (StudentSessionData)iterator.next();
                logger.info("ID = " + student.getId()
                    + ", Name = " + student.getName()
                    + ", NumCorrect = " + student.getNumQuestionsAnsweredCorrect()
                    + ", NumTotal = " + student.getNumQuestionsTotal()
                    + ", StudentPctCorrect = " + java.lang.Double.toString(student.getStudentPercentCorrect()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override java.util.List getCurrentScreen()
        {
            @lock.@lock();
            logger.info("Returning the current screen.");
            // The list is handed to optimizeLineData before the buffer is cleared.
            java.util.List screen = optimizeLineData(screenLines);
            // Clearing means the next call returns only commands added after this one.
            screenLines.clear();
            @lock.unlock();
            return screen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override MobiReportType getReportType()
        {
            return MobiReportType.CUMULATIVE_PER_STUDENT_REPORT;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int getCollectionSize()
        {
            // Counts all students in the session, not just those on the current page.
            return data.getStudentSessionData().size();
        }
    }
}
