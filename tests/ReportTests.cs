/*
 * Drives the report facade's showReport against the shared fake Device Manager and checks what the
 * client sends back: change-title messages and base64 device-data blocks, decoded into screen
 * text. The constructor leaves every test at width 320 with graphics, the report reset and the
 * page ready, and Dispose returns to page-not-ready and empties the fake. State changes go in as
 * XML and are only known to be applied once Sync returns. Show clears the fake before each call
 * and then collects whatever the client sends until it falls quiet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using garvino.dm.deviceapi;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The handheld reports through the facade; the page-ready, capabilities, reset, paging and
    /// language states arrive as incoming XML from the fake Device Manager.
    /// </summary>
    [Collection("DeviceManager")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Shared by every test in the "DeviceManager" collection, so xUnit runs those tests one at
        /// a time and each must leave the fake in the state Dispose sets.
        /// </summary>
        private static readonly FakeDeviceManager dm = FakeDeviceManager.Shared;
        private readonly eIServices svc = eIServices.getInstance();

        public ReportTests()
        {
            Graphics(320, true);
            dm.Send("<reset-dirty-report/>");
            dm.Send("<report-page-ready ready=\"true\"/>");
            // Without this wait a test could call showReport before page-ready is handled, and
            // showReport returns false in that state.
            Sync();
        }

        /// <summary>Back to the start: teacher colours, no graphics, page not ready, report reset.</summary>
        public void Dispose()
        {
            Graphics(320, true);
            dm.Send("<srs-capabilities/>");
            dm.Send("<report-page-ready ready=\"false\" resetDataFirst=\"true\"/>");
            Sync();
            // Cleared after the Sync so replies to these reset messages are not read by the next
            // test.
            dm.Clear();
        }

        /// <summary>
        /// Data builds seven students and five bars: the 320 rows check up to Name6 and Ca4, while
        /// the 480 rows check Name7 and Ca5.
        /// </summary>
        [Theory]
        [InlineData(0, 320, "RESPONSES PER STUDENT", "Name1|Name6|62%")]
        [InlineData(0, 480, "RESPONSES PER STUDENT", "Name7|TOTAL CORRECT = 62%")]
        [InlineData(1, 320, "ANSWER DISTRIBUTION", "Ca1|Ca4|40% |TOTAL RESPONSES = 7/30")]
        [InlineData(1, 480, "ANSWER DISTRIBUTION", "Ca5|TOTAL RESPONSES = 7/30")]
        [InlineData(2, 320, "SESSION RESULTS", "Name1|Name6|6/9|71%")]
        [InlineData(3, 320, "SESSION SUMMARY", "11  |14  |54%|71%")]
        [InlineData(3, 480, "SESSION SUMMARY", "15  |TOTAL CORRECT = 71%")]
        [InlineData(4, 320, "RESPONSE GRID", "S1   R1|S7   R7")]
        [InlineData(5, 320, "QUESTION STATUS", "QUESTION 3/10|TOTAL RESPONSES = 7|TIME REMAINING = 0:45")]
        public void ShowReportSendsTitleAndScreen(int type, int width, string title, string texts)
        {
            Graphics(width, true);
            string shownTitle;
            // The index into values() follows the enum's declaration order, so the numbers in the
            // rows depend on that order.
            string screen = Show(MobiReportType.values()[type], out shownTitle);
            Assert.Equal(title, shownTitle);
            // Each fragment is looked up in the whole joined text, so their order is not checked.
            foreach (string text in texts.Split('|'))
                Assert.Contains(text, screen);
        }

        /// <summary>The first screen's opening command sets the columns its lines are drawn in later.</summary>
        [Theory]
        [InlineData(1, 320, 5, 26)]
        [InlineData(3, 480, 4, 30)]
        public void FirstScreenSetsTheColumnsOfItsLines(int type, int width, int at, int columns)
        {
            Graphics(width, true);
            string title;
            // The string is indexed as text and the char is compared as an int. For example, type
            // 1 at width 320 must have the character with code 26 at offset 5.
            Assert.Equal(columns, Show(MobiReportType.values()[type], out title)[at]);
        }

        [Fact]
        public void FailedShowLeavesPagingAndShowingWorking()
        {
            string title;
            MobiReportType type = MobiReportType.STUDENT_RESPONSE_REPORT;
            Show(type, out title);
            MobiReportData broken = Data();
            broken.setStudentResponsesPerQuestion(null);
            // Null student responses must make showReport throw.
            Assert.ThrowsAny<Exception>(() => svc.showReport(broken, type));
            Page("next");
            // A hang after the failure fails the test after 5 seconds instead of blocking it. Show
            // also asserts that showReport returns true again.
            Assert.True(Task.Run(() => Show(type, out title)).Wait(5000));
        }

        [Fact]
        public void PackingKeepsAFullFirstLineWithoutAnEmptyBlock()
        {
            var report = (MobiReport)new MobiReportGenerator().createSessionSummaryReport(Data());
            var lines = new java.util.ArrayList();
            lines.add(Enumerable.Repeat((byte)'A', 32).ToArray());
            lines.add(new byte[] { 1, 2 });
            // A 32-byte line already fills a block, since Show allows at most 32 bytes. It must
            // come back as the first block, with the 2-byte line in a second one, giving exactly
            // two blocks.
            java.util.List blocks = report.optimizeLineData(lines);
            Assert.Equal(2, blocks.size());
            Assert.Equal(lines.get(0), blocks.get(0));
        }

        [Fact]
        public void PagesMoveByOnePageAndStopAtTheEnds()
        {
            string title;
            MobiReportType type = MobiReportType.STUDENT_RESPONSE_REPORT;
            Show(type, out title);
            // Page is synced, so the following Show sees page two, which starts at Name7.
            Page("next");
            string screen = Show(type, out title);
            Assert.Contains("Name7", screen);
            Assert.DoesNotContain("Name1", screen);
            Page("next", "previous");
            Assert.Contains("Name1", Show(type, out title));
            // From page one, previous stays on page one and next then moves to page two, so Name7
            // is shown again.
            Page("previous", "next");
            Assert.Contains("Name7", Show(type, out title));
        }

        [Fact]
        public void ResetBeforeShowRebuildsTheReportWithItsTitle()
        {
            string title;
            MobiReportType type = MobiReportType.QUESTION_BAR_GRAPH_REPORT;
            Show(type, out title);
            // A second show of the same report sends no change-title.
            Show(type, out title);
            Assert.Null(title);
            // After a reset the next show rebuilds the report and sends its title again.
            dm.Send("<reset-dirty-report/>");
            Sync();
            Assert.Contains("Ca1", Show(type, out title));
            Assert.Equal("ANSWER DISTRIBUTION", title);
        }

        [Fact]
        public void LanguageChangeSetsTheLocaleAndKeepsTheTitles()
        {
            dm.Send("<mobi-language-change language=\"fr\" country=\"FR\"/>");
            // Polls until the French locale is set. The next Sync sends en-US again.
            Until(() => MobiManager.locale.getLanguage() == "fr" && MobiManager.locale.getCountry() == "FR");
            string title;
            Show(MobiReportType.RESPONSE_GRID_REPORT, out title);
            Assert.Equal("RESPONSE GRID", title);
        }

        [Fact]
        public void ShowReportBeforePageReadyOnlyAnnouncesWithGraphics()
        {
            dm.Send("<report-page-ready ready=\"false\"/>");
            Graphics(320, false);
            // Drops replies to the setup messages so that only the two showReport calls are
            // counted.
            dm.Clear();
            Assert.False(svc.showReport(Data(), MobiReportType.STUDENT_RESPONSE_REPORT));
            Graphics(320, true);
            Assert.False(svc.showReport(Data(), MobiReportType.STUDENT_RESPONSE_REPORT));
            List<string> names = Received().Select(e => e.Name.LocalName).ToList();
            // Across both calls exactly one report-available is sent and no screen data, and each
            // call returns false.
            Assert.Equal(1, names.Count(n => n == "report-available"));
            Assert.DoesNotContain("device-data", names);
        }

        private static MobiReportData Data()
        {
            MobiReportData d = new MobiReportData();
            java.util.ArrayList responses = new java.util.ArrayList(), bars = new java.util.ArrayList();
            java.util.ArrayList students = new java.util.ArrayList(), questions = new java.util.ArrayList();
            for (int i = 1; i <= 7; i++)
            {
                responses.add(new StudentResponse("S" + i, "Name" + i, "R" + i, i % 2 == 0));
                students.add(new StudentSessionData("S" + i, "Name" + i, i, 9, i * 100.0 / 9));
                // Bars and questions stop after i = 5, while responses and session rows go on to
                // seven.
                if (i > 5)
                    continue;
                bars.add(new MCBarGraphData("Ca" + i, i, i * 10, i == 1));
                QuestionData q = new QuestionData();
                // Question numbers run from 11 to 15 and percentages from 51 to 55, which the
                // summary rows expect as "11" to "15".
                q.setQuestionNumber(10 + i);
                q.setPercentCorrect(50 + i);
                questions.add(q);
            }
            d.setStudentResponsesPerQuestion(responses);
            d.setMCBarGraphData(bars);
            d.setStudentSessionData(students);
            d.setSessionQuestionsData(questions);
            d.setCurrentQuestionPercentCorrect(62);
            d.setSessionPercentCorrect(71);
            d.setSessionStudentNumber(30);
            d.setCurrentQuestionTotalResponses(7);
            // With index 2 and 10 questions, the status report shows "QUESTION 3/10".
            d.setCurrentQuestionIndex(2);
            d.setSessionTotalNumberOfQuestions(10);
            d.setQuestionTimeRemaining("0:45");
            return d;
        }

        /// <summary>Shows the report; gives the title sent (or null) and the screen text of the
        /// device-data blocks, each checked to hold at most 32 bytes.</summary>
        private string Show(MobiReportType type, out string title)
        {
            dm.Clear();
            // Relies on the page being ready from the constructor.
            Assert.True(svc.showReport(Data(), type));
            title = null;
            StringBuilder screen = new StringBuilder();
            foreach (XElement e in Received())
            {
                if (e.Name.LocalName == "change-title")
                {
                    // The title must arrive before any screen data.
                    Assert.Equal(0, screen.Length);
                    title = (string)e.Attribute("title");
                }
                else if (e.Name.LocalName == "device-data")
                {
                    byte[] block = Convert.FromBase64String((string)e.Attribute("data"));
                    Assert.True(block.Length <= 32);
                    // ISO-8859-1 maps each byte to one char, so character offsets in the result
                    // equal byte offsets in the blocks.
                    screen.Append(Encoding.GetEncoding("ISO-8859-1").GetString(block));
                }
            }
            return screen.ToString();
        }

        /// <summary>Everything received until the client has been quiet for 300 ms.</summary>
        private static List<XElement> Received()
        {
            List<XElement> got = new List<XElement>();
            string xml;
            // WaitFor returns null after 300 ms without a message. Each message is parsed as a
            // single element, so one that is not well-formed XML throws.
            while ((xml = dm.WaitFor("<", 300)) != null)
                got.Add(XElement.Parse(xml));
            return got;
        }

        private static void Page(params string[] directions)
        {
            foreach (string direction in directions)
                dm.Send("<" + direction + "-mobi-page/>");
            Sync();
        }

        private static void Graphics(int width, bool available)
        {
            // The uf attribute takes lowercase "true" or "false", and the height is always 240.
            dm.Send("<srs-capabilities><GraphicsCapabilities uf=\"" + (available ? "true" : "false")
                + "\"><deviceClientArea width=\"" + width + "\" height=\"240\"/></GraphicsCapabilities></srs-capabilities>");
            Sync();
        }

        /// <summary>Incoming messages are handled in order, and each language change makes a new
        /// Locale: once it shows, the messages sent before it have taken effect.</summary>
        private static void Sync()
        {
            java.util.Locale before = MobiManager.locale;
            dm.Send("<mobi-language-change language=\"en\" country=\"US\"/>");
            // Checks references rather than values, because en-US is sent every time and comparing
            // values would find no change.
            Until(() => !ReferenceEquals(MobiManager.locale, before));
        }

        private static void Until(Func<bool> condition)
        {
            // Polls up to 500 times at 10 ms, about 5 seconds in all. The final assert checks
            // again, so a condition that turns true on the last sleep still passes.
            for (int i = 0; i < 500 && !condition(); i++)
                Thread.Sleep(10);
            Assert.True(condition());
        }
    }
}
