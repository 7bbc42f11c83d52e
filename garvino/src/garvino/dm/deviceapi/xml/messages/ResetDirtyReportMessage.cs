using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: the report data on the handheld is stale and must be reset.
	/// </summary>
	[Root(name = "reset-dirty-report", strict = false)]
	public class ResetDirtyReportMessage : ClientMessage
	{
		public ResetDirtyReportMessage()
		{
		}
	}
}
