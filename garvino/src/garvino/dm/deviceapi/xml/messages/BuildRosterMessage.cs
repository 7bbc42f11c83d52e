using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// One batch of the students of a class. clear is true on the first batch, so the Device
	/// Manager drops the roster it had before.
	/// </summary>
	[Root(name = "build-roster", strict = false)]
	public class BuildRosterMessage : ClientMessage
	{
		[Attribute]
		private bool clear;

		[Element]
		private Roster roster;

		public BuildRosterMessage(java.util.Collection responders, RosterType type, bool clear)
		{
			this.roster = new Roster(type, responders);
			this.clear = clear;
		}
	}
}
