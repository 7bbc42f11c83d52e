using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Ends voting on the current question(s).
	/// </summary>
	[Root(name = "end-voting", strict = false)]
	public class EndVotingMessage : ClientMessage
	{
		public EndVotingMessage()
		{
		}
	}
}
