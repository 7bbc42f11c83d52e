namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// Model of a keypad. Java-enum-like, but the code names none of its values, so there are no
	/// instances yet and a keypad's type stays null (it is not carried in the XML).
	/// </summary>
	public sealed class KeypadType
	{
		private KeypadType()
		{
		}
	}
}
