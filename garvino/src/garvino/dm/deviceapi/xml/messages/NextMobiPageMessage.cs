using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: the handheld asks for the next page of the report.
	/// </summary>
	[Root(name = "next-mobi-page", strict = false)]
	public class NextMobiPageMessage : ClientMessage
	{
		public NextMobiPageMessage()
		{
		}
	}
}
