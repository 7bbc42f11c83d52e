namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The command bytes of the handheld screen, which the report classes use by name.
	/// </summary>
	public abstract partial class MobiReport
	{
		/// <summary>Text grid size: columns, rows.</summary>
		protected internal const int PG_NUM_ROWS_COLS_TAG = 0x80;
		/// <summary>Colours: foreground, background.</summary>
		protected internal const int PG_FORMAT_TAG = 0x81;
		/// <summary>Bar: full length, filled length.</summary>
		protected internal const int PG_HLINE_TAG = 0x83;
		/// <summary>Position: x high byte, x low byte, y.</summary>
		protected internal const int PG_SETTEXTPOS_TAG = 0x84;
		/// <summary>Ruled line: length, thickness.</summary>
		protected internal const int PG_LOADSCREEN_TAG = 0x85;
		/// <summary>Clears the screen.</summary>
		protected internal const int FF = 12;
		protected internal const int COLOR_GREEN = 28;
		protected internal const int COLOR_RED = 224;

		/// <summary>
		/// Keeps bits 8 to 15, the partner of getLsb, so 300 gives 1.
		/// </summary>
		public static byte getMsb(int i)
		{
			return System.Convert.ToByte((i >> 8) & 255);
		}
	}
}
