using org.simpleframework.xml;
using garvino.dm.deviceapi.xml.messages;

namespace garvino.dm.deviceapi.xml.SrsListenerMessages
{
	/// <summary>
	/// From the Device Manager: one keypad's answer, e.g. &lt;response padID="3" vote="B"/&gt;.
	/// padID and vote are required.
	/// </summary>
	[Root(name = "response", strict = false)]
	public class ResponseMessage : ClientMessage, IResponse
	{
		[Attribute]
		private int padID;

		[Attribute]
		private string vote;

		[Attribute(required = false)]
		private string clickerId;

		public ResponseMessage()
		{
		}

		public virtual int getPadID()
		{
			return padID;
		}

		public virtual string getVote()
		{
			return vote;
		}

		public virtual string getClickerId()
		{
			return clickerId;
		}
	}
}
