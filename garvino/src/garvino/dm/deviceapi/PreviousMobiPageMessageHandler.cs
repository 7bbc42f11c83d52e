/*
 * Forwards a previous-page request from the handheld through DmListener to
 * MobiManager.firePreviousPage. setMessage only checks that the message is a
 * PreviousMobiPageMessage and keeps nothing, and execute sends the one static event built with the
 * PREVIOUS_PAGE kind.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class PreviousMobiPageMessageHandler : MessageHandler
	{
		private static Logger logger;
		/// <summary>
		/// Built once with the listener singleton as its source; every call passes the same event.
		/// </summary>
		private static ReportEvent e;

		internal PreviousMobiPageMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage message)
		{
			logger.info("Set message to previous page message handler.");
			if (!(message is garvino.dm.deviceapi.xml.messages.PreviousMobiPageMessage))
			{
				// This reads "Message is not a PreviousMobiPageMessage"; the throw means
				// DmEventDispatcher skips execute for this message and logs the failure.
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "PreviousMobiPageMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
		}

		public override void execute()
		{
			logger.info("Execute previous page handler.");
			DmListener.getInstance().previousPage(e);
		}

		static PreviousMobiPageMessageHandler()
		{
			e = new ReportEvent(DmListener.getInstance(), ReportEvent.PREVIOUS_PAGE);
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PreviousMobiPageMessageHandler).TypeHandle).getName());
		}
	}
}
