using System.Xml;
using garvino.dm.deviceapi.xml;

namespace quaraRel.Testing
{
    /// <summary>
    /// The base of every question type, built from its Question element; also the question as
    /// handed to the device API. A question is unsupported unless a subclass says otherwise.
    /// </summary>
    public class Question : IQuestion
    {
        protected Question(XmlElement xmlData)
        {
            LoadData(xmlData);
        }

        protected virtual void LoadData(XmlElement xeQuestion)
        {
            // Kept as text: it is only the key of the entry's Responses and of the posted answer.
            QuestionId = xeQuestion.GetAttribute("Id");
        }

        public string QuestionId { get; set; }

        public virtual int getNumberOfChoices() { return 0; }

        public virtual java.util.List getChoices() { return new java.util.ArrayList(); }

        public virtual AnswerFormat getAnswerFormat() { return AnswerFormat.UNSUPPORTED; }

        /// <summary>
        /// Only multiple choice has a question type of its own.
        /// </summary>
        public virtual QuestionType getType() { return null; }

        /// <summary>
        /// The test file carries no answer key.
        /// </summary>
        public java.util.List getCorrectAnswers() { return new java.util.ArrayList(); }

        public int getCustomKeypadMask() { return 0; }

        public string getStem() { return "Question " + QuestionId; }

        /// <summary>
        /// The numeric value of QuestionId, or 0 when it is not a number.
        /// </summary>
        public int getId()
        {
            int id;
            int.TryParse(QuestionId, out id);
            return id;
        }

        public bool requiresAllCorrect() { return false; }

        public bool isTemporary() { return false; }

        public int getNumberOfChances() { return 1; }
    }
}
