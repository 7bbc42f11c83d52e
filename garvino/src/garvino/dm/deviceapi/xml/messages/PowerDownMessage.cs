using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Switches the keypads off.
	/// </summary>
	[Root(name = "power-down", strict = false)]
	public class PowerDownMessage : ClientMessage
	{
		public PowerDownMessage()
		{
		}
	}
}
