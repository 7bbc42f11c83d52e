using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: the handheld asks for the previous page of the report.
	/// </summary>
	[Root(name = "previous-mobi-page", strict = false)]
	public class PreviousMobiPageMessage : ClientMessage
	{
		public PreviousMobiPageMessage()
		{
		}
	}
}
