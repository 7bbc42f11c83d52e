using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// State reported for one keypad.
	/// </summary>
	[SourceFile("IKeypadData.java")]
	public interface IKeypadData
	{
		/// <summary>
		/// Battery level and version are held as shorts.
		/// </summary>
		short getBatteryLevel();

		void setBatteryLevel(short s);
		short getKeyPadVersion();

		void setKeyPadVersion(short s);
		string getClickerId();

		void setClickerId(string str);
		garvino.dm.deviceapi.xml.KeypadType getKeypadType();

		void setKeypadType(garvino.dm.deviceapi.xml.KeypadType kt);
		string getStudentId();

		void setStudentId(string str);

		/// <summary>
		/// The numeric pad ID is separate from the string clicker ID.
		/// </summary>
		int getPadID();

		void setPadID(int i);
	}
}
