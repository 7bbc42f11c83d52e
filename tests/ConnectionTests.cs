/*
 * Drives the device library through eIServices against the shared FakeDeviceManager over a real
 * loopback socket. Each test reads what the fake received with Next or WaitFor, or pushes messages
 * into the library with Send, then checks what came back or what reached a registered listener.
 * Clear is called first wherever a test needs messages in order, because earlier tests and
 * connection setup leave messages in the fake's queue. The nested Session, TestDouble and listener
 * classes implement the library's interfaces with only what the assertions need.
 */
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using garvino.dm.deviceapi;
using garvino.dm.deviceapi.xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library's connection, dispatch and facade, through eIServices against the loopback
    /// Device Manager.
    /// </summary>
    [Collection("DeviceManager")]
    public class ConnectionTests
    {
        private readonly FakeDeviceManager dm = FakeDeviceManager.Shared;

        [Fact]
        public void WithoutDeviceManagerGetInstanceThrowsAndBatchesGiveUp()
        {
            // Taken while the fake is still up, so this instance already exists after the stop and
            // its calls can be tested with no Device Manager listening.
            eIServices eis = eIServices.getInstance();
            dm.Stop();
            try
            {
                // Waits up to five seconds for the client to notice the closed socket; the
                // SpinUntil result is ignored, and the assertion on the next line is the real
                // check.
                SpinWait.SpinUntil(() => !DeviceManagerClient.getInstance().isConnected(), 5000);
                Assert.ThrowsAny<java.lang.Exception>(() => eIServices.getInstance());

                // 401 responders and 41 questions are one more than the batch sizes of 400 and 40
                // that LargeRosterAndTestsGoOutInBatches expects, so each call must try to send
                // more than one batch.
                var session = new Session();
                for (int i = 0; i < 401; i++) session.responders.add(new Responder());
                var test = new TestDouble();
                for (int i = 0; i < 41; i++) test.questions.add(new Question());
                var tests = new java.util.ArrayList();
                tests.add(test);
                // The non-short-circuit | runs startVoting even when startClass fails. Running
                // both on a task with a ten-second wait turns a hang into a failed assertion
                // instead of a stuck test run.
                Task<bool> started = Task.Run(() => eis.startClass(session, session) | eis.startVoting(tests));
                Assert.True(started.Wait(10000));
                Assert.False(started.Result);
            }
            finally
            {
                // Restarting in finally publishes a new port, so later tests find a Device Manager
                // even when an assertion above failed.
                dm.Start();
            }
            Assert.NotNull(eIServices.getInstance());
        }

        [Fact]
        public void LargeRosterAndTestsGoOutInBatches()
        {
            eIServices eis = eIServices.getInstance();
            var session = new Session();
            for (int i = 0; i < 401; i++) session.responders.add(new Responder());
            // Drops messages left by earlier tests, so the first Next below sees the first roster
            // batch.
            dm.Clear();
            Assert.True(eis.startClass(session, session));
            // The pattern needs whitespace, / or > after the name, so only responder elements
            // count and no longer tag name that starts with it does. The 401 responders are
            // expected as a batch of 400 followed by a batch of 1.
            Assert.Equal(400, Count(Next("<build-roster"), "<responder[\\s/>]"));
            Assert.Equal(1, Count(Next("<build-roster"), "<responder[\\s/>]"));
            Next("<start-class-with-session-config");

            var test = new TestDouble();
            for (int i = 0; i < 41; i++) test.questions.add(new Question());
            var tests = new java.util.ArrayList();
            tests.add(test);
            Assert.True(eis.startVoting(tests));
            Assert.Equal(40, Count(Next("<build-tests"), "<question[\\s/>]"));
            Assert.Equal(1, Count(Next("<build-tests"), "<question[\\s/>]"));
            Next("<start-voting");
        }

        [Fact]
        public void ResponseReachesListenerAndFeedbackGoesBack()
        {
            eIServices eis = eIServices.getInstance();
            var listener = new SrsListener();
            eis.addSrsListener(listener);
            try
            {
                dm.Clear();
                // Pad 7 votes B. SrsListener copies both values into its feedback, which the
                // library is expected to send back to the Device Manager.
                dm.Send("<response padID=\"7\" vote=\"B\"/>");
                string feedback = dm.WaitFor("<response-event-feedback");
                Assert.NotNull(feedback);
                Assert.Contains("vote=\"B\"", feedback);
                // The leading space means only an attribute named exactly id matches, not one
                // whose name merely ends in id.
                Assert.Contains(" id=\"7\"", feedback);
            }
            finally
            {
                // Removed in finally, so responses sent by later tests don't reach this listener.
                eis.removeSrsListener(listener);
            }
        }

        [Fact]
        public void VersionComesFromDeviceManager()
        {
            Assert.Equal(dm.Version, eIServices.getInstance().requestDeviceManagerVersion().getVersion());
        }

        [Fact]
        public void NavigationMessageReachesListener()
        {
            ReportEvent e = Navigate(false, "<next-mobi-report/>");
            Assert.NotNull(e);
            Assert.True(e.isNextReport());
        }

        [Fact]
        public void HandlerFailureDoesNotStopLaterMessages()
        {
            // The listener throws on the first message. The test passes only if the second message
            // is still dispatched and taken.
            ReportEvent e = Navigate(true, "<previous-mobi-report/>", "<next-mobi-report/>");
            Assert.NotNull(e);
            Assert.True(e.isNextReport());
        }

        /// <summary>Sends the messages and returns the first event the listener takes.</summary>
        private ReportEvent Navigate(bool throwFirst, params string[] messages)
        {
            eIServices eis = eIServices.getInstance();
            var listener = new NavigationListener { throwFirst = throwFirst };
            eis.addReportNavigationListener(listener);
            try
            {
                foreach (string m in messages) dm.Send(m);
                ReportEvent e;
                // Waits up to five seconds for the listener to queue an event; on timeout it
                // returns null, which fails the caller's NotNull.
                return listener.events.TryTake(out e, 5000) ? e : null;
            }
            finally
            {
                eis.removeReportNavigationListener(listener);
            }
        }

        /// <summary>The next message the Device Manager received; it must have the given root.</summary>
        private string Next(string root)
        {
            // Every message contains <, so this takes the next message of any kind, and the
            // StartsWith check makes message order part of the assertion.
            string xml = dm.WaitFor("<");
            Assert.NotNull(xml);
            Assert.StartsWith(root, xml);
            return xml;
        }

        private static int Count(string xml, string pattern)
        {
            return Regex.Matches(xml, pattern).Count;
        }

        private class SrsListener : ISrsListener
        {
            public ResponseEventFeedback clickerResponse(ResponseEvent re)
            {
                var feedback = new ResponseEventFeedback();
                feedback.setId(re.getResponse().getPadID());
                feedback.setVote(re.getResponse().getVote());
                return feedback;
            }

            public void clickerJoin(JoinEvent je) { }

            public void broadcastInfo(BroadcastInfoEvent bie) { }
        }

        private class NavigationListener : IReportNavigationListener
        {
            public readonly BlockingCollection<ReportEvent> events = new BlockingCollection<ReportEvent>();
            public bool throwFirst;

            private void Take(ReportEvent re)
            {
                // Only the first call throws, because the flag is cleared before the throw; every
                // later event is queued.
                if (throwFirst)
                {
                    throwFirst = false;
                    throw new java.lang.IllegalArgumentException("listener failure");
                }
                events.Add(re);
            }

            public void previousReport(ReportEvent re) { Take(re); }
            public void nextReport(ReportEvent re) { Take(re); }
            public void previousPage(ReportEvent re) { Take(re); }
            public void nextPage(ReportEvent re) { Take(re); }
            public void resetData(ReportEvent re) { Take(re); }
        }

        private class TestDouble : ITest
        {
            public readonly java.util.ArrayList questions = new java.util.ArrayList();
            public string getName() { return "t"; }
            public java.util.List getQuestions() { return questions; }
        }

        /// <summary>
        /// Implements both the roster and the session configuration, so startClass can take the
        /// same object for both arguments; its setters ignore their input and its getters return
        /// fixed values.
        /// </summary>
        private class Session : IRoster, ISessionConfiguration
        {
            public readonly java.util.ArrayList responders = new java.util.ArrayList();
            public java.util.Collection getResponders() { return responders; }
            public RosterType getType() { return RosterType.K12; }
            public void setClosedSession(bool closedSession) { }
            public bool getClosedSession() { return false; }
            public void setClassId(string classId) { }
            public string getClassId() { return "c"; }
            public void setSelfPacedMode(bool selfPacedMode) { }
            public bool getSelfPacedMode() { return false; }
            public void setBroadcastName(string broadcastName) { }
            public string getBroadcastName() { return "b"; }
            public void setPingRequest(bool pingRequest) { }
            public bool isPingRequest() { return false; }
            public void setEnableResponderJoinsAbsentFromRoster(bool enableResponderJoinsAbsentFromRoster) { }
            public bool isEnableResponderJoinsAbsentFromRoster() { return false; }
        }
    }
}
