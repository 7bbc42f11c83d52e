namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// Kind of a question.
	/// Java-enum-like: one shared instance per value, compared by reference. ToString gives the
	/// name, which is what the XML carries.
	/// </summary>
	public sealed class QuestionType
	{
		public static readonly QuestionType MULTIPLE_CHOICE = new QuestionType("MULTIPLE_CHOICE");

		private readonly string name;

		private QuestionType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
