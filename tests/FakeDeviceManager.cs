/*
 * Plays the Device Manager over loopback TCP for the tests. Start listens on a free port and
 * publishes it, an accept thread hands each connection to a reader thread, and the reader splits
 * NUL-terminated messages. The reader also replies to subscribe and version requests and queues
 * every message for WaitFor. Send writes to the most recently accepted connection.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using garvino.dm.deviceapi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Tests marked with this collection name share the fake; because parallelization is disabled
    /// for the assembly, no two tests use it at once.
    /// </summary>
    [CollectionDefinition("DeviceManager")]
    public class DeviceManagerCollection { }

    /// <summary>
    /// Plays the Device Manager on a loopback port for the tests: publishes the port through the
    /// library's DeviceManagerState, frames messages with a NUL byte, and answers the subscribe and
    /// version requests itself.
    /// </summary>
    public sealed class FakeDeviceManager
    {
        public static readonly FakeDeviceManager Shared = new FakeDeviceManager();

        public string Version = "6.70";
        private TcpListener listener;
        private NetworkStream stream;
        private readonly BlockingCollection<string> received = new BlockingCollection<string>();

        private FakeDeviceManager() { Start(); }

        public void Start()
        {
            // Port 0 lets the OS choose a free port, and saving that port in DeviceManagerState is
            // how the library finds the fake.
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            DeviceManagerState.getInstance().setServerPort(((IPEndPoint)listener.LocalEndpoint).Port);
            DeviceManagerState.getInstance().save();
            // The thread keeps its own listener, so a later Start that replaces the field doesn't
            // change which listener this thread accepts on.
            var l = listener;
            new Thread(() => Accept(l)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            // Stopping the listener makes AcceptTcpClient throw, and closing the stream ends the
            // reader; both exceptions are caught silently. Port -1 is then published in place of a
            // real port.
            listener.Stop();
            stream?.Close();
            DeviceManagerState.getInstance().setServerPort(-1);
            DeviceManagerState.getInstance().save();
        }

        private void Accept(TcpListener l)
        {
            try
            {
                while (true)
                {
                    var s = l.AcceptTcpClient().GetStream();
                    stream = s;
                    new Thread(() => Read(s)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Read(NetworkStream s)
        {
            var buffer = new System.IO.MemoryStream();
            try
            {
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    if (b != 0) { buffer.WriteByte((byte)b); continue; }
                    string xml = Encoding.UTF8.GetString(buffer.ToArray());
                    buffer.SetLength(0);
                    // Replies go out before the request is queued. The request itself is still
                    // queued, so WaitFor can see it.
                    if (xml.Contains("<subscribe"))
                        Send("<confirm-subscription type=\"1\" message=\"Subscription successful\"/>");
                    else if (xml.Contains("<request-device-manager-version"))
                        Send("<device-manager-version-info version=\"" + Version + "\" date=\"2026-12-14\"/>");
                    received.Add(xml);
                }
            }
            catch (Exception) { }
        }

        public void Send(string xml)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(xml + "\0");
            // The lock keeps a reply written by the reader thread and a test's Send from
            // interleaving their bytes.
            lock (this) stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The next received message that contains the text, or null after the timeout.</summary>
        public string WaitFor(string contains, int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            string xml;
            // The remaining time is recomputed on each pass and clamped at zero. Messages that
            // don't contain the text are taken and dropped, so a later WaitFor won't see them.
            while (received.TryTake(out xml, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
                if (xml.Contains(contains)) return xml;
            return null;
        }

        public void Clear()
        {
            string xml;
            while (received.TryTake(out xml)) { }
        }
    }
}
