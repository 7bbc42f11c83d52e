/*
 * Holds the figures and lists that the reports read when they build their screens. The application
 * fills it through the setters and hands it over, and each report reads it back through the
 * getters. The two percentages are stored raw and turned into display text only when asked for,
 * through getPercentString. The setters keep the caller's list objects as given, so any later
 * change the caller makes to a list shows up in the next report built from this data.
 */
namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The data the application hands to showReport. The student-response and bar-graph lists are
	/// java.util.ArrayList, because the reports cast them so.
	/// </summary>
	public class MobiReportData : java.lang.Object, IMobiReportData
	{
		/// <summary>
		/// Every list starts empty, so a report built on fresh data finds no items rather than
		/// null; only passing null to a setter makes a getter return null.
		/// </summary>
		private java.util.ArrayList studentResponsesPerQuestion = new java.util.ArrayList();
		private java.util.ArrayList mcBarGraphData = new java.util.ArrayList();
		private java.util.List studentSessionData = new java.util.ArrayList();
		private java.util.List sessionQuestionsData = new java.util.ArrayList();
		private int sessionStudentNumber;
		private double sessionPercentCorrect;
		private double currentQuestionPercentCorrect;
		private int currentQuestionTotalResponses;
		private int currentQuestionIndex;
		private int sessionTotalNumberOfQuestions;
		/// <summary>
		/// Starts as an empty string, so a report written before any time is set prints blank text
		/// instead of failing on null.
		/// </summary>
		private string questionTimeRemaining = "";

		/// <summary>
		/// Display form of a percentage, rounded half-even like the reports do: 62.5 gives "62%".
		/// </summary>
		internal static string getPercentString(double d)
		{
			// The double is rounded to whole units half-even: 63.5 gives "64%", 0.5 gives "0%" and
			// 99.6 gives "100%". A NaN or infinite value makes the BigDecimal constructor throw
			// NumberFormatException.
			return new java.math.BigDecimal(d).setScale(0, java.math.BigDecimal.ROUND_HALF_EVEN).intValue() + "%";
		}

		public virtual java.util.List getStudentResponsesPerQuestion()
		{
			return studentResponsesPerQuestion;
		}

		/// <summary>
		/// Items are StudentResponse; the list must be a java.util.ArrayList.
		/// </summary>
		public virtual void setStudentResponsesPerQuestion(java.util.List studentResponsesPerQuestion)
		{
			// The cast runs before the assignment, so any other List type throws
			// InvalidCastException and the previous list stays in place.
			this.studentResponsesPerQuestion = (java.util.ArrayList) studentResponsesPerQuestion;
		}

		public virtual java.util.List getMCBarGraphData()
		{
			return mcBarGraphData;
		}

		/// <summary>
		/// Items are MCBarGraphData; the list must be a java.util.ArrayList.
		/// </summary>
		public virtual void setMCBarGraphData(java.util.List mcBarGraphData)
		{
			// Same cast rule as the student responses: a list that is not a java.util.ArrayList
			// throws, and the old bar data is kept.
			this.mcBarGraphData = (java.util.ArrayList) mcBarGraphData;
		}

		public virtual java.util.List getStudentSessionData()
		{
			return studentSessionData;
		}

		/// <summary>
		/// Items are StudentSessionData.
		/// </summary>
		public virtual void setStudentSessionData(java.util.List studentSessionData)
		{
			// Stored as given with no cast, so any List implementation is accepted here.
			this.studentSessionData = studentSessionData;
		}

		public virtual java.util.List getSessionQuestionsData()
		{
			return sessionQuestionsData;
		}

		/// <summary>
		/// Items are IQuestionData.
		/// </summary>
		public virtual void setSessionQuestionsData(java.util.List sessionQuestionsData)
		{
			this.sessionQuestionsData = sessionQuestionsData;
		}

		public virtual int getSessionStudentNumber()
		{
			return sessionStudentNumber;
		}

		public virtual void setSessionStudentNumber(int sessionStudentNumber)
		{
			this.sessionStudentNumber = sessionStudentNumber;
		}

		public virtual double getSessionPercentCorrect()
		{
			return sessionPercentCorrect;
		}

		public virtual string getSessionPercentCorrectStr()
		{
			return getPercentString(sessionPercentCorrect);
		}

		public virtual void setSessionPercentCorrect(double sessionPercentCorrect)
		{
			this.sessionPercentCorrect = sessionPercentCorrect;
		}

		public virtual double getCurrentQuestionPercentCorrect()
		{
			return currentQuestionPercentCorrect;
		}

		public virtual string getCurrentQuestionPercentCorrectStr()
		{
			return getPercentString(currentQuestionPercentCorrect);
		}

		public virtual void setCurrentQuestionPercentCorrect(double currentQuestionPercentCorrect)
		{
			this.currentQuestionPercentCorrect = currentQuestionPercentCorrect;
		}

		public virtual int getCurrentQuestionTotalResponses()
		{
			return currentQuestionTotalResponses;
		}

		public virtual void setCurrentQuestionTotalResponses(int currentQuestionTotalResponses)
		{
			this.currentQuestionTotalResponses = currentQuestionTotalResponses;
		}

		/// <summary>
		/// Zero-based: the first question of the session is 0.
		/// </summary>
		public virtual int getCurrentQuestionIndex()
		{
			return currentQuestionIndex;
		}

		public virtual void setCurrentQuestionIndex(int currentQuestionIndex)
		{
			this.currentQuestionIndex = currentQuestionIndex;
		}

		public virtual int getSessionTotalNumberOfQuestions()
		{
			return sessionTotalNumberOfQuestions;
		}

		public virtual void setSessionTotalNumberOfQuestions(int sessionTotalNumberOfQuestions)
		{
			this.sessionTotalNumberOfQuestions = sessionTotalNumberOfQuestions;
		}

		/// <summary>
		/// Display text, e.g. "0:45".
		/// </summary>
		public virtual string getQuestionTimeRemaining()
		{
			return questionTimeRemaining;
		}

		public virtual void setQuestionTimeRemaining(string questionTimeRemaining)
		{
			this.questionTimeRemaining = questionTimeRemaining;
		}
	}
}
