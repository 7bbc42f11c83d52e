using System.Xml;

namespace quaraRel.Testing
{
    /// <summary>
    /// One choice of a list question; only its position in QuestionItems matters.
    /// </summary>
    public class QuestionItem
    {
        public QuestionItem(XmlElement xeItem)
        {
            XmlElement = xeItem;
        }

        public XmlElement XmlElement { get; set; }
    }
}
