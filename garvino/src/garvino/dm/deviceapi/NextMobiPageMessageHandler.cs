/*
 * Forwards a next-page request from the handheld through DmListener to MobiManager.fireNextPage.
 * The message carries nothing used here: setMessage only checks its type and keeps nothing, and
 * execute always sends the same event, marked NEXT_PAGE.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class NextMobiPageMessageHandler : MessageHandler
	{
		private static Logger logger;
		/// <summary>
		/// Built once with the listener singleton as its source; every call passes the same event.
		/// </summary>
		private static ReportEvent e;

		internal NextMobiPageMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage message)
		{
			logger.info("Set message to next page message handler.");
			if (!(message is garvino.dm.deviceapi.xml.messages.NextMobiPageMessage))
			{
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "NextMobiPageMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
		}

		public override void execute()
		{
			logger.info("Execute next page handler.");
			DmListener.getInstance().nextPage(e);
		}

		static NextMobiPageMessageHandler()
		{
			// Runs once before the first instance is made, so the event and logger exist before
			// setMessage or execute is called; EventObject needs the non-null listener as its
			// source.
			e = new ReportEvent(DmListener.getInstance(), ReportEvent.NEXT_PAGE);
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(NextMobiPageMessageHandler).TypeHandle).getName());
		}
	}
}
