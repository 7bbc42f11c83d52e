using System.Collections.Generic;
using garvino.dm.deviceapi.xml;
using garvino.dm.deviceapi.xml.messages;
using garvino.dm.deviceapi.xml.SrsListenerMessages;
using java.util.logging;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Turns each message text from the MessageDispatcher into its message object and runs the
	/// handler for its type. Runs on the dispatcher's single thread, so handlers run one at a time.
	/// </summary>
	internal sealed class DmEventDispatcher : java.lang.Object, IEventDispatcher
	{
		private static Logger logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DmEventDispatcher).TypeHandle).getName());

		/// <summary>
		/// Root element name to message class, from the Root annotations of the ClientMessage
		/// subclasses in this assembly.
		/// </summary>
		private static readonly Dictionary<string, System.Type> messageTypes = new Dictionary<string, System.Type>();

		private readonly Dictionary<System.Type, MessageHandler> handlers = new Dictionary<System.Type, MessageHandler>();

		static DmEventDispatcher()
		{
			foreach (System.Type t in typeof(ClientMessage).Assembly.GetTypes())
			{
				org.simpleframework.xml.RootAttribute root = (org.simpleframework.xml.RootAttribute)System.Attribute.GetCustomAttribute(t, typeof(org.simpleframework.xml.RootAttribute), false);
				if (root != null && t.IsSubclassOf(typeof(ClientMessage)) && !messageTypes.ContainsKey(root.name))
				{
					messageTypes.Add(root.name, t);
				}
			}
		}

		internal DmEventDispatcher()
		{
			handlers.Add(typeof(BroadcastInfoMessage), new BroadcastInfoMessageHandler());
			handlers.Add(typeof(ResponseMessage), new ResponseMessageHandler());
			handlers.Add(typeof(JoinMessage), new JoinMessageHandler());
			handlers.Add(typeof(DeviceManagerVersionInfoMessage), new DeviceManagerVersionInfoMessageHandler());
			handlers.Add(typeof(SrsCapabilitiesMessage), new SrsCapabilitiesMessageHandler());
			handlers.Add(typeof(MobiLanguageChangeMessage), new MobiLanguageChangeMessageHandler());
			handlers.Add(typeof(ResetDirtyReportMessage), new ResetDirtyReportMessageHandler());
			handlers.Add(typeof(PreviousMobiReportMessage), new PreviousMobiReportMessageHandler());
			handlers.Add(typeof(NextMobiReportMessage), new NextMobiReportMessageHandler());
			handlers.Add(typeof(PreviousMobiPageMessage), new PreviousMobiPageMessageHandler());
			handlers.Add(typeof(NextMobiPageMessage), new NextMobiPageMessageHandler());
			handlers.Add(typeof(ReportPageReadyMessage), new ReportPageReadyMessageHandler());
		}

		/// <summary>
		/// The name of the root element, or null when the text is not XML.
		/// </summary>
		internal static string getRootName(string xml)
		{
			try
			{
				using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xml)))
				{
					reader.MoveToContent();
					return reader.LocalName;
				}
			}
			catch (System.Xml.XmlException)
			{
				return null;
			}
		}

		/// <summary>
		/// Reads the text into the message class named by its root element; null for an unknown
		/// root. Read errors are thrown.
		/// </summary>
		internal static IClientMessage readMessage(string xml)
		{
			string root = getRootName(xml);
			System.Type type;
			if (root == null || !messageTypes.TryGetValue(root, out type))
			{
				return null;
			}
			org.simpleframework.xml.core.Persister persister = new org.simpleframework.xml.core.Persister(new DmXmlStrategy());
			return (IClientMessage)persister.read(ikvm.runtime.Util.getClassFromTypeHandle(type.TypeHandle), xml);
		}

		/// <summary>
		/// Catches everything: an exception escaping to the MessageDispatcher would stop it for good.
		/// </summary>
		public void messageAvailable(string xml)
		{
			try
			{
				IClientMessage message = readMessage(xml);
				MessageHandler handler;
				if (message == null || !handlers.TryGetValue(message.GetType(), out handler))
				{
					logger.info(new java.lang.StringBuilder().append("No handler for message: ").append(xml).toString());
					return;
				}
				handler.setMessage(message);
				handler.execute();
			}
			catch (System.Exception e)
			{
				logger.log(Level.WARNING, new java.lang.StringBuilder().append("Failed to handle message: ").append(xml).toString(), e);
			}
		}
	}
}
