using System.Net;
using System.Net.Sockets;
using garvino.dm.deviceapi.xml;
using garvino.dm.deviceapi.xml.messages;
using java.util.logging;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The socket to the Device Manager on the local host. Both directions carry UTF-8 XML text,
	/// each message followed by one NUL byte. After connecting, the client sends a subscribe
	/// message and waits up to 5 s for the confirm-subscription answer. A reader thread hands every
	/// other received message to the MessageDispatcher.
	/// </summary>
	internal sealed class DeviceManagerClient : java.lang.Object
	{
		private static Logger logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DeviceManagerClient).TypeHandle).getName());

		private static readonly DeviceManagerClient instance = new DeviceManagerClient();

		private const int SUBSCRIBE_TIMEOUT_MS = 5000;

		/// <summary>
		/// Null while not connected. Replaced on each connect; a reader only clears its own.
		/// </summary>
		private volatile TcpClient socket;

		/// <summary>
		/// Sends come from the application and the dispatcher thread; one message is written at a
		/// time.
		/// </summary>
		private readonly object writeLock = new object();

		private readonly System.Threading.ManualResetEvent subscribed = new System.Threading.ManualResetEvent(false);

		private MessageDispatcher dispatcher;

		private DeviceManagerClient()
		{
		}

		public static DeviceManagerClient getInstance()
		{
			return instance;
		}

		internal void setMessageDispatcher(MessageDispatcher messageDispatcher)
		{
			dispatcher = messageDispatcher;
		}

		internal bool isConnected()
		{
			return socket != null;
		}

		/// <summary>
		/// Connects to the port the Device Manager published and subscribes.
		/// </summary>
		/// <exception cref="java.io.IOException">No port, refused connection, or no confirmation.</exception>
		internal void connect()
		{
			DeviceManagerState state = DeviceManagerState.getInstance();
			state.load();
			int port = state.getServerPort();
			if (port <= 0)
			{
				throw new java.io.IOException("The Device Manager is not running (no server port found)");
			}
			TcpClient client = new TcpClient();
			try
			{
				client.Connect(IPAddress.Loopback, port);
			}
			catch (System.Exception e)
			{
				client.Close();
				throw new java.io.IOException(new java.lang.StringBuilder().append("Cannot connect to the Device Manager on port ").append(port).append(": ").append(e.Message).toString());
			}
			logger.info(new java.lang.StringBuilder().append("Connected to the Device Manager on port ").append(port).toString());
			subscribed.Reset();
			socket = client;
			System.Threading.Thread reader = new System.Threading.Thread(() => read(client));
			reader.IsBackground = true;
			reader.Name = "DeviceManagerClient";
			reader.Start();
			if (!sendMessageToServer(new SubscribeMessage()))
			{
				close(client);
				throw new java.io.IOException("The Device Manager did not confirm the subscription");
			}
		}

		/// <summary>
		/// Writes the message; returns whether it was written. Never waits for a reply, except for
		/// the confirmation of a guaranteed message, which the reader thread takes itself.
		/// </summary>
		public bool sendMessageToServer(IClientMessage message)
		{
			TcpClient client = socket;
			if (client == null)
			{
				logger.warning("Not connected to the Device Manager; message not sent");
				return false;
			}
			byte[] xml = message.getBytes();
			byte[] bytes = new byte[xml.Length + 1];
			System.Array.Copy(xml, bytes, xml.Length);
			try
			{
				lock (writeLock)
				{
					client.GetStream().Write(bytes, 0, bytes.Length);
				}
			}
			catch (System.Exception e)
			{
				logger.log(Level.WARNING, "Failed to write to the Device Manager", e);
				close(client);
				return false;
			}
			if (message is SubscribeMessage s && s.isGuaranteedMessage())
			{
				return subscribed.WaitOne(SUBSCRIBE_TIMEOUT_MS);
			}
			return true;
		}

		/// <summary>
		/// Drops the received messages that are still waiting for the dispatcher.
		/// </summary>
		public void clearMessageQueue()
		{
			if (dispatcher != null)
			{
				dispatcher.clearMessageQueue();
			}
		}

		private void close(TcpClient client)
		{
			if (socket == client)
			{
				socket = null;
			}
			client.Close();
		}

		/// <summary>
		/// Splits the stream on NUL bytes until the connection ends.
		/// </summary>
		private void read(TcpClient client)
		{
			System.IO.MemoryStream buffer = new System.IO.MemoryStream();
			byte[] chunk = new byte[8192];
			try
			{
				NetworkStream stream = client.GetStream();
				int n;
				while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
				{
					for (int i = 0; i < n; i++)
					{
						if (chunk[i] != 0)
						{
							buffer.WriteByte(chunk[i]);
						}
						else if (buffer.Length > 0)
						{
							received(System.Text.Encoding.UTF8.GetString(buffer.ToArray()));
							buffer.SetLength(0);
						}
					}
				}
			}
			catch (System.Exception e)
			{
				logger.log(Level.FINE, "Reading from the Device Manager stopped", e);
			}
			logger.info("Disconnected from the Device Manager");
			close(client);
		}

		private void received(string xml)
		{
			if ("confirm-subscription".Equals(DmEventDispatcher.getRootName(xml)))
			{
				ConfirmSubscriptionMessage confirm = (ConfirmSubscriptionMessage)DmEventDispatcher.readMessage(xml);
				if (confirm.getConfirmTypeID() == ConfirmType.SUBSCRIBED.getTypeID())
				{
					subscribed.Set();
				}
			}
			else if (dispatcher != null)
			{
				dispatcher.add(xml);
			}
		}
	}
}
