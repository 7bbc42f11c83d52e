/*
 * Mutable tally for one question with a get/set pair per value. The percentage is stored exactly
 * as setPercentCorrect receives it and is never worked out from the two counts, so a caller that
 * changes the counts must also set the percentage.
 */
namespace garvino.dm.deviceapi
{
	/// <summary>
	/// One question of the session: its number and how many answered it right and wrong.
	/// </summary>
	public class QuestionData : java.lang.Object, IQuestionData
	{
		private int questionNumber;
		private int numCorrect;
		private int numIncorrect;
		private double percentCorrect;

		public virtual int getQuestionNumber()
		{
			return questionNumber;
		}

		public virtual void setQuestionNumber(int questionNumber)
		{
			this.questionNumber = questionNumber;
		}

		public virtual int getNumCorrect()
		{
			return numCorrect;
		}

		public virtual void setNumCorrect(int numCorrect)
		{
			this.numCorrect = numCorrect;
		}

		public virtual int getNumIncorrect()
		{
			return numIncorrect;
		}

		public virtual void setNumIncorrect(int numIncorrect)
		{
			this.numIncorrect = numIncorrect;
		}

		public virtual double getPercentCorrect()
		{
			return percentCorrect;
		}

		/// <summary>
		/// Formats the stored percentage through MobiReportData.getPercentString, so the text
		/// reflects the last value given to setPercentCorrect.
		/// </summary>
		public virtual string getPercentCorrectStr()
		{
			return MobiReportData.getPercentString(percentCorrect);
		}

		public virtual void setPercentCorrect(double percentCorrect)
		{
			this.percentCorrect = percentCorrect;
		}
	}
}
