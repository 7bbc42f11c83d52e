// Stand-in for the Device Manager (the separate local server that drives the keypads and the teacher's
// handheld). It is not part of the product: it lets the program and the garvino library run against it
// on this machine, and lets a user play a keypad or the handheld by typing messages.
//
// Usage: mono DeviceManager.exe [version]
//   version  the Device Manager version it reports, both in the registry value DisplayVersion (read by
//            the program's install/version check) and to request-device-manager-version (default 6.70)
//
// It listens on a free loopback port and publishes it through DeviceManagerState (as the library reads
// it), prints every message it receives, and sends every line typed on standard input as one message.
// Framing both ways: UTF-8 XML text followed by one NUL byte. It answers <subscribe/> with
// <confirm-subscription type="1" .../> and <request-device-manager-version/> with
// <device-manager-version-info version="..." date="..."/>. One client at a time; a new one replaces it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using garvino.dm.deviceapi;
using Microsoft.Win32;

class Program
{
    // Same key path as quaraRel's garviNoDeviceManagerVerifier.REGISTRY_KEY_LOCATION.
    const string REGISTRY_KEY_LOCATION = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\DeviceManager";

    static string version, date;
    static readonly object sendLock = new object();
    static TcpClient client;

    static void Main(string[] args)
    {
        version = args.Length > 0 ? args[0] : "6.70";
        date = File.GetLastWriteTime(typeof(Program).Assembly.Location).ToString("yyyy-MM-dd");

        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY_LOCATION))
            key.SetValue("DisplayVersion", version);

        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        DeviceManagerState.getInstance().setServerPort(port);
        DeviceManagerState.getInstance().save();
        Console.WriteLine("Device Manager stand-in " + version + " listening on 127.0.0.1:" + port
            + "; type a message (one line each) to send it to the connected client");

        new Thread(() => Accept(listener)) { IsBackground = true }.Start();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0)
                continue;
            if (!Send(line))
                Console.WriteLine("(no client connected, not sent)");
        }
        // Standard input ended (e.g. started with < /dev/null): keep serving the client.
        Thread.Sleep(Timeout.Infinite);
    }

    static void Accept(TcpListener listener)
    {
        while (true)
        {
            TcpClient accepted = listener.AcceptTcpClient();
            lock (sendLock)
            {
                if (client != null)
                {
                    Console.WriteLine("New client connected, closing the previous one");
                    client.Close();
                }
                client = accepted;
            }
            Console.WriteLine("Client connected from " + accepted.Client.RemoteEndPoint);
            new Thread(() => Read(accepted)) { IsBackground = true }.Start();
        }
    }

    static void Read(TcpClient from)
    {
        var pending = new MemoryStream();
        var buffer = new byte[8192];
        try
        {
            Stream stream = from.GetStream();
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    if (buffer[i] != 0)
                    {
                        pending.WriteByte(buffer[i]);
                        continue;
                    }
                    string message = Encoding.UTF8.GetString(pending.ToArray());
                    pending.SetLength(0);
                    if (message.Length > 0)
                        Received(message);
                }
            }
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
        }
        lock (sendLock)
            if (client == from)
                client = null;
        Console.WriteLine("Client disconnected");
    }

    static void Received(string message)
    {
        Console.WriteLine("received: " + message);
        Match root = Regex.Match(message, @"^\s*(<\?.*?\?>)?\s*<([\w\-.]+)");
        string name = root.Success ? root.Groups[2].Value : "";
        if (name == "subscribe")
            Answer("<confirm-subscription type=\"1\" message=\"Subscription successful\"/>");
        else if (name == "request-device-manager-version")
            Answer("<device-manager-version-info version=\"" + version + "\" date=\"" + date + "\"/>");
    }

    static void Answer(string xml)
    {
        if (Send(xml))
            Console.WriteLine("answered: " + xml);
    }

    static bool Send(string xml)
    {
        byte[] text = Encoding.UTF8.GetBytes(xml);
        var framed = new byte[text.Length + 1];
        text.CopyTo(framed, 0);
        lock (sendLock)
        {
            if (client == null || !client.Connected)
                return false;
            try
            {
                client.GetStream().Write(framed, 0, framed.Length);
                return true;
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return false;
            }
        }
    }
}
