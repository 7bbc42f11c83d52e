/*
 * A list question built from XML, handing the element to ListQuestion unchanged.
 */
using System.Xml;

namespace quaraRel.Testing.QuestionTypes
{
    public class MultipleSelection : ListQuestion
    {
        public MultipleSelection(XmlElement xmlData)
            : base(xmlData)
        {

        }
    }
}
