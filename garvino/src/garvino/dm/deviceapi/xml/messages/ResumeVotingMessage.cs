/*
 * Serializes as a bare resume-voting element: the class has no annotated fields, so getXML writes
 * only the root tag.
 */
using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Resumes paused voting.
	/// </summary>
	[Root(name = "resume-voting", strict = false)]
	public class ResumeVotingMessage : ClientMessage
	{
		public ResumeVotingMessage()
		{
		}
	}
}
