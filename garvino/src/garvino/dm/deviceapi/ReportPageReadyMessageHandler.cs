/*
 * Message handler that accepts only a ReportPageReadyMessage and forwards its ready and
 * reset-data-first flags to the DmListener singleton. setMessage checks the type, logs the problem
 * and throws IllegalArgumentException on any other message, then stores it. execute reads that
 * stored message, so setMessage must succeed first.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class ReportPageReadyMessageHandler : MessageHandler
	{
		private static Logger logger;
		private garvino.dm.deviceapi.xml.messages.ReportPageReadyMessage message;

		internal ReportPageReadyMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm)
		{
			logger.info("Set message to report page ready message handler.");
			if (!(icm is garvino.dm.deviceapi.xml.messages.ReportPageReadyMessage))
			{
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "ReportPageReadyMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
			message = (garvino.dm.deviceapi.xml.messages.ReportPageReadyMessage)icm;
		}

		public override void execute()
		{
			logger.info("Execute report page ready handler.");
			// message is still null if setMessage never succeeded, so this call depends on it.
			DmListener.getInstance().reportPageReady(message.isReady(), message.isResetDataFirst());
		}

		static ReportPageReadyMessageHandler()
		{
			// The logger is named after the Java class name of this type.
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ReportPageReadyMessageHandler).TypeHandle).getName());
		}
	}
}
