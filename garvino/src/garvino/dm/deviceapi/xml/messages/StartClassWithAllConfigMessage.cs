using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Starts a class: the roster (a copy), the session and the vClicker session configuration.
	/// </summary>
	[Root(name = "start-class-with-all-config", strict = false)]
	public class StartClassWithAllConfigMessage : ClientMessage
	{
		[Element]
		private Roster roster;

		[Element]
		private SessionConfiguration sessionConfiguration;

		[Element]
		private VClickerSessionConfiguration vClickerSessionConfiguration;

		public StartClassWithAllConfigMessage(IRoster roster, SessionConfiguration sessionConfiguration, VClickerSessionConfiguration vClickerSessionConfiguration)
		{
			this.roster = new Roster(roster);
			this.sessionConfiguration = sessionConfiguration;
			this.vClickerSessionConfiguration = vClickerSessionConfiguration;
		}
	}
}
