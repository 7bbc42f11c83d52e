/*
 * Carries no fields, so its XML is the bare pause-voting root element.
 */
using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Pauses voting.
	/// </summary>
	[Root(name = "pause-voting", strict = false)]
	public class PauseVotingMessage : ClientMessage
	{
		public PauseVotingMessage()
		{
		}
	}
}
