/*
 * Declares read-write report data for a session. It holds four lists: student responses per
 * question, bar graph data, student session data and per-question data. It also holds counts for
 * the session and the current question, two percentages and the remaining question time as text.
 * The lists are raw java.util.List, so the interface does not fix their element types.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("IMobiReportData.java")]
	public interface IMobiReportData
	{
		java.util.List getStudentResponsesPerQuestion();

		int getSessionStudentNumber();

		void setSessionStudentNumber(int sessionStudentNumber);
		java.util.List getMCBarGraphData();

		void setMCBarGraphData(java.util.List mcBarGraphData);

		void setStudentResponsesPerQuestion(java.util.List studentResponsesPerQuestion);

		java.util.List getStudentSessionData();

		void setStudentSessionData(java.util.List studentSessionData);

		java.util.List getSessionQuestionsData();

		void setSessionQuestionsData(java.util.List sessionQuestionsData);

		double getSessionPercentCorrect();

		/// <summary>
		/// String form of the session percentage; there is no string setter, only
		/// setSessionPercentCorrect taking a double.
		/// </summary>
		string getSessionPercentCorrectStr();

		void setSessionPercentCorrect(double sessionPercentCorrect);

		double getCurrentQuestionPercentCorrect();

		/// <summary>
		/// Like the session figure, the current-question percentage is read as a double or a string
		/// but set only as a double.
		/// </summary>
		string getCurrentQuestionPercentCorrectStr();

		void setCurrentQuestionPercentCorrect(double currentQuestionPercentCorrect);

		int getCurrentQuestionTotalResponses();

		void setCurrentQuestionTotalResponses(int currentQuestionTotalResponses);

		int getCurrentQuestionIndex();

		void setCurrentQuestionIndex(int currentQuestionIndex);

		int getSessionTotalNumberOfQuestions();

		void setSessionTotalNumberOfQuestions(int sessionTotalNumberOfQuestions);

		string getQuestionTimeRemaining();

		void setQuestionTimeRemaining(string questionTimeRemaining);
	}
}
