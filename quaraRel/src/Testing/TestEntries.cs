/*
 * A list of TestEntry objects that can write a response document and look up an entry by pad id.
 */
using System.Collections.Generic;
using System.Xml;

namespace quaraRel.Testing
{
    public class TestEntries : List<TestEntry>
    {
        internal XmlDocument ToResponseXml(Test test)
        {
            var doc = new XmlDocument();
            // Each call starts a fresh Test root tagged with the test's Id, and each entry fills
            // its own TestEntry child after that child is appended.
            doc.LoadXml("<Test />");
            doc.DocumentElement.SetAttribute("Id", test.TestId.ToString());
            foreach (var te in this)
            {
                var xeTestEntry = doc.CreateElement("TestEntry");
                doc.DocumentElement.AppendChild(xeTestEntry);
                te.ToResponseXml(xeTestEntry);
            }
            return doc;
        }

        /// <summary>
        /// A linear scan that returns the first match, or null when no entry has that pad id.
        /// </summary>
        public TestEntry FindByPadId(int padId)
        {
            foreach (TestEntry te in this)
            {
                if (te.PadId == padId)
                    return te;
            }
            return null;
        }
    }
}
