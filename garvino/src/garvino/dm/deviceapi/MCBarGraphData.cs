namespace garvino.dm.deviceapi
{
	/// <summary>
	/// One bar of the answer distribution: the answer label, how many chose it, their share of the
	/// responses (0 to 100) and whether it is the correct answer.
	/// </summary>
	public class MCBarGraphData : java.lang.Object
	{
		private string category;
		private int numResponsesInCategory;
		private double percentResponsesInCategory;
		private bool correct;

		public MCBarGraphData(string category, int numResponsesInCategory, double percentResponsesInCategory, bool correct)
		{
			this.category = category;
			this.numResponsesInCategory = numResponsesInCategory;
			this.percentResponsesInCategory = percentResponsesInCategory;
			this.correct = correct;
		}

		public virtual string getCategory()
		{
			return category;
		}

		public virtual int getNumResponsesInCategory()
		{
			return numResponsesInCategory;
		}

		public virtual double getPercentResponsesInCategory()
		{
			return percentResponsesInCategory;
		}

		public virtual bool isCorrect()
		{
			return correct;
		}
	}
}
