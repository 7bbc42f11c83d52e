using org.simpleframework.xml;
using garvino.dm.deviceapi.xml.messages;

namespace garvino.dm.deviceapi.xml.SrsListenerMessages
{
	/// <summary>
	/// From the Device Manager: a keypad joined, described by the Join element inside, e.g.
	/// &lt;keypad-join&gt;&lt;join channel="127" id="K-01" padID="3"/&gt;&lt;/keypad-join&gt;.
	/// </summary>
	[Root(name = "keypad-join", strict = false)]
	public class JoinMessage : ClientMessage
	{
		[Element]
		private Join join;

		public JoinMessage()
		{
		}

		public virtual Join getJoin()
		{
			return join;
		}
	}
}
