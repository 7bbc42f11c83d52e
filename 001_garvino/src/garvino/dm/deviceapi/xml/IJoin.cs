namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// A keypad's connection to the base (see Join).
	/// </summary>
	public interface IJoin
	{
		int getChannel();

		void setChannel(int i);

		string getId();

		void setId(string str);

		JoinType getType();

		void setType(JoinType jt);

		ClickerMode getClickerMode();

		void setClickerMode(ClickerMode cm);
	}
}
