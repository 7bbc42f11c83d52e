/*
 * Tests the classroom application built on the device library. QuaraRelTests loads ExampleTest.xml
 * and checks parsing, answering, progress, RTF output, the registry version check, and the web
 * service proxy against LoopbackWebService. QuaraRelWindowTests opens the configuration window and
 * runs a whole session through the shared FakeDeviceManager, sending a response as a pad, then
 * checking the recorded answer and the post. LoadExample builds a new Test from the file on each
 * call and stores it in Settings.Test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using quaraRel;
using quaraRel.Forms;
using quaraRel.Testing;
using quaraRel.Testing.QuestionTypes;
using quaraRel.Utility;
using Xunit;

namespace Tests
{
    public class QuaraRelTests
    {
        /// <summary>
        /// Resolved next to the test assembly; the window test points Settings.TestFilePath at the
        /// same file.
        /// </summary>
        internal static readonly string ExampleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExampleTest.xml");

        private static Test LoadExample()
        {
            var test = new Test(ExampleFile);
            Settings.Test = test;
            return test;
        }

        [Fact]
        public void ExampleTestLoads()
        {
            Test test = LoadExample();
            Assert.Equal(1001, test.TestId);
            Assert.Equal("Unit 3 Quiz", test.Title);
            Assert.Equal(new[] { typeof(MultipleChoice), typeof(MultipleSelection), typeof(Numeric), typeof(FreeResponse) },
                test.Questions.Select(q => q.GetType()));
            Assert.Equal(new[] { "9001", "9002", "9003", "9004" }, test.Questions.Select(q => q.QuestionId));
            Assert.Equal(4, ((MultipleChoice)test.Questions[0]).Items.Count);
            Assert.Equal(3, ((Numeric)test.Questions[2]).DigitsBeforeDecimal);
            Assert.Equal(new[] { "Ana Diaz - NotStarted", "Ben Ode - NotStarted" }, test.TestEntries.Select(te => te.Status));
            TestEntry ben = test.TestEntries[1];
            Assert.Equal(502, ben.TestEntryId);
            Assert.Equal("S-0043", ben.Student.LocalId);
            Assert.Equal("Lee", ben.Teacher.LastName);
            Assert.Equal(12, ben.Section.CourseId);
            Assert.Equal("Algebra I", ben.Section.CourseName);
        }

        [Fact]
        public void SetAnswerAndResponseXml()
        {
            Test test = LoadExample();
            TestEntry ana = test.TestEntries[0];
            // The first question has four items; the test expects E to be refused and D to be
            // accepted.
            Assert.False(ana.SetAnswer("E"));
            Assert.True(ana.SetAnswer("D"));
            ana.CurrentIndex = 1;
            // At index 1, the multiple-selection question, A is expected to be refused.
            Assert.False(ana.SetAnswer("A"));
            // ben's response is written straight into Responses, yet the expected XML keeps his
            // entry empty; only ana's answer, given through SetAnswer, appears.
            test.TestEntries[1].Responses["9001"] = new Response { QuestionId = "9001", Value = "A" };
            Assert.Equal("<Test Id=\"1001\"><TestEntry Id=\"501\"><Response QuestionId=\"9001\" Value=\"D\" /></TestEntry>"
                + "<TestEntry Id=\"502\" /></Test>", test.ToResponseXml().OuterXml);
        }

        [Fact]
        public void ProgressAndNavigation()
        {
            Test test = LoadExample();
            TestEntry ana = test.TestEntries[0];
            Assert.Equal(0, ana.GetState());
            Assert.Equal(0, ana.GetPercentageComplete());
            // Before any answer only the first flag is false and the entry is 0 percent done; one
            // answer makes every flag true and the entry 100 percent done.
            Assert.Equal(new[] { false, true, true, true }, ana.ToStatusBarData());
            Assert.True(ana.SetAnswer("B"));
            Assert.Equal(1, ana.GetState());
            Assert.Equal(100, ana.GetPercentageComplete());
            Assert.Equal(new[] { true, true, true, true }, ana.ToStatusBarData());

            // The test expects index 3 and state -1 after MovePrev, then question number 1 after
            // MoveNext.
            ana.MovePrev();
            Assert.Equal(3, ana.CurrentIndex);
            Assert.Equal(-1, ana.GetState());
            ana.MoveNext();
            Assert.Equal(1, ana.CurrentQuestionNum);

            // ben has no answers, yet once the first question is removed he is expected to count
            // as 100 percent complete.
            test.Questions.RemoveAt(0);
            Assert.Equal(100, test.TestEntries[1].GetPercentageComplete());
        }

        [Fact]
        public void FindByPadId()
        {
            Test test = LoadExample();
            test.TestEntries[0].PadId = 1;
            test.TestEntries[1].PadId = 2;
            // Same rather than Equal, because the lookup must return the entry object itself; a
            // pad with no entry gives null.
            Assert.Same(test.TestEntries[1], test.TestEntries.FindByPadId(2));
            Assert.Null(test.TestEntries.FindByPadId(3));
        }

        [Fact]
        public void RtfHoldsStudentTeacherAndSection()
        {
            string rtf = LoadExample().TestEntries[0].ToRtfString();
            Assert.StartsWith("{\\rtf1", rtf);
            foreach (string field in new[] { "Ana Diaz", "7001", "S-0042", "North", "Mr. Lee", "301", "Algebra I", "401", "Math" })
                Assert.Contains(field, rtf);
        }

        [Fact]
        public void CheckVersionComparesAsVersion()
        {
            const string keyName = @"Software\quaraRelTests\DeviceManager";
            // A throwaway key under the current user, deleted with its parent in finally so no
            // registry value outlives the test.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName);
            try
            {
                var verifier = new garviNoDeviceManagerVerifier { DeviceManagerRegistryKey = key };
                // As versions, 6.8 is below 6.70 because 8 is less than 70, while as text 6.8
                // sorts higher; the test expects the first to fail and the second to pass.
                key.SetValue("DisplayVersion", "6.8");
                Assert.False(verifier.CheckVersion());
                key.SetValue("DisplayVersion", "6.70");
                Assert.True(verifier.CheckVersion());
            }
            finally
            {
                key.Close();
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\quaraRelTests");
            }
        }

        [Fact]
        public void WebServiceProxyTalksToTheService()
        {
            using (var service = new LoopbackWebService())
            {
                var proxy = new WebServiceProxy { Url = service.Url };
                Assert.True(proxy.CheckLogin());
                // OuterXml writes the reply with a space before />, and posts is 0 because nothing
                // has been posted yet.
                Assert.Equal("<Status posts=\"0\" />", proxy.GetStatus().OuterXml);
                Test test = LoadExample();
                Assert.True(test.TestEntries[0].SetAnswer("C"));
                Assert.Equal("<Received />", proxy.PostResponses(test).OuterXml);
                // The body the service stored must be exactly the test's response XML.
                Assert.Equal(test.ToResponseXml().OuterXml, service.Posted.Single());

                // A wrong password gets the 401 reply, which CheckLogin is expected to report as
                // false.
                Assert.False(new WebServiceProxy { Url = service.Url, Password = "wrong" }.CheckLogin());
            }
        }

    }

    [Collection("DeviceManager")]
    public class QuaraRelWindowTests
    {
        [Fact]
        public void WindowRunsASession()
        {
            FakeDeviceManager dm = FakeDeviceManager.Shared;
            dm.Clear();
            // Set before the window exists. Settings.Test is read only after Show, which is
            // expected to load this file and give ana and ben pads 1 and 2.
            Settings.TestFilePath = QuaraRelTests.ExampleFile;
            using (var service = new LoopbackWebService())
            using (var window = new TestConfiguration())
            {
                window.WebServiceProxy.Url = service.Url;
                window.Show();
                TestEntry ana = Settings.Test.TestEntries[0], ben = Settings.Test.TestEntries[1];
                Assert.Equal(new[] { 1, 2 }, new[] { ana.PadId, ben.PadId });

                window.CheckDeviceManager();
                window.StartSession();
                // WaitFor skips the roster and test batches, but the two start messages must
                // arrive in this order, since the first call consumes everything up to its match.
                Assert.NotNull(dm.WaitFor("<start-class-with-session-config"));
                Assert.NotNull(dm.WaitFor("<start-voting"));

                dm.Send("<response padID=\"1\" vote=\"B\"/>");
                DateTime end = DateTime.Now.AddSeconds(5);
                // Pumps the Windows message loop while polling for up to five seconds, so the open
                // window can do its work until ana's response arrives.
                while (ana.Responses.Count == 0 && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal("B", ana.Responses["9001"].Value);
                // Answering moves ana on to question 2, and ben, on pad 2, must have no responses.
                Assert.Equal(2, ana.CurrentQuestionNum);
                Assert.Empty(ben.Responses);

                window.PostResponses();
                Assert.Contains("<TestEntry Id=\"501\"><Response QuestionId=\"9001\" Value=\"B\" /></TestEntry>", service.Posted.Single());
                window.Close();
            }
        }
    }

    /// <summary>
    /// The school web service on a free localhost port: Basic login admin/a, a status, and the posts it received.
    /// </summary>
    internal sealed class LoopbackWebService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly List<string> Posted = new List<string>();
        public readonly string Url;

        public LoopbackWebService()
        {
            // Binding port 0 finds a free port, which is released at once and handed to
            // HttpListener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // Blocks until the next request arrives. After Dispose closes the listener,
                    // GetContext throws, and the catch ends the thread.
                    HttpListenerContext context = listener.GetContext();
                    string path = context.Request.Url.AbsolutePath, reply;
                    string auth = context.Request.Headers["Authorization"];
                    // The header must equal the expected Basic credentials exactly; otherwise a
                    // 401 with WWW-Authenticate asks the client for Basic credentials.
                    if (auth != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("admin:a")))
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"AwareAPI\"");
                        reply = "<Login result=\"Unauthorized\"/>";
                    }
                    else if (path == "/AwareAPI/Login")
                        reply = "<Login result=\"Success\"/>";
                    else if (path == "/AwareAPI/Status")
                        reply = "<Status posts=\"" + Posted.Count + "\"/>";
                    else
                    {
                        // Any path other than Login or Status counts as a post, and its body is
                        // stored.
                        using (var reader = new StreamReader(context.Request.InputStream))
                            Posted.Add(reader.ReadToEnd());
                        reply = "<Received/>";
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
