using System.Xml;
using garvino.dm.deviceapi.xml;

namespace quaraRel.Testing.QuestionTypes
{
    public class MultipleChoice : ListQuestion
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        public MultipleChoice(XmlElement xmlData) :
            base(xmlData)
        {
        }
        
        /// <summary>
        /// Gets the answer format required for the question type
        /// </summary>
        public override AnswerFormat getAnswerFormat()
        {
			// Answers are given as letters, so a question with more than six items, e.g. seven, is
			// reported as unsupported rather than as letters.
			if (Items.Count > 6) return AnswerFormat.UNSUPPORTED;

            return AnswerFormat.ALPHA;
        }

        /// <summary>
        /// The type of this question
        /// </summary>
        public override QuestionType getType()
        {
            return QuestionType.MULTIPLE_CHOICE;
        }
    }
}
