/*
 * A numeric question type. After the base question loading, it reads its digit limits and
 * negative-number flag from attributes of the question element.
 */
using System.Xml;

namespace quaraRel.Testing.QuestionTypes
{
    public class Numeric : Question
    {
        public Numeric(XmlElement xmlData) : base(xmlData)
        {
        }

        protected override void LoadData(XmlElement xeQuestion)
        {
            base.LoadData(xeQuestion);
            // Each attribute must be present and well-formed, because Parse throws otherwise and
            // loading the question fails.
            DigitsBeforeDecimal = int.Parse(xeQuestion.GetAttribute("DigitsBeforeDecimal"));
            DigitsAfterDecimal = int.Parse(xeQuestion.GetAttribute("DigitsAfterDecimal"));
            AllowNegative = bool.Parse(xeQuestion.GetAttribute("AllowNegative"));
        }

        public int DigitsBeforeDecimal { get; set; }
        public int DigitsAfterDecimal { get; set; }
        public bool AllowNegative { get; set; }
    }
}
