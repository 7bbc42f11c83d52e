using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: whether the handheld can take a report page, and whether the
	/// report data must be reset first. A missing attribute reads as false.
	/// </summary>
	[Root(name = "report-page-ready", strict = false)]
	public class ReportPageReadyMessage : ClientMessage
	{
		[Attribute(required = false)]
		private bool ready;

		[Attribute(required = false)]
		private bool resetDataFirst;

		public ReportPageReadyMessage()
		{
		}

		public virtual bool isReady()
		{
			return ready;
		}

		public virtual bool isResetDataFirst()
		{
			return resetDataFirst;
		}
	}
}
