namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// Outcome of a subscription, sent as its number in the type attribute of confirm-subscription.
	/// Java-enum-like: one shared instance per value. ToString gives the name.
	/// </summary>
	public sealed class ConfirmType
	{
		public static readonly ConfirmType SUBSCRIBED = new ConfirmType("SUBSCRIBED", 1);

		private readonly string name;
		private readonly int typeID;

		private ConfirmType(string name, int typeID)
		{
			this.name = name;
			this.typeID = typeID;
		}

		public int getTypeID()
		{
			return typeID;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
