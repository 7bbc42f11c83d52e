/*
 * Passes each keypad join on to the listener. setMessage checks and keeps the JoinMessage, and
 * execute copies its join into the one shared JoinEvent and calls DmListener.clickerJoin, which
 * fires it through the SrsManager. The dispatcher calls the two in that order, one message at a
 * time.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class JoinMessageHandler : MessageHandler
	{
		private static Logger logger;
		/// <summary>
		/// One event object bound to the listener singleton; each execute replaces its content.
		/// </summary>
		private static JoinEvent e;
		private garvino.dm.deviceapi.xml.SrsListenerMessages.JoinMessage message;

		internal JoinMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm)
		{
			logger.info("Set message to join message handler.");
			if (!(icm is garvino.dm.deviceapi.xml.SrsListenerMessages.JoinMessage))
			{
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "JoinMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
			message = (garvino.dm.deviceapi.xml.SrsListenerMessages.JoinMessage)icm;
		}

		public override void execute()
		{
			logger.info("Execute join handler.");
			// Needs setMessage to have run first, and the managers to have been set through
			// DmListener.setManagers; otherwise the call throws and the dispatcher logs it.
			e.setJoin(message.getJoin());
			DmListener.getInstance().clickerJoin(e);
		}

		static JoinMessageHandler()
		{
			e = new JoinEvent(DmListener.getInstance());
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(JoinMessageHandler).TypeHandle).getName());
		}
	}
}
