/*
 * Builds the byte commands that draw a paged table of student answers on a device screen, with
 * columns for ID, name, response and correctness plus a percent-correct footer. The constructor
 * writes the header, then runs processData and generateMobiScreenData under the inherited lock.
 * processData copies one page of responses into fixed slots and records, for each cell, whether it
 * changed since the last call. getLineData then queues redraws only for the changed cells, and
 * getCurrentScreen hands the queued commands over and empties the queue. Layout comes from virtual
 * getters, so a subclass can move columns, change the page size or change the name width without
 * touching this logic.
 */
using System;

namespace garvino.dm.deviceapi
{
	[global::IKVM.Attributes.SourceFile("MobiReportStudentResponse.java")]
	internal class MobiReportStudentResponse : global::garvino.dm.deviceapi.MobiReport
	{

		internal global::java.util.logging.Logger logger;
		/// <summary>
		/// The current percent correct, the value from the previous pass, and whether they differ.
		/// The footer is redrawn only while the dirty flag is set.
		/// </summary>
		private double pctCorrect;
		private double pctCorrectOld;
		private bool pctCorrectDirty;
		/// <summary>
		/// Each column has three parallel arrays: the current cell text, the previous text, and a
		/// changed flag. They have 8 slots, which covers the largest page size used by a subclass.
		/// </summary>
		private string[] studentId;
		private string[] studentIdOld;
		private bool[] studentIdDirty;
		private string[] studentName;
		private string[] studentNameOld;
		private bool[] studentNameDirty;
		private string[] response;
		private string[] responseOld;
		private bool[] responseDirty;
		private global::java.lang.Boolean[] ok;
		private global::java.lang.Boolean[] okOld;
		private bool[] okDirty;
		internal readonly int idX;
		internal readonly int nameX;
		internal readonly int responseX;
		internal readonly int okX;
		/// <summary>
		/// Screen grid size, sent in the start-frame command.
		/// </summary>
		protected internal const int ROWS = 12;
		protected internal const int COLS = 26;
		/// <summary>
		/// Rows per page in this layout. The last two of the eight slots are never used here.
		/// </summary>
		private const int ITEMS_PER_PAGE = 6;

		/// <summary>
		/// Header commands; the bytes after PG_SETTEXTPOS_TAG are the x position as high and low bytes, then
		/// y. Positions of 256 or more need the high byte, which is why RESPONSE uses getMsb and
		/// getLsb.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void initializeScreen()
		{
			// Clear and Start Frame 2
			this.screenLines.add(new byte[] { PG_FORMAT_TAG, global::garvino.dm.deviceapi.MobiReport.FG_COLOR, global::garvino.dm.deviceapi.MobiReport.BG_COLOR, FF,
            PG_NUM_ROWS_COLS_TAG, COLS, ROWS });
			// ID
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)this.getIdX(), 0 });
			// Each label is queued as a position command followed by its ASCII bytes. The OK label
			// uses a fixed high byte of 1 with the byte of getOkX, so 265 becomes 1 and 9, which
			// is 256 + 9.
			this.screenLines.add(new byte[] { (byte)'I', (byte)'D' });
			// STUDENT
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)this.getNameX(), 0 });
			this.screenLines.add(new byte[] { (byte)'S', (byte)'T', (byte)'U', (byte)'D', (byte)'E', (byte)'N', (byte)'T' });
			// RESPONSE
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, global::garvino.dm.deviceapi.MobiReport.getMsb(this.getResponseX()), global::garvino.dm.deviceapi.MobiReport.getLsb(this.getResponseX()), 0 });
			this.screenLines.add(new byte[] { (byte)'R', (byte)'E', (byte)'S', (byte)'P', (byte)'O', (byte)'N', (byte)'S', (byte)'E' });
			// OK
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 1, (byte)this.getOkX(), 0 });
			this.screenLines.add(new byte[] { (byte)'O', (byte)'K', (byte)'?' });
			// TOTAL CORRECT =
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)this.getTotalX(), (byte)this.getTotalY() });
			this.screenLines.add(new byte[] { (byte)'T', (byte)'O', (byte)'T', (byte)'A', (byte)'L', (byte)' ', (byte)'C', (byte)'O', (byte)'R', (byte)'R', (byte)'E', (byte)'C', (byte)'T', (byte)' ', (byte)'=' });
		}

		/// <summary>
		/// Refreshes the slot arrays from the data source. Each slot keeps its previous value so
		/// that only real changes get redrawn.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void processData()
		{
			// Always update the footer data
			this.pctCorrectOld = this.pctCorrect;
			// The footer is marked dirty only when the percentage actually differs from the
			// previous pass.
			this.pctCorrect = this.data.getCurrentQuestionPercentCorrect();
			this.pctCorrectDirty = this.pctCorrect != this.pctCorrectOld;
			int j = 0;
			global::java.util.ArrayList responses = (global::java.util.ArrayList)this.data.getStudentResponsesPerQuestion();
			// currentItemNumber, after validateCurrentItemNumber, is the index of the first
			// response shown in slot 0.
			this.currentItemNumber = this.validateCurrentItemNumber(responses);
			for (int i = this.currentItemNumber; i < responses.size(); i += 1)
			{
				// Stops after one page. With 8 responses, a page of 6 and a start of 6, only
				// responses 6 and 7 fill slots 0 and 1.
				if (i >= (this.currentItemNumber + this.getItemsPerPage()))
				{
					break;
				}
				// j counts the filled slots from 0 no matter where the page starts in the list.
				global::garvino.dm.deviceapi.StudentResponse r = (global::garvino.dm.deviceapi.StudentResponse)responses.get(i);
				this.studentIdOld[j] = this.studentId[j];
				this.studentId[j] = r.getId();
				// The string comparison means that a redraw of the same student in the same slot
				// does not mark the cell dirty.
				this.studentIdDirty[j] = !(global::java.lang.String.instancehelper_equals(this.studentId[j], this.studentIdOld[j]));
				this.studentNameOld[j] = this.studentName[j];
				this.studentName[j] = r.getName();
				this.studentNameDirty[j] = !(global::java.lang.String.instancehelper_equals(this.studentName[j], this.studentNameOld[j]));
				this.responseOld[j] = this.response[j];
				this.response[j] = r.getResponse();
				this.responseDirty[j] = !(global::java.lang.String.instancehelper_equals(this.response[j], this.responseOld[j]));
				this.okOld[j] = this.ok[j];
				this.ok[j] = global::java.lang.Boolean.valueOf(r.isCorrect());
				// Boolean.valueOf returns shared instances for true and false, so this reference
				// comparison detects whether the value changed.
				this.okDirty[j] = this.ok[j] != this.okOld[j];
				j++;
			}
			// Slots left over after the last response are blanked. In the example above, slots 2
			// to 5 become empty and are redrawn as blanks if they held text before.
			for (int i = j; i < this.getItemsPerPage(); i += 1)
			{
				this.studentIdOld[j] = this.studentId[j];
				this.studentId[j] = "";
				this.studentIdDirty[j] = !(global::java.lang.String.instancehelper_equals(this.studentId[j], this.studentIdOld[j]));
				this.studentNameOld[j] = this.studentName[j];
				this.studentName[j] = "";
				this.studentNameDirty[j] = !(global::java.lang.String.instancehelper_equals(this.studentName[j], this.studentNameOld[j]));
				this.responseOld[j] = this.response[j];
				this.response[j] = "";
				this.responseDirty[j] = !(global::java.lang.String.instancehelper_equals(this.response[j], this.responseOld[j]));
				this.okOld[j] = this.ok[j];
				// A null ok marks an empty row. getLineData draws it as two spaces instead of a
				// mark.
				this.ok[j] = default(global::java.lang.Boolean);
				this.okDirty[j] = this.ok[j] != this.okOld[j];
				j++;
			}
		}

		/// <summary>
		/// Queues changed cells for every pass, but queues the footer only when the percentage
		/// changed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void generateMobiScreenData()
		{
			this.screenLines.addAll(this.getLineData());
			if (this.pctCorrectDirty)
			{
				this.screenLines.addAll(this.getFooterData());
			}
		}

		/// <summary>
		/// X positions in pixels for the columns of this layout. Values below 256 fit in the low
		/// position byte alone.
		/// </summary>
		public virtual int getIdX()
		{
			return 0;
		}

		public virtual int getNameX()
		{
			return 62;
		}

		public virtual int getResponseX()
		{
			return 157;
		}

		public virtual int getOkX()
		{
			return 265;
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

		/// <summary>
		/// For each dirty cell, queues a position command and then the text, padded with spaces and
		/// cut to a fixed width so the new text fully covers the old.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/ArrayList<[B>;")]
		protected internal virtual global::java.util.ArrayList getLineData()
		{
			global::java.util.ArrayList retval = new global::java.util.ArrayList();
			for (int i = 0; i < this.getItemsPerPage(); i += 1)
			{
				if (this.studentIdDirty[i])
				{
					// The row y is i * getNextPosY() + getItemPosY(). With the values here, row 0
					// is at 25 and row 5 is at 5 * 27 + 25 = 160.
					retval.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)this.getIdX(), (byte)(i * this.getNextPosY() + this.getItemPosY()) });
					// IDs are fixed at 4 characters. "7" becomes "7   " and "12345" becomes
					// "1234".
					string padded = global::org.apache.commons.lang.StringUtils.rightPad(this.studentId[i], 4);
					if (global::java.lang.String.instancehelper_length(padded) > 4)
					{
						padded = global::java.lang.String.instancehelper_substring(padded, 0, 4);
					}
					retval.add(global::java.lang.String.instancehelper_getBytes(padded));
				}
				if (this.studentNameDirty[i])
				{
					retval.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)this.getNameX(), (byte)(i * this.getNextPosY() + this.getItemPosY()) });
					string padded = global::org.apache.commons.lang.StringUtils.rightPad(this.studentName[i], this.getNumOfNameChars());
					if (global::java.lang.String.instancehelper_length(padded) > this.getNumOfNameChars())
					{
						padded = global::java.lang.String.instancehelper_substring(padded, 0, this.getNumOfNameChars());
					}
					// Names are encoded as UTF-8. IDs and responses use the platform default
					// encoding.
					retval.add(this.getEncodedBytes(padded, "UTF-8"));
				}
				if (this.responseDirty[i])
				{
					retval.add(new byte[] { PG_SETTEXTPOS_TAG, global::garvino.dm.deviceapi.MobiReport.getMsb(this.getResponseX()), global::garvino.dm.deviceapi.MobiReport.getLsb(this.getResponseX()), (byte)(i * this.getNextPosY() + this.getItemPosY()) });
					// Responses are fixed at 8 characters, for the same reason as IDs.
					string padded = global::org.apache.commons.lang.StringUtils.rightPad(this.response[i], 8);
					if (global::java.lang.String.instancehelper_length(padded) > 8)
					{
						padded = global::java.lang.String.instancehelper_substring(padded, 0, 8);
					}
					retval.add(global::java.lang.String.instancehelper_getBytes(padded));
				}
				if (this.okDirty[i])
				{
					if (this.ok[i] == null)
					{
						// An empty row gets the position and two spaces in a single command, which
						// erases any old mark.
						retval.add(new byte[] { PG_SETTEXTPOS_TAG, 1, (byte)this.getOkX(), (byte)(i * this.getNextPosY() + this.getItemPosY()), (byte)0x20, (byte)0x20 });
					}
					else
					{
						// Like the OK label, the mark uses a high byte of 1 plus the byte of
						// getOkX.
						retval.add(new byte[] { PG_SETTEXTPOS_TAG, 1, (byte)this.getOkX(), (byte)(i * this.getNextPosY() + this.getItemPosY()) });
						if (this.ok[i].booleanValue())
						{
							retval.add(new byte[] { (byte)' ', 6 }); // Checkmark
						}
						else
						{
							retval.add(new byte[] { (byte)' ', 21 }); // X
						}
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Writes the percentage text at the footer row. It is called only when the percentage
		/// changed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/ArrayList<[B>;")]
		protected internal virtual global::java.util.ArrayList getFooterData()
		{
            global::java.util.ArrayList lines = new global::java.util.ArrayList();
            // The footer value starts 235 past OFFSET. It is sent as high and low bytes because it
            // may be 256 or more.
            int fromX = 0 + OFFSET + 235;
            lines.add(new byte[] {
                PG_SETTEXTPOS_TAG, MobiReport.getMsb(fromX), MobiReport.getLsb(fromX), (byte) this.getTotalY()
            });
            // Padding to 6 characters overwrites a longer earlier value, so "100%" followed by
            // "5%" leaves no trailing characters.
            lines.add(global::java.lang.String.instancehelper_getBytes(global::org.apache.commons.lang.StringUtils.rightPad(this.data.getCurrentQuestionPercentCorrectStr(), 6)));
            return lines;
		}

		/// <summary>
		/// Distance in pixels between row tops.
		/// </summary>
		public virtual int getNextPosY()
		{
			return 27;
		}

		/// <summary>
		/// Y of the first data row, just below the header row at y 0.
		/// </summary>
		public virtual int getItemPosY()
		{
			return 25;
		}

		/// <summary>
		/// Width of the name column in characters.
		/// </summary>
		public virtual int getNumOfNameChars()
		{
			return 6;
		}

		/// <summary>
		/// Builds the full first screen at once: header, then every slot and the footer, all marked
		/// dirty.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(11)]
		public MobiReportStudentResponse(global::garvino.dm.deviceapi.IMobiReportData data)
		{
			this.logger = global::java.util.logging.Logger.getLogger((typeof(global::garvino.dm.deviceapi.MobiReportStudentResponse)).FullName);
			// -1.0 does not match any real percentage, so the first processData marks the footer
			// dirty.
			this.pctCorrect = -1.0;
			this.pctCorrectOld = -1.0;
			this.pctCorrectDirty = true;
			// The slots start as empty strings, so empty rows on the first page compare as
			// unchanged. Their dirty flags, set to true below, still force them to be drawn once.
			this.studentId = new string[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };
			this.studentIdOld = new string[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };
			this.studentIdDirty = new bool[] {
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true
        };
			this.studentName = new string[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };
			this.studentNameOld = new string[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };
			this.studentNameDirty = new bool[] {
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true
        };
			this.response = new string[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };
			this.responseOld = new string[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""
        };
			this.responseDirty = new bool[] {
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true
        };
			this.ok = new global::java.lang.Boolean[] {
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean)
        };
			this.okOld = new global::java.lang.Boolean[] {
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean),
            default(global::java.lang.Boolean)
        };
			this.okDirty = new bool[] {
            true,
            true,
            true,
            true,
            true,
            true,
            true,
            true
        };
            this.idX = 0;
			this.nameX = 62;
			this.responseX = 157;
			this.okX = 265;
            // The lock keeps getCurrentScreen from reading screenLines while the first screen is
            // still being assembled.
            this.@lock.@lock();
			this.data = data;
			this.screenLines.clear();
			// This call is virtual, so a subclass's own header and layout getters are used during
			// construction.
			this.initializeScreen();
			this.processData();
			this.generateMobiScreenData();
			this.@lock.unlock();
		}

		/// <summary>
		/// Counts all responses, not just the page being shown.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int getCollectionSize()
		{
			return this.data.getStudentResponsesPerQuestion().size();
		}

		/// <summary>
		/// Returns everything queued since the last call and empties the queue, so each call after
		/// the first yields only changes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/List<[B>;")]
		public override global::java.util.List getCurrentScreen()
		{
			this.@lock.@lock();
			// The list is optimized and then cleared while the lock is held, so no new lines can
			// be added in between and lost.
			global::java.util.List lines = this.optimizeLineData(this.screenLines);
			this.screenLines.clear();
			this.@lock.unlock();
			return lines;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override global::garvino.dm.deviceapi.MobiReportType getReportType()
		{
			return global::garvino.dm.deviceapi.MobiReportType.STUDENT_RESPONSE_REPORT;
		}
	}
}
