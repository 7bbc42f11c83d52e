/*
 * Declares six report builders, each taking the same IMobiReportData and returning an IMobiReport:
 * student responses, question bar graph, cumulative per student, question summary, response grid
 * and session summary.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("IMobiReportGenerator.java")]
	internal interface IMobiReportGenerator
	{
		IMobiReport createStudentResponseReport(garvino.dm.deviceapi.IMobiReportData data);

		IMobiReport createQuestionBarGraph(garvino.dm.deviceapi.IMobiReportData data);

		IMobiReport createCumulativePerStudent(garvino.dm.deviceapi.IMobiReportData data);

		IMobiReport createQuestionSummary(garvino.dm.deviceapi.IMobiReportData data);

		IMobiReport createResponseGrid(garvino.dm.deviceapi.IMobiReportData data);

		IMobiReport createSessionSummaryReport(garvino.dm.deviceapi.IMobiReportData data);
	}
}
