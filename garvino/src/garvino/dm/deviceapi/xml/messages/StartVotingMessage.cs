using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Starts voting, either on the tests whose questions went out in BuildTests messages
	/// (useBuiltTests true, empty test list) or on one question, copied into a Question element.
	/// </summary>
	[Root(name = "start-voting", strict = false)]
	public class StartVotingMessage : ClientMessage
	{
		[Attribute(required = false)]
		private bool useBuiltTests;

		[ElementList(required = false)]
		private java.util.List tests;

		[Element(required = false)]
		private Question question;

		public StartVotingMessage(java.util.List tests, bool useBuiltTests)
		{
			this.tests = tests;
			this.useBuiltTests = useBuiltTests;
		}

		public StartVotingMessage(IQuestion question)
		{
			this.question = new Question(question);
		}
	}
}
