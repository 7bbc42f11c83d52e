using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Starts homework mode with the given number of questions.
	/// </summary>
	[Root(name = "start-homework", strict = false)]
	public class StartHomeworkMessage : ClientMessage
	{
		[Attribute]
		private int numQuestions;

		public StartHomeworkMessage()
		{
		}

		public virtual void setNumQuestions(int numQuestions)
		{
			this.numQuestions = numQuestions;
		}
	}
}
