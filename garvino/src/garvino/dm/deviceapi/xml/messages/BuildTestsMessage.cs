using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// One batch of the questions of the test at testIndex, each copied into a Question with its
	/// choices. clear is true on a test's first batch.
	/// </summary>
	[Root(name = "build-tests", strict = false)]
	public class BuildTestsMessage : ClientMessage
	{
		[Attribute]
		private int testIndex;

		[Attribute]
		private bool clear;

		[ElementList(entry = "question", type = typeof(IQuestion))]
		private java.util.List questions = new java.util.ArrayList();

		public BuildTestsMessage(int testIndex, java.util.List questions, bool clear)
		{
			this.testIndex = testIndex;
			this.clear = clear;
			for (java.util.Iterator it = questions.iterator(); it.hasNext();)
			{
				this.questions.add(new Question((IQuestion)it.next()));
			}
		}
	}
}
