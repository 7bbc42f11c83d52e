using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: the handheld asks for the next report.
	/// </summary>
	[Root(name = "next-mobi-report", strict = false)]
	public class NextMobiReportMessage : ClientMessage
	{
		public NextMobiReportMessage()
		{
		}
	}
}
