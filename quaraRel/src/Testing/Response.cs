using System.Xml;

namespace quaraRel.Testing
{
    /// <summary>
    /// A student's answer to one question, as stored by TestEntry.SetAnswer.
    /// </summary>
    public class Response
    {
        public string QuestionId { get; set; }

        public string Value { get; set; }

        public ResponseState State { get; set; }

        /// <summary>
        /// Fills the Response element that TestEntry.ToResponseXml has attached to the document.
        /// </summary>
        internal void ToResponseXml(XmlElement xeResponse)
        {
            xeResponse.SetAttribute("QuestionId", QuestionId);
            xeResponse.SetAttribute("Value", Value);
        }
    }
}
