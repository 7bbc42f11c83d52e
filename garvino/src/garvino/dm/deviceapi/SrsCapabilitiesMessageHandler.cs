/*
 * Message handler that accepts only an SrsCapabilitiesMessage and hands the whole message to
 * DmListener's capabilities method. setMessage checks the type, logs and throws
 * IllegalArgumentException on any other message, and stores it. execute then forwards that
 * message, so the two must be called in that order.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class SrsCapabilitiesMessageHandler : MessageHandler
	{
		private static Logger logger;
		private garvino.dm.deviceapi.xml.messages.SrsCapabilitiesMessage message;

		internal SrsCapabilitiesMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm)
		{
			logger.info("Set message to capabilities message handler.");
			if (!(icm is garvino.dm.deviceapi.xml.messages.SrsCapabilitiesMessage))
			{
				// The expected type name fills the shared error format of MessageHandler.
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "SrsCapabilitiesMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
			message = (garvino.dm.deviceapi.xml.messages.SrsCapabilitiesMessage)icm;
		}

		public override void execute()
		{
			logger.info("Execute capabilities handler.");
			DmListener.getInstance().capabilities(message);
		}

		static SrsCapabilitiesMessageHandler()
		{
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(SrsCapabilitiesMessageHandler).TypeHandle).getName());
		}
	}
}
