/*
 * Declares callbacks for stepping between reports and between pages of a report, plus a data
 * reset, each receiving a ReportEvent.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("IReportNavigationListener.java")]
	public interface IReportNavigationListener
	{
		void previousReport(garvino.dm.deviceapi.ReportEvent re);


		void nextReport(garvino.dm.deviceapi.ReportEvent re);


		void previousPage(garvino.dm.deviceapi.ReportEvent re);

		void nextPage(garvino.dm.deviceapi.ReportEvent re);

		void resetData(garvino.dm.deviceapi.ReportEvent re);
	}
}
