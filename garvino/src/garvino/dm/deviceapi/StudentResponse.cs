/*
 * Immutable record of one student's answer: the id, the name, the answer text and whether it was
 * right. All four are set in the constructor and only read afterwards.
 */
namespace garvino.dm.deviceapi
{
	/// <summary>
	/// One student's answer to the current question.
	/// </summary>
	public class StudentResponse : java.lang.Object
	{
		private string id;
		private string name;
		private string response;
		private bool correct;

		public StudentResponse(string id, string name, string response, bool correct)
		{
			this.id = id;
			this.name = name;
			this.response = response;
			this.correct = correct;
		}

		public virtual string getId()
		{
			return id;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual string getResponse()
		{
			return response;
		}

		public virtual bool isCorrect()
		{
			return correct;
		}
	}
}
