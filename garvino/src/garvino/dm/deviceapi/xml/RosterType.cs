namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// Kind of a roster.
	/// Java-enum-like: one shared instance per value, compared by reference. ToString gives the
	/// name, which is what the XML carries.
	/// </summary>
	public sealed class RosterType
	{
		public static readonly RosterType K12 = new RosterType("K12");

		private readonly string name;

		private RosterType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
