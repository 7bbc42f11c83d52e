/*
 * Declares read-write session settings: a closed-session flag, class id, self-paced mode,
 * broadcast name, a ping-request flag, and whether responders absent from the roster may join.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("ISessionConfiguration.java")]
	public interface ISessionConfiguration
	{
		void setClosedSession(bool closedSession);

		bool getClosedSession();


		void setClassId(string classId);

		string getClassId();


		void setSelfPacedMode(bool selfPacedMode);

		bool getSelfPacedMode();


		void setBroadcastName(string broadcastName);

		string getBroadcastName();


		void setPingRequest(bool pingRequest);

		bool isPingRequest();


		void setEnableResponderJoinsAbsentFromRoster(bool enableResponderJoinsAbsentFromRoster);

		bool isEnableResponderJoinsAbsentFromRoster();
	}
}
