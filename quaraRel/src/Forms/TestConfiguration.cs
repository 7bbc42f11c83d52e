/*
 * Loads a test file into the shared Settings and gives each entry a pad number, counting from 1.
 * It then checks the Device Manager, starts class and voting through Settings.eIServices, and
 * registers the window as the listener for keypad events. Keypad answers arrive on the library's
 * thread and are handed to the window's thread. There they are stored on the entry with the
 * matching pad and shown in the list and the log. Posting sends Settings.Test through
 * WebServiceProxy after a login check. The buttons enforce the order: Check and Post are enabled
 * by a successful load, Start by a check that finds the Device Manager running, and Open and Start
 * are disabled once voting has started.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using garvino.dm.deviceapi;
using log4net;
using quaraRel.Testing;
using quaraRel.Utility;

namespace quaraRel.Forms
{
    /// <summary>
    /// The main window, used in this order: open a test (pads 1..N are handed out in list order),
    /// check the Device Manager, start the session, watch the keypad answers come in, post them.
    /// Every outcome is written to the log box at the bottom.
    /// </summary>
    public class TestConfiguration : Form, ISrsListener
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(TestConfiguration));

        /// <summary>
        /// Each row carries its TestEntry in Tag, and FindItem, ShowProgress, ShowDetails and
        /// MoveSelected all read the entry back from there.
        /// </summary>
        private readonly ListView lvEntries = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly RichTextBox rtbDetails = new RichTextBox { Dock = DockStyle.Right, Width = 300, ReadOnly = true };
        private readonly TextBox txtLog = new TextBox { Dock = DockStyle.Bottom, Height = 130, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private readonly Button btnOpen, btnCheck, btnStart, btnPost;
        /// <summary>
        /// Set to true only when addSrsListener succeeds. It prevents a second registration on a
        /// later Start and tells OnFormClosed to unregister.
        /// </summary>
        private bool listening;

        /// <summary>
        /// The school web service; its defaults point at localhost.
        /// </summary>
        internal WebServiceProxy WebServiceProxy { get; set; }

        public TestConfiguration()
        {
            Text = "quaraRel";
            Width = 900;
            Height = 560;
            WebServiceProxy = new WebServiceProxy();
            foreach (string column in new[] { "Pad", "Student - Status", "Question", "State", "Complete", "Done" })
                lvEntries.Columns.Add(column, column == "Student - Status" ? 200 : 70);
            lvEntries.SelectedIndexChanged += (s, e) => ShowDetails();

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            btnOpen = AddButton(buttons, "Open test...", (s, e) => OpenTest());
            btnCheck = AddButton(buttons, "Check Device Manager", (s, e) => CheckDeviceManager());
            btnStart = AddButton(buttons, "Start session", (s, e) => StartSession());
            AddButton(buttons, "Prev", (s, e) => MoveSelected(false));
            AddButton(buttons, "Next", (s, e) => MoveSelected(true));
            btnPost = AddButton(buttons, "Post responses", (s, e) => PostResponses());
            // These stay disabled until LoadTest succeeds (Check, Post) or CheckDeviceManager
            // finds the Device Manager running (Start).
            btnCheck.Enabled = btnStart.Enabled = btnPost.Enabled = false;

            // The Fill control goes first so that the docked ones take their room before it.
            Controls.Add(lvEntries);
            Controls.Add(rtbDetails);
            Controls.Add(txtLog);
            Controls.Add(buttons);
        }

        private static Button AddButton(FlowLayoutPanel panel, string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            panel.Controls.Add(button);
            return button;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A path already in Settings is loaded without asking. Otherwise the file dialog
            // opens, and cancelling it leaves every button but Open disabled.
            if (!String.IsNullOrEmpty(Settings.TestFilePath))
                LoadTest(Settings.TestFilePath);
            else
                OpenTest();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (listening)
                Settings.eIServices.removeSrsListener(this);
            base.OnFormClosed(e);
        }

        private void ShowOutcome(string message)
        {
            Log.Info(message);
            txtLog.AppendText(message + Environment.NewLine);
        }

        private void OpenTest()
        {
            using (var dialog = new OpenFileDialog { Filter = "Test files (*.xml)|*.xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadTest(dialog.FileName);
            }
        }

        internal void LoadTest(string path)
        {
            // The test and its rows are built inside the try and committed only afterwards. A file
            // that throws or has no question therefore leaves the previous test, list and Settings
            // unchanged.
            Test test;
            ListViewItem[] items;
            try
            {
                test = new Test(path);
                if (test.Questions.Count == 0)
                {
                    ShowOutcome("Refused " + path + ": the test has no question.");
                    return;
                }
                // The roster sends getId() = PadId, so every entry needs its own pad before the start.
                int padId = 1;
                // Pads follow TestEntries order: with three entries the rows read pads 1, 2 and 3,
                // so row n gets pad n.
                foreach (TestEntry te in test.TestEntries)
                    te.PadId = padId++;
                // Each row is created with six empty subitems so that ShowProgress can write
                // columns 0 to 5 by index.
                items = test.TestEntries.Select(te => new ListViewItem(new[] { "", "", "", "", "", "" }) { Tag = te }).ToArray();
                foreach (ListViewItem item in items)
                    ShowProgress(item);
            }
            catch (Exception ex)
            {
                Log.Error("Loading " + path, ex);
                ShowOutcome("Could not load " + path + ": " + ex.Message);
                return;
            }
            lvEntries.Items.Clear();
            lvEntries.Items.AddRange(items);
            Settings.TestFilePath = path;
            Settings.Test = test;
            Text = "quaraRel - " + test.Title;
            btnCheck.Enabled = btnPost.Enabled = true;
            ShowOutcome(String.Format("Loaded \"{0}\": {1} questions, {2} entries; hand out pad n to row n.",
                test.Title, test.Questions.Count, test.TestEntries.Count));
        }

        internal void CheckDeviceManager()
        {
            var verifier = new garviNoDeviceManagerVerifier();
            ShowOutcome(verifier.CheckIfInstalled() ? "Device Manager is installed." : "Device Manager is not installed (no registry entry).");
            // A version check that throws counts as not OK and is only logged as a warning. The
            // version result does not affect whether Start is enabled.
            bool versionOk = false;
            try
            {
                versionOk = verifier.CheckVersion();
            }
            catch (Exception ex)
            {
                Log.Warn("Checking the version", ex);
            }
            // The verifier may leave its registry key open or null, hence the null-conditional
            // close.
            verifier.DeviceManagerRegistryKey?.Close();
            ShowOutcome(versionOk ? "Device Manager version is at least " + garviNoDeviceManagerVerifier.MINIMUM_VERSION + "."
                : "Device Manager version is unknown or below " + garviNoDeviceManagerVerifier.MINIMUM_VERSION + ".");
            bool running = verifier.CheckIfRunning();
            ShowOutcome(running ? "Device Manager is running; connected." : "Device Manager is not running.");
            // Start needs both a running Device Manager and no started session. After voting
            // starts btnOpen is disabled, so a later check keeps Start disabled.
            btnStart.Enabled = running && btnOpen.Enabled;
        }

        internal void StartSession()
        {
            Test test = Settings.Test;
            eIServices services = Settings.eIServices;
            bool started = false;
            try
            {
                if (!listening)
                {
                    // If registration fails, listening stays false and the next Start tries again.
                    listening = services.addSrsListener(this);
                    ShowOutcome("Listening for keypad answers: " + (listening ? "yes" : "failed"));
                }
                // A failed startClass is only logged; startVoting is still attempted.
                ShowOutcome("Start class: " + (services.startClass(test, test) ? "sent" : "failed"));
                // startVoting takes a Java list, so the single test is wrapped in one.
                var tests = new java.util.ArrayList();
                tests.add(test);
                started = services.startVoting(tests);
                ShowOutcome("Start voting: " + (started ? "sent" : "failed"));
            }
            catch (Exception ex)
            {
                Log.Error("Starting the session", ex);
                ShowOutcome("Starting the session failed: " + ex.Message);
            }
            // The roster is out, so the pads and the test must stay as they are.
            btnOpen.Enabled = btnStart.Enabled = !started;
        }

        /// <summary>
        /// Runs on the library's dispatcher thread, which holds its listener lock meanwhile: hand
        /// the answer to the window's thread without waiting. No feedback: the test has no key.
        /// </summary>
        public garvino.dm.deviceapi.xml.ResponseEventFeedback clickerResponse(ResponseEvent re)
        {
            // An event without a response is ignored and gets no feedback.
            garvino.dm.deviceapi.xml.IResponse response = re.getResponse();
            if (response == null)
                return null;
            // Pad and vote are copied into locals here, so the queued delegate carries only these
            // two values.
            int padId = response.getPadID();
            string vote = response.getVote();
            // BeginInvoke queues the call and returns at once, so the dispatcher thread never
            // waits for the window's thread.
            BeginInvoke((MethodInvoker)(() => ReceiveAnswer(padId, vote)));
            return null;
        }

        public void clickerJoin(JoinEvent je)
        {
            Log.Info("Keypad joined");
        }

        public void broadcastInfo(BroadcastInfoEvent bie)
        {
            Log.Info("Broadcast info received");
        }

        private void ReceiveAnswer(int padId, string vote)
        {
            // A vote from a pad that no entry holds is logged and otherwise dropped.
            TestEntry te = Settings.Test.TestEntries.FindByPadId(padId);
            if (te == null)
            {
                ShowOutcome(String.Format("Pad {0} answered {1}, but no entry has that pad.", padId, vote));
                return;
            }
            // The question number is read before MoveNext so that the log names the question
            // actually answered. For example, pad 2 answering question 3 is logged as question 3
            // even though the entry moves on to 4.
            int questionNum = te.CurrentQuestionNum;
            // A refused answer leaves the entry on the same question.
            bool stored = te.SetAnswer(vote);
            if (stored)
                te.MoveNext();
            ShowOutcome(String.Format("Pad {0} ({1}), question {2}: {3} {4}.", padId, te.StudentDisplayName, questionNum, vote,
                stored ? "stored" : "refused"));
            ShowProgress(FindItem(te));
        }

        private ListViewItem FindItem(TestEntry te)
        {
            // First throws when no row holds the entry. Every entry of the loaded test gets a row
            // in LoadTest.
            return lvEntries.Items.Cast<ListViewItem>().First(item => item.Tag == te);
        }

        private void ShowProgress(ListViewItem item)
        {
            var te = (TestEntry)item.Tag;
            int percentage = te.GetPercentageComplete();
            item.SubItems[0].Text = te.PadId.ToString();
            item.SubItems[1].Text = te.Status;
            item.SubItems[2].Text = te.CurrentQuestionNum + " of " + te.NumOfQuestions;
            // A state of 1 shows "answered", 0 shows "open", and any other value shows "not by
            // pad".
            item.SubItems[3].Text = te.GetState() == 1 ? "answered" : te.GetState() == 0 ? "open" : "not by pad";
            item.SubItems[4].Text = percentage + "%";
            // One character per question, for example true, false, true gives "#.#".
            item.SubItems[5].Text = String.Concat(te.ToStatusBarData().Select(done => done ? "#" : "."));
            // The detail pane is redrawn only when the updated row is the selected one.
            if (item.Selected)
                ShowDetails();
        }

        private void ShowDetails()
        {
            // With no selection the pane keeps whatever it showed last.
            if (lvEntries.SelectedItems.Count > 0)
                rtbDetails.Rtf = ((TestEntry)lvEntries.SelectedItems[0].Tag).ToRtfString();
        }

        private void MoveSelected(bool next)
        {
            if (lvEntries.SelectedItems.Count == 0)
                return;
            var te = (TestEntry)lvEntries.SelectedItems[0].Tag;
            // Prev and Next move only the selected entry's current question, which is the question
            // the pad's next vote will be stored against.
            if (next)
                te.MoveNext();
            else
                te.MovePrev();
            ShowProgress(lvEntries.SelectedItems[0]);
        }

        internal void PostResponses()
        {
            WebServiceProxy proxy = WebServiceProxy;
            try
            {
                // A rejected login stops here, before the status request and the post.
                if (!proxy.CheckLogin())
                {
                    ShowOutcome("Login to " + proxy.Url + " was rejected.");
                    return;
                }
                System.Xml.XmlDocument status = proxy.GetStatus();
                // A null status is logged as unavailable, and the post still goes ahead.
                ShowOutcome("Web service status: " + (status == null ? "unavailable" : status.OuterXml));
                ShowOutcome("Posted the responses; the web service replied: " + proxy.PostResponses(Settings.Test).OuterXml);
            }
            catch (Exception ex)
            {
                // An exception from the login, the status request or the post ends the whole step
                // here, and the message is shown in the log box.
                Log.Error("Posting", ex);
                ShowOutcome("Posting to " + proxy.Url + " failed: " + ex.Message);
            }
        }
    }
}
