namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The six handheld reports, in the form of a Java enum: fixed instances, values() and
	/// ordinal(), and the name as text.
	/// </summary>
	public sealed class MobiReportType : java.lang.Object
	{
		public static readonly MobiReportType STUDENT_RESPONSE_REPORT = new MobiReportType("STUDENT_RESPONSE_REPORT", 0);
		public static readonly MobiReportType QUESTION_BAR_GRAPH_REPORT = new MobiReportType("QUESTION_BAR_GRAPH_REPORT", 1);
		public static readonly MobiReportType CUMULATIVE_PER_STUDENT_REPORT = new MobiReportType("CUMULATIVE_PER_STUDENT_REPORT", 2);
		public static readonly MobiReportType QUESTION_SUMMARY_REPORT = new MobiReportType("QUESTION_SUMMARY_REPORT", 3);
		public static readonly MobiReportType RESPONSE_GRID_REPORT = new MobiReportType("RESPONSE_GRID_REPORT", 4);
		public static readonly MobiReportType SESSION_SUMMARY_REPORT = new MobiReportType("SESSION_SUMMARY_REPORT", 5);

		// Declared after the constants, so it is built from them.
		private static readonly MobiReportType[] VALUES = new MobiReportType[] {
			STUDENT_RESPONSE_REPORT, QUESTION_BAR_GRAPH_REPORT, CUMULATIVE_PER_STUDENT_REPORT,
			QUESTION_SUMMARY_REPORT, RESPONSE_GRID_REPORT, SESSION_SUMMARY_REPORT
		};

		private readonly string name;
		private readonly int ord;

		private MobiReportType(string name, int ord)
		{
			this.name = name;
			this.ord = ord;
		}

		/// <summary>
		/// A fresh copy each call, as in Java.
		/// </summary>
		public static MobiReportType[] values()
		{
			return (MobiReportType[]) VALUES.Clone();
		}

		public int ordinal()
		{
			return ord;
		}

		public bool isStudentResponse()
		{
			return this == STUDENT_RESPONSE_REPORT;
		}

		public bool isQuestionBarGraph()
		{
			return this == QUESTION_BAR_GRAPH_REPORT;
		}

		public bool isCumulativePerStudent()
		{
			return this == CUMULATIVE_PER_STUDENT_REPORT;
		}

		public bool isQuestionSummary()
		{
			return this == QUESTION_SUMMARY_REPORT;
		}

		public bool isResponseGrid()
		{
			return this == RESPONSE_GRID_REPORT;
		}

		public bool isSessionSummary()
		{
			return this == SESSION_SUMMARY_REPORT;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
