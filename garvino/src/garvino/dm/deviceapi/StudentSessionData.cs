/*
 * Immutable per-student score: the id, the name, the number of questions answered right, the total
 * number of questions and a percentage, all fixed in the constructor.
 */
namespace garvino.dm.deviceapi
{
	/// <summary>
	/// One student's score over the session so far.
	/// </summary>
	public class StudentSessionData : java.lang.Object
	{
		private string id;
		private string name;
		private int numQuestionsAnsweredCorrect;
		private int numQuestionsTotal;
		private double studentPercentCorrect;

		/// <summary>
		/// The percentage runs from 0 to 100.
		/// </summary>
		public StudentSessionData(string id, string name, int numQuestionsAnsweredCorrect, int numQuestionsTotal, double studentPercentCorrect)
		{
			this.id = id;
			this.name = name;
			this.numQuestionsAnsweredCorrect = numQuestionsAnsweredCorrect;
			this.numQuestionsTotal = numQuestionsTotal;
			// Stored as given and not worked out from the two counts. For example, 3 of 4 shows as
			// 75 only if the caller passes 75.
			this.studentPercentCorrect = studentPercentCorrect;
		}

		public virtual string getId()
		{
			return id;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual int getNumQuestionsAnsweredCorrect()
		{
			return numQuestionsAnsweredCorrect;
		}

		public virtual int getNumQuestionsTotal()
		{
			return numQuestionsTotal;
		}

		public virtual double getStudentPercentCorrect()
		{
			return studentPercentCorrect;
		}
	}
}
