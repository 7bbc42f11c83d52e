using System.Xml;

namespace quaraRel.Testing.QuestionTypes
{
    /// <summary>
    /// A question answered in words; keypads cannot send it, so it keeps the unsupported default.
    /// </summary>
    public class FreeResponse : Question
    {
        public FreeResponse(XmlElement xmlData) : base(xmlData)
        {
        }
    }
}
