/*
 * Turns a Device Manager version message into a version event for the listener. DmEventDispatcher
 * builds one instance and, on its single dispatcher thread, calls setMessage with the read message
 * and then execute. execute copies the stored message into the shared static event and hands it to
 * DmListener, which forwards it to the SrsManager.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class DeviceManagerVersionInfoMessageHandler : MessageHandler
	{
		private static Logger logger;
		/// <summary>
		/// One event object bound to the listener singleton; each execute replaces its content.
		/// </summary>
		private static DeviceManagerVersionEvent e;
		private garvino.dm.deviceapi.xml.messages.DeviceManagerVersionInfoMessage message;

		internal DeviceManagerVersionInfoMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm)
		{
			logger.info("Set message to version info message handler.");
			if (!(icm is garvino.dm.deviceapi.xml.messages.DeviceManagerVersionInfoMessage))
			{
				// With the default format this reads "Message is not a
				// DeviceManagerVersionInfoMessage"; DmEventDispatcher catches the exception and
				// logs it.
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "DeviceManagerVersionInfoMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
			message = (garvino.dm.deviceapi.xml.messages.DeviceManagerVersionInfoMessage)icm;
		}

		public override void execute()
		{
			logger.info("Execute version info handler.");
			e.setVersionInfo(message);
			DmListener.getInstance().version(e);
		}

		static DeviceManagerVersionInfoMessageHandler()
		{
			e = new DeviceManagerVersionEvent(DmListener.getInstance());
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(DeviceManagerVersionInfoMessageHandler).TypeHandle).getName());
		}
	}
}
