/*
 * Adapts the student response table to a wider touch-screen layout. It moves the columns, shows 8
 * rows with 20-character names, draws ruled lines and uses localized labels, while reusing all of
 * the base class's change tracking. Because the base constructor calls the virtual layout methods,
 * these overrides are in effect from the first screen onwards.
 */
namespace garvino.dm.deviceapi
{
	[global::IKVM.Attributes.SourceFile("MobiReportStudentResponse.java")]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	internal sealed class MobiTouchStudentResponse : global::garvino.dm.deviceapi.MobiReportStudentResponse
	{

		public override int getIdX()
		{
			return 5;
		}

		public override int getNameX()
		{
			return 70;
		}

		/// <summary>
		/// 300 is past 255, so the response position is sent with the high byte 1 and the low byte
		/// 44 (256 + 44).
		/// </summary>
		public override int getResponseX()
		{
			return 300;
		}

		/// <summary>
		/// The base class sends OK positions as the high byte 1 plus the byte of this value, so 435
		/// becomes 1 and 179.
		/// </summary>
		public override int getOkX()
		{
			return 435;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MobiTouchStudentResponse(global::garvino.dm.deviceapi.IMobiReportData data) : base(data)
		{
		}

		/// <summary>
		/// Uses all 8 slots that the base arrays provide.
		/// </summary>
		public override int getItemsPerPage()
		{
			return 8;
		}

		public override int getNumOfNameChars()
		{
			return 20;
		}

		public override int getTotalX()
		{
			return 110;
		}

		public override int getTotalY()
		{
			return 179;
		}

		public override int getItemPosY()
		{
			return 25;
		}

		/// <summary>
		/// With an item y of 25 and a step of 18, row 7 is drawn at 7 * 18 + 25 = 151, above the
		/// bottom rule at 175.
		/// </summary>
		public override int getNextPosY()
		{
			return 18;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void initializeScreen()
		{
			// Clear and Start Frame 2
			this.screenLines.add(new byte[] { PG_FORMAT_TAG, global::garvino.dm.deviceapi.MobiReport.FG_COLOR, global::garvino.dm.deviceapi.MobiReport.BG_COLOR, FF,
            PG_NUM_ROWS_COLS_TAG, COLS, ROWS });
			// ID
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)this.getIdX(), 0 });
			this.screenLines.add((global::garvino.dm.deviceapi.MobiManager.localizeMobiTouchMessageAsBytes("ID")));
			// STUDENT
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, (byte)this.getNameX(), 0 });
			this.screenLines.add((global::garvino.dm.deviceapi.MobiManager.localizeMobiTouchMessageAsBytes("STUDENT")));
			// RESPONSE
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, global::garvino.dm.deviceapi.MobiReport.getMsb(this.getResponseX()), global::garvino.dm.deviceapi.MobiReport.getLsb(this.getResponseX()), 0 });
			this.screenLines.add((global::garvino.dm.deviceapi.MobiManager.localizeMobiTouchMessageAsBytes("RESPONSE")));
			// OK
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 1, (byte)this.getOkX(), 0 });
			this.screenLines.add((global::garvino.dm.deviceapi.MobiManager.localizeMobiTouchMessageAsBytes("OK")));
			// Clear and Start Frame 1 - Draw Table
			this.screenLines.add(new byte[] { PG_FORMAT_TAG, global::garvino.dm.deviceapi.MobiReport.FG_COLOR, global::garvino.dm.deviceapi.MobiReport.BG_COLOR });
			// Each rule is drawn in two pieces: one from x 0 and one from the high-byte-1 position
			// (x 256), at y 22 below the header and at y 175 above the footer.
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, 0, 22 }); // first horizontal line
			this.screenLines.add(new byte[] { PG_LOADSCREEN_TAG, (byte)255, 1 });
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 1, 0, 22 }); // second horizontal line
			this.screenLines.add(new byte[] { PG_LOADSCREEN_TAG, (byte)225, 1 });
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 0, 0, 175 }); // last horizontal line
			this.screenLines.add(new byte[] { PG_LOADSCREEN_TAG, (byte)255, 1 });
			this.screenLines.add(new byte[] { PG_SETTEXTPOS_TAG, 1, 0, 175 }); // last horizontal line
			this.screenLines.add(new byte[] { PG_LOADSCREEN_TAG, (byte)225, 1 });
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/ArrayList<[B>;")]
		protected internal override global::java.util.ArrayList getLineData()
		{
			// The grid switches to 30 columns before the rows are drawn. The command is left out
			// when no cell changed, so an idle pass queues nothing.
			global::java.util.ArrayList retval = new global::java.util.ArrayList();
			global::java.util.ArrayList lineData = base.getLineData();
			if (lineData.size() > 0)
			{
				retval.add(new byte[] { PG_NUM_ROWS_COLS_TAG, 30, ROWS });
				retval.addAll(lineData);
			}
			return retval;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("()Ljava/util/ArrayList<[B>;")]
		protected internal override global::java.util.ArrayList getFooterData()
		{
			// Uses the footer builder inherited from the base class instead of the fixed-position
			// footer defined in MobiReportStudentResponse.
			return this.getLightwaveFooterData();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string getLighwaveFooterString()
		{
			string retval = new global::java.lang.StringBuilder().append(global::garvino.dm.deviceapi.MobiManager.localizeMobiTouchMessage("TOTAL_CORRECT")).append(this.data.getCurrentQuestionPercentCorrectStr()).toString();
			// The text is centered in 35 characters, so a shorter new value still covers the
			// previous one.
			retval = global::org.apache.commons.lang.StringUtils.center(retval, 35, ' ');
			return retval;
		}
	}
}
