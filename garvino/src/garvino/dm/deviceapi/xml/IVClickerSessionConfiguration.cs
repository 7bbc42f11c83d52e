/*
 * Declares configuration for a session: its tests, self-paced mode, course and teacher names, a
 * unique session name, delivery mode, end time, remote-session permission and server login
 * details. Only the tests and the two display flags, for correct answers and answer distributions,
 * have setters.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IVClickerSessionConfiguration.java")]
	public interface IVClickerSessionConfiguration
	{
		java.util.List getTests();

		void setTests(java.util.List tests);


		bool getSelfPacedMode();


		string getCourseName();

		string getTeacherName();


		string getUniqueSessionName();


		garvino.dm.deviceapi.xml.DeliveryMode getAssessmentDeliveryMode();


		java.util.Calendar getEndTime();


		bool allowRemoteSession();

		string getUsername();


		string getPassword();


		string getServerURL();


		bool showCorrectAnswers();

		void setShowCorrectAnswers(bool showCorrectAnswers);
		bool showAnswerDistributions();


		void setShowAnswerDistributions(bool showAnswerDistributions);
	}
}
