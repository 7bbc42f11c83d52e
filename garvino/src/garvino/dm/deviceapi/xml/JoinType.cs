namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// Kind of a keypad's connection (see Join); only UNKNOWN is named by the code.
	/// Java-enum-like: one shared instance per value, compared by reference. ToString gives the
	/// name.
	/// </summary>
	public sealed class JoinType
	{
		public static readonly JoinType UNKNOWN = new JoinType("UNKNOWN");

		private readonly string name;

		private JoinType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
