/*
 * Loads a test definition from an XML document into questions and test entries, and exposes it to
 * the device manager API as a roster, a session configuration and a test. Loading builds a typed
 * Question for each supported QuestionType and a TestEntry for each TestEntry element, each linked
 * back to this Test. Most session settings are fixed values and their setters do nothing; only the
 * delivery mode is stored. ToResponseXml hands the entries to TestEntries to build a response
 * document.
 */
using System;
using System.Xml;
using quaraRel.Testing.QuestionTypes;
using garvino.dm.deviceapi.xml;
using log4net;

namespace quaraRel.Testing
{
    public class Test : IRoster, ISessionConfiguration, ITest
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Test));
        /// <summary>
        /// Starts as SMA until setAssessmentDeliveryMode changes it.
        /// </summary>
        private DeliveryMode m_delivermode = DeliveryMode.SMA;

        public Test(XmlDocument xmlDoc)
        {
            LoadTest(xmlDoc);
        }

        /// <summary>
        /// XmlDocument.Load throws on a missing file or malformed XML before any property is set.
        /// </summary>
        public Test(string filename)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(filename);
            LoadTest(xmlDoc);
        }

        /// <summary>
        /// Because both constructors call this virtual method, an override in a subclass runs
        /// before that subclass's constructor body.
        /// </summary>
        protected virtual void LoadTest(XmlDocument xmlDoc)
        {
            XmlDocument = xmlDoc; //save these for later on
            Questions = new Questions();

            // The root element's Id must be an integer or loading throws.
            TestId = int.Parse(xmlDoc.DocumentElement.GetAttribute("Id"));
            Title = xmlDoc.DocumentElement.GetAttribute("Title");

            // Load questions
            XmlNodeList xnlQuestions = xmlDoc.SelectNodes("//Questions/Question");
            // The XPath matches Question elements under any Questions element anywhere in the
            // document, in document order.
            foreach (XmlElement xeQuestion in xnlQuestions)
            {
                string questionType = xeQuestion.GetAttribute("QuestionType");
                // Any other QuestionType, or none at all, is skipped silently, so Questions can
                // hold fewer items than there are Question elements.
                switch (questionType)
                {
                    case "MultipleChoice":
                        Questions.Add(new MultipleChoice(xeQuestion));
                        break;

                    case "MultipleSelection":
                        Questions.Add(new MultipleSelection(xeQuestion));
                        break;

                    case "Numeric":
                        Questions.Add(new Numeric(xeQuestion));
                        break;

                    case "FreeResponse":
                        Questions.Add(new FreeResponse(xeQuestion));
                        break;
                }
            }

            TestEntries = new TestEntries();
            {
                // Load test entries
                XmlNodeList xnlTestEntries = xmlDoc.SelectNodes("//TestEntries/TestEntry");
                foreach (XmlElement xeTestEntry in xnlTestEntries)
                {
                    var testEntry = new TestEntry(xeTestEntry);
                    // Each entry keeps a reference back to this Test.
                    testEntry.Test = this;
                    TestEntries.Add(testEntry);
                }
            }
        }

        public int TestId { get; set; }
        public string Title { get; set; }
        public XmlDocument XmlDocument { get; set; }
        public Questions Questions { get; set; }
        public TestEntries TestEntries { get; set; }

        public XmlDocument ToResponseXml()
        {
            // TestEntries builds a new document on every call.
            return TestEntries.ToResponseXml(this);
        }

#region MVI_2931 - garviNo Device Manager: Implement ISessionConfiguration, ITest

        public bool allowRemoteSession()
        {
            return false;
        }

        public bool isEnableResponderJoinsAbsentFromRoster()
        {
            return false;
        }

        public void setEnableResponderJoinsAbsentFromRoster(bool enableResponderJoinsAbsentFromRoster)
        {
            //no-op at this time
        }

        public DeliveryMode getAssessmentDeliveryMode()
        {
            return m_delivermode;
        }

        public void setAssessmentDeliveryMode(DeliveryMode mode)
        {
            m_delivermode = mode;
        }

        public string getBroadcastName()
        {
            return "DormeVik:aware";
        }

        public string getClassId()
        {
            return "Test";
        }

        public bool getClosedSession()
        {
            // We don't need closed sessions as a lesson will never be older than an hour
            return false;
        }

        /// <summary>
        /// The end time is computed on each call as the current time plus 60 minutes, so repeated
        /// calls return later times.
        /// </summary>
        public java.util.Calendar getEndTime()
        {
            var curtime = new java.util.GregorianCalendar();
            curtime.add(java.util.Calendar.MINUTE, 60);
            return curtime;
        }

        public string getPassword()
        {
            return String.Empty;
        }

        /// <summary>
        /// Self-paced mode is always reported as on, because setSelfPacedMode ignores its argument.
        /// </summary>
        public bool getSelfPacedMode()
        {
            return true;
        }

        public string getServerURL()
        {
            return String.Empty;
        }

        public string getTeacherName()
        {
            return "Teacher";
        }

        /// <summary>
        /// The title serves as both the unique session name and getName, so two tests with the same
        /// title share a session name.
        /// </summary>
        public string getUniqueSessionName()
        {
            return Title;
        }

        public string getUsername()
        {
            return String.Empty;
        }

        public bool isPingRequest()
        {
            return false;
        }

        public void setBroadcastName(String broadcastName)
        {
            //no op
        }

        public void setClassId(String classId)
        {
            // no op
        }

        public void setClosedSession(bool closedSession)
        {
            // no op
        }

        public void setPingRequest(bool pingRequest)
        {
            // no op
        }

        public void setSelfPacedMode(bool selfPacedMode)
        {
            // no op
        }

        public void setShowAnswerDistributions(bool showAnswerDistributions)
        {
            //no op
        }

        public void setShowCorrectAnswers(bool showCorrectAnswers)
        {
            //no op
        }

        public bool showAnswerDistributions()
        {
            return false;
        }

        public bool showCorrectAnswers()
        {
            return false;
        }

        /// <summary>
        /// Copies the entries into a new Java ArrayList, passing each TestEntry itself as a
        /// responder.
        /// </summary>
        public java.util.Collection getResponders()
        {
            var responders = new java.util.ArrayList();
            foreach (TestEntry testEntry in TestEntries) responders.add(testEntry);
            return responders;
        }

        public RosterType getType()
        {
            return RosterType.K12;
        }

        public string getName()
        {
            return Title;
        }

        /// <summary>
        /// Builds a new Java list in the same order as Questions, holding the same Question
        /// objects.
        /// </summary>
        public java.util.List getQuestions()
        {
            Log.DebugFormat("Number of questions: {0}", Questions.Count);
            var questions = new java.util.ArrayList();
            for (int i = 0; i < Questions.Count; i++)
            {
                Question q = Questions[i];
                questions.add(q);
            }
            return questions;
        }
#endregion
    }
}
