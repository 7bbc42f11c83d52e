namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// How an assessment is delivered to the handhelds.
	/// Java-enum-like: one shared instance per value, compared by reference. ToString gives the
	/// name, which is what the XML carries.
	/// </summary>
	public sealed class DeliveryMode
	{
		public static readonly DeliveryMode SMA = new DeliveryMode("SMA");

		private readonly string name;

		private DeliveryMode(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
