using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Starts a class: the roster (a copy) and the session configuration.
	/// </summary>
	[Root(name = "start-class-with-session-config", strict = false)]
	public class StartClassWithSessionConfigMessage : ClientMessage
	{
		[Element]
		private Roster roster;

		[Element]
		private SessionConfiguration sessionConfiguration;

		public StartClassWithSessionConfigMessage(IRoster roster, SessionConfiguration sessionConfiguration)
		{
			this.roster = new Roster(roster);
			this.sessionConfiguration = sessionConfiguration;
		}
	}
}
