/*
 * Checks the XML message classes directly, without a socket. Outgoing roster and test messages are
 * built from caller data and their elements counted. Incoming messages are read through a Simple
 * XML Persister with DmXmlStrategy, and their getters are compared with the input attributes.
 * Student and Quiz derive every value from an id, so each expected string can be predicted.
 */
using System.Text.RegularExpressions;
using garvino.dm.deviceapi.xml;
using garvino.dm.deviceapi.xml.messages;
using garvino.dm.deviceapi.xml.SrsListenerMessages;
using Xunit;

namespace Tests
{
    public class MessageTests
    {
        // Caller-side data without XML annotations, like quaraRel's TestEntry and Question.
        private sealed class Student : IResponder
        {
            private readonly int id;
            public Student(int id) { this.id = id; }
            /// <summary>
            /// Names come from the id, so responder 2 is written with lastName="Last2".
            /// </summary>
            public string getFirstName() => "First" + id;
            public string getLastName() => "Last" + id;
            public string getClickerId() => "";
            public string getCornerstoneId() => "";
            public int getId() => id;
        }

        private sealed class Quiz : IQuestion
        {
            private readonly int id, numChoices;
            public Quiz(int id, int numChoices) { this.id = id; this.numChoices = numChoices; }
            public java.util.List getCorrectAnswers() => new java.util.ArrayList();
            public int getCustomKeypadMask() => 0;
            public AnswerFormat getAnswerFormat() => AnswerFormat.ALPHA;
            public QuestionType getType() => QuestionType.MULTIPLE_CHOICE;
            public string getStem() => "Q" + id;
            public int getId() => id;
            public bool requiresAllCorrect() => false;
            public bool isTemporary() => false;
            public int getNumberOfChances() => 1;
            /// <summary>
            /// Builds a fresh list on each call. Orders count from 0 and stems from 1, so Quiz(2,
            /// 4) gives orders 0 to 3, and the last stem is "Q2 choice 4", which the test asserts.
            /// </summary>
            public java.util.List getChoices()
            {
                var list = new java.util.ArrayList();
                for (int i = 0; i < numChoices; i++)
                {
                    var choice = new QuestionChoice();
                    choice.setOrder(i);
                    choice.setStem("Q" + id + " choice " + (i + 1));
                    list.add(choice);
                }
                return list;
            }
        }

        /// <summary>
        /// Regex.Escape makes the text match literally. Callers pass a trailing space, so only
        /// opening tags of that exact element count.
        /// </summary>
        private static int Count(string xml, string text) => Regex.Matches(xml, Regex.Escape(text)).Count;

        /// <summary>
        /// Persister.read takes a Java Class, so the .NET type is converted to one through IKVM's
        /// runtime utility.
        /// </summary>
        private static object Read(System.Type type, string xml) =>
            new org.simpleframework.xml.core.Persister(new DmXmlStrategy())
                .read(ikvm.runtime.Util.getClassFromTypeHandle(type.TypeHandle), xml);

        [Fact]
        public void BuildRosterCarriesEveryResponder()
        {
            var responders = new java.util.ArrayList();
            for (int i = 1; i <= 3; i++) responders.add(new Student(i));

            string xml = new BuildRosterMessage(responders, RosterType.K12, true).getXML();

            Assert.Equal(3, Count(xml, "<responder "));
            for (int i = 1; i <= 3; i++) Assert.Contains("lastName=\"Last" + i + "\"", xml);
            // The roster type is written as its enum name.
            Assert.Contains("type=\"K12\"", xml);
        }

        [Fact]
        public void BuildTestsCarriesEveryQuestionAndChoice()
        {
            var questions = new java.util.ArrayList();
            questions.add(new Quiz(1, 2));
            questions.add(new Quiz(2, 4));

            string xml = new BuildTestsMessage(0, questions, true).getXML();

            Assert.Equal(2, Count(xml, "<question "));
            // Two choices plus four choices give six choice elements.
            Assert.Equal(6, Count(xml, "<choice "));
            Assert.Contains("stem=\"Q2 choice 4\"", xml);
            Assert.Contains("answerFormat=\"ALPHA\"", xml);
        }

        // The README's example lines for the Device Manager stand-in.
        [Fact]
        public void IncomingReadmeLinesParse()
        {
            var response = (ResponseMessage)Read(typeof(ResponseMessage), "<response padID=\"3\" vote=\"B\"/>");
            Assert.Equal(3, response.getPadID());
            Assert.Equal("B", response.getVote());

            // The join element is nested inside keypad-join and is reached through getJoin.
            var join = ((JoinMessage)Read(typeof(JoinMessage),
                "<keypad-join><join channel=\"127\" id=\"K-01\" padID=\"3\"/></keypad-join>")).getJoin();
            Assert.Equal("K-01", join.getId());
            Assert.Equal(3, join.getPadID());

            var version = (DeviceManagerVersionInfoMessage)Read(typeof(DeviceManagerVersionInfoMessage),
                "<device-manager-version-info version=\"6.70\" date=\"2024-05-01\"/>");
            Assert.Equal("6.70", version.getVersion());
            Assert.Equal("2024-05-01", version.getDate());

            var caps = (SrsCapabilitiesMessage)Read(typeof(SrsCapabilitiesMessage),
                "<srs-capabilities><GraphicsCapabilities uf=\"true\"><deviceClientArea width=\"480\"/></GraphicsCapabilities>"
                + "<ReceiverCapabilities><isAvailable_Renamed>true</isAvailable_Renamed></ReceiverCapabilities></srs-capabilities>");
            Assert.True(caps.getGraphicsCapabilities().isAvailable());
            Assert.Equal(480, caps.getGraphicsCapabilities().getDeviceClientArea().getWidth());
            Assert.True(caps.getReceiverCapabilities().isAvailable());

            var ready = (ReportPageReadyMessage)Read(typeof(ReportPageReadyMessage),
                "<report-page-ready ready=\"true\" resetDataFirst=\"true\"/>");
            Assert.True(ready.isReady());
            Assert.True(ready.isResetDataFirst());

            var language = (MobiLanguageChangeMessage)Read(typeof(MobiLanguageChangeMessage),
                "<mobi-language-change language=\"de\" country=\"DE\"/>");
            Assert.Equal("de", language.getLanguage());

            var confirm = (ConfirmSubscriptionMessage)Read(typeof(ConfirmSubscriptionMessage),
                "<confirm-subscription type=\"1\" message=\"Subscription successful\"/>");
            // Type 1 is expected to match ConfirmType.SUBSCRIBED, the same reply the fake sends
            // when it receives a subscribe.
            Assert.Equal(ConfirmType.SUBSCRIBED.getTypeID(), confirm.getConfirmTypeID());

            // Messages without attributes only need to read into an instance of their own type.
            Assert.IsType<BroadcastInfoMessage>(Read(typeof(BroadcastInfoMessage), "<broadcast-info/>"));
            Assert.IsType<ResetDirtyReportMessage>(Read(typeof(ResetDirtyReportMessage), "<reset-dirty-report/>"));
            Assert.IsType<PreviousMobiReportMessage>(Read(typeof(PreviousMobiReportMessage), "<previous-mobi-report/>"));
            Assert.IsType<NextMobiReportMessage>(Read(typeof(NextMobiReportMessage), "<next-mobi-report/>"));
            Assert.IsType<NextMobiPageMessage>(Read(typeof(NextMobiPageMessage), "<next-mobi-page/>"));
            Assert.IsType<PreviousMobiPageMessage>(Read(typeof(PreviousMobiPageMessage), "<previous-mobi-page/>"));
        }
    }
}
