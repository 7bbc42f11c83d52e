using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Starts a class: the roster (a copy) and the vClicker session configuration.
	/// </summary>
	[Root(name = "start-class-with-v-clicker-config", strict = false)]
	public class StartClassWithVClickerConfigMessage : ClientMessage
	{
		[Element]
		private Roster roster;

		[Element]
		private VClickerSessionConfiguration vClickerSessionConfiguration;

		public StartClassWithVClickerConfigMessage(IRoster roster, VClickerSessionConfiguration vClickerSessionConfiguration)
		{
			this.roster = new Roster(roster);
			this.vClickerSessionConfiguration = vClickerSessionConfiguration;
		}
	}
}
