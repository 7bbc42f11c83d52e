namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// One keypad response: which pad answered and what it answered.
	/// </summary>
	public interface IResponse
	{
		int getPadID();

		/// <summary>
		/// The answer as typed on the keypad, e.g. "B".
		/// </summary>
		string getVote();

		string getClickerId();
	}
}
