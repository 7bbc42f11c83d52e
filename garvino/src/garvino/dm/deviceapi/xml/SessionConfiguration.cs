/*
 * Snapshots the caller's ISessionConfiguration into six optional attributes for Simple XML to
 * write, since its only constructor needs the source.
 */
using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// A copy of the caller's ISessionConfiguration, taken when the class starts, written as
	/// optional attributes.
	/// </summary>
	public class SessionConfiguration
	{
		[Attribute(required = false)]
		private string classId;

		[Attribute(required = false)]
		private string broadcastName;

		[Attribute(required = false)]
		private bool closedSession;

		[Attribute(required = false)]
		private bool selfPacedMode;

		[Attribute(required = false)]
		private bool pingRequest;

		[Attribute(required = false)]
		private bool enableResponderJoinsAbsentFromRoster;

		/// <summary>
		/// Reads each getter of c once; a null c throws at the first read.
		/// </summary>
		public SessionConfiguration(ISessionConfiguration c)
		{
			classId = c.getClassId();
			broadcastName = c.getBroadcastName();
			closedSession = c.getClosedSession();
			selfPacedMode = c.getSelfPacedMode();
			pingRequest = c.isPingRequest();
			enableResponderJoinsAbsentFromRoster = c.isEnableResponderJoinsAbsentFromRoster();
		}
	}
}
