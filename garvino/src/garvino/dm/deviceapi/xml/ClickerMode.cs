namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// How a keypad joined (auto or manual); only UNKNOWN is named by the code.
	/// Java-enum-like: one shared instance per value, compared by reference. ToString gives the
	/// name.
	/// </summary>
	public sealed class ClickerMode
	{
		public static readonly ClickerMode UNKNOWN = new ClickerMode("UNKNOWN");

		private readonly string name;

		private ClickerMode(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
