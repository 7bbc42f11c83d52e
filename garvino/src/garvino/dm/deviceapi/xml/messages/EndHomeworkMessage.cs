using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Ends homework mode.
	/// </summary>
	[Root(name = "end-homework", strict = false)]
	public class EndHomeworkMessage : ClientMessage
	{
		public EndHomeworkMessage()
		{
		}
	}
}
