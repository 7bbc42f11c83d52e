/*
 * There are two ways in. The parameterless constructor serves the XML framework. The internal copy
 * constructor copies each value of an IQuestion, keeps the QuestionType and AnswerFormat objects
 * for the getters and their names for the XML, and wraps each choice in a new QuestionChoice. The
 * getters return the fields and the live lists themselves.
 */
using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// A question as it goes to the Device Manager: a copy of the caller's IQuestion. The values
	/// are optional attributes; type and answerFormat carry the names of the constants and
	/// correctAnswers the answers joined by commas. Each choice is copied into a QuestionChoice
	/// element. DmXmlStrategy creates it for IQuestion elements.
	/// </summary>
	[Root(name = "question", strict = false)]
	public class Question : IQuestion
	{
		[Attribute(required = false)]
		private int id;

		[Attribute(required = false)]
		private string stem;

		[Attribute(required = false)]
		private string type;

		[Attribute(required = false)]
		private string answerFormat;

		[Attribute(required = false)]
		private string correctAnswers;

		[Attribute(required = false)]
		private int customKeypadMask;

		[Attribute(required = false)]
		private bool allCorrect;

		[Attribute(required = false)]
		private bool temporary;

		[Attribute(required = false)]
		private int numberOfChances;

		[ElementList(entry = "choice", type = typeof(IQuestionChoice), required = false)]
		private java.util.List choices = new java.util.ArrayList();

		/// <summary>
		/// These fields carry no XML attributes, so after a read through the parameterless
		/// constructor they stay null and correctList stays empty. Only the string attributes are
		/// filled.
		/// </summary>
		private QuestionType questionType;
		private AnswerFormat format;
		private java.util.List correctList = new java.util.ArrayList();

		public Question()
		{
		}

		internal Question(IQuestion q)
		{
			id = q.getId();
			stem = q.getStem();
			questionType = q.getType();
			// A null type gives a null attribute value instead of a NullReferenceException from
			// ToString.
			type = questionType == null ? null : questionType.ToString();
			format = q.getAnswerFormat();
			answerFormat = format == null ? null : format.ToString();
			customKeypadMask = q.getCustomKeypadMask();
			allCorrect = q.requiresAllCorrect();
			temporary = q.isTemporary();
			numberOfChances = q.getNumberOfChances();
			if (q.getCorrectAnswers() != null)
			{
				for (java.util.Iterator it = q.getCorrectAnswers().iterator(); it.hasNext();)
				{
					object answer = it.next();
					correctList.add(answer);
					// The first answer starts from null, so the string has no leading comma. For
					// example, answers A then C give "A" and then "A,C".
					correctAnswers = (correctAnswers == null ? "" : correctAnswers + ",") + answer;
				}
			}
			if (q.getChoices() != null)
			{
				for (java.util.Iterator it = q.getChoices().iterator(); it.hasNext();)
				{
					// Each item must be an IQuestionChoice, otherwise the cast throws
					// InvalidCastException.
					choices.add(new QuestionChoice((IQuestionChoice)it.next()));
				}
			}
		}

		public virtual int getId()
		{
			return id;
		}

		public virtual string getStem()
		{
			return stem;
		}

		public virtual QuestionType getType()
		{
			return questionType;
		}

		public virtual AnswerFormat getAnswerFormat()
		{
			return format;
		}

		public virtual java.util.List getCorrectAnswers()
		{
			return correctList;
		}

		public virtual int getCustomKeypadMask()
		{
			return customKeypadMask;
		}

		public virtual bool requiresAllCorrect()
		{
			return allCorrect;
		}

		public virtual bool isTemporary()
		{
			return temporary;
		}

		public virtual int getNumberOfChances()
		{
			return numberOfChances;
		}

		public virtual java.util.List getChoices()
		{
			return choices;
		}
	}
}
