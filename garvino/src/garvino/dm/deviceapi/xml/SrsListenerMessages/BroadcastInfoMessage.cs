using org.simpleframework.xml;
using garvino.dm.deviceapi.xml.messages;

namespace garvino.dm.deviceapi.xml.SrsListenerMessages
{
	/// <summary>
	/// From the Device Manager: the class broadcast is on the air. It carries nothing the library
	/// or the application reads; the message itself is the news.
	/// </summary>
	[Root(name = "broadcast-info", strict = false)]
	public class BroadcastInfoMessage : ClientMessage
	{
		public BroadcastInfoMessage()
		{
		}
	}
}
