using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// Session settings sent to devices.
	/// </summary>
	[SourceFile("ISessionConfiguration.java")]
	public interface ISessionConfiguration
	{
		void setClosedSession(bool b);

		bool getClosedSession();


		void setClassId(string str);

		string getClassId();


		void setSelfPacedMode(bool b);

		bool getSelfPacedMode();


		void setBroadcastName(string str);

		string getBroadcastName();


		void setPingRequest(bool b);

		bool isPingRequest();


		/// <summary>
		/// Controls whether responders not on the roster may join.
		/// </summary>
		void setEnableResponderJoinsAbsentFromRoster(bool b);

		bool isEnableResponderJoinsAbsentFromRoster();
	}
}
