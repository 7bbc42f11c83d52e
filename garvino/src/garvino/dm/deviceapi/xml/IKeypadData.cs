/*
 * Declares a read-write record for one keypad: battery level and version as shorts, clicker and
 * student ids as strings, the keypad type and an integer pad id.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IKeypadData.java")]
	public interface IKeypadData
	{
		short getBatteryLevel();

		void setBatteryLevel(short batteryLevel);
		short getKeyPadVersion();

		void setKeyPadVersion(short keyPadVersion);
		string getClickerId();

		void setClickerId(string clickerId);
		garvino.dm.deviceapi.xml.KeypadType getKeypadType();

		void setKeypadType(garvino.dm.deviceapi.xml.KeypadType kt);
		string getStudentId();

		void setStudentId(string studentId);

		int getPadID();

		void setPadID(int padID);
	}
}
