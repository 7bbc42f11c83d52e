namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// A keypad's connection to the base (see Join).
	/// </summary>
	public interface IJoin
	{
		int getChannel();

		void setChannel(int channel);

		string getId();

		void setId(string id);

		JoinType getType();

		void setType(JoinType jt);

		ClickerMode getClickerMode();

		void setClickerMode(ClickerMode cm);
	}
}
