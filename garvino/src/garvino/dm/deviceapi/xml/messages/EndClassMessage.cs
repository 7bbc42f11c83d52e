using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Ends the class session.
	/// </summary>
	[Root(name = "end-class", strict = false)]
	public class EndClassMessage : ClientMessage
	{
		public EndClassMessage()
		{
		}
	}
}
