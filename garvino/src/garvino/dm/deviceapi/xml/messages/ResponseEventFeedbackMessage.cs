using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// The application's feedback on one keypad response, sent back to the keypad.
	/// </summary>
	[Root(name = "response-event-feedback", strict = false)]
	public class ResponseEventFeedbackMessage : ClientMessage
	{
		[Element]
		private ResponseEventFeedback feedback;

		public ResponseEventFeedbackMessage(ResponseEventFeedback feedback)
		{
			this.feedback = feedback;
		}
	}
}
