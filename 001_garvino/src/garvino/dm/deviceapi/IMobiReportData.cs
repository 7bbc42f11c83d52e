using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Data a report is built from. Percent values come in two forms: a double and a ready-made
	/// string.
	/// </summary>
	[SourceFile("IMobiReportData.java")]
	public interface IMobiReportData
	{
		/// <summary>
		/// The lists are untyped, so callers must cast each entry themselves.
		/// </summary>
		java.util.List getStudentResponsesPerQuestion();

		int getSessionStudentNumber();

		void setSessionStudentNumber(int i);
		java.util.List getMCBarGraphData();

		void setMCBarGraphData(java.util.List l);

		void setStudentResponsesPerQuestion(java.util.List l);

		java.util.List getStudentSessionData();

		void setStudentSessionData(java.util.List l);

		java.util.List getSessionQuestionsData();

		void setSessionQuestionsData(java.util.List l);

		double getSessionPercentCorrect();

		string getSessionPercentCorrectStr();

		void setSessionPercentCorrect(double d);

		double getCurrentQuestionPercentCorrect();

		string getCurrentQuestionPercentCorrectStr();

		void setCurrentQuestionPercentCorrect(double d);

		int getCurrentQuestionTotalResponses();

		void setCurrentQuestionTotalResponses(int i);

		/// <summary>
		/// This index, together with the total count below, gives the position within the session.
		/// </summary>
		int getCurrentQuestionIndex();

		void setCurrentQuestionIndex(int i);

		int getSessionTotalNumberOfQuestions();

		void setSessionTotalNumberOfQuestions(int i);

		/// <summary>
		/// Held as text, not as a number.
		/// </summary>
		string getQuestionTimeRemaining();

		void setQuestionTimeRemaining(string str);
	}
}
