using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Tells the Device Manager that a report waits to be shown on the handheld (sent while the
	/// handheld's page is not ready).
	/// </summary>
	[Root(name = "report-available", strict = false)]
	public class ReportAvailableMessage : ClientMessage
	{
		public ReportAvailableMessage()
		{
		}
	}
}
