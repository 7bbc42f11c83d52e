using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Sets the time left on the current question, in seconds.
	/// </summary>
	[Root(name = "set-question-time-remaining", strict = false)]
	public class SetQuestionTimeRemainingMessage : ClientMessage
	{
		[Attribute]
		private double timeRemaining;

		public SetQuestionTimeRemainingMessage()
		{
		}

		public virtual void setTimeRemaining(double timeRemaining)
		{
			this.timeRemaining = timeRemaining;
		}
	}
}
