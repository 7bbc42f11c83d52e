/*
 * Message handler that accepts only a ResponseMessage and passes it to the DmListener singleton's
 * clickerResponse, wrapped in a ResponseEvent. setMessage checks the type and throws
 * IllegalArgumentException on any other message. It must run before execute.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class ResponseMessageHandler : MessageHandler
	{
		private static Logger logger;
		/// <summary>
		/// One event object bound to the listener singleton; each execute replaces its content.
		/// </summary>
		private static ResponseEvent e;
		private garvino.dm.deviceapi.xml.SrsListenerMessages.ResponseMessage message;

		internal ResponseMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm)
		{
			logger.info("Set message to response message handler.");
			if (!(icm is garvino.dm.deviceapi.xml.SrsListenerMessages.ResponseMessage))
			{
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "ResponseMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
			message = (garvino.dm.deviceapi.xml.SrsListenerMessages.ResponseMessage)icm;
		}

		public override void execute()
		{
			logger.info("Execute response handler.");
			// The event is static and shared by every instance of this handler. Each execute puts
			// its own response on that same object before passing it on.
			e.setResponse(message);
			DmListener.getInstance().clickerResponse(e);
		}

		static ResponseMessageHandler()
		{
			e = new ResponseEvent(DmListener.getInstance());
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ResponseMessageHandler).TypeHandle).getName());
		}
	}
}
