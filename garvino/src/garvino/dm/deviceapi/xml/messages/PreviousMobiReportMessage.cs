using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: the handheld asks for the previous report.
	/// </summary>
	[Root(name = "previous-mobi-report", strict = false)]
	public class PreviousMobiReportMessage : ClientMessage
	{
		public PreviousMobiReportMessage()
		{
		}
	}
}
