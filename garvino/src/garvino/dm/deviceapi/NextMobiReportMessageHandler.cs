/*
 * Forwards a next-report request from the handheld through DmListener to
 * MobiManager.fireNextReport. Only the message type matters: setMessage rejects any other class
 * with an IllegalArgumentException that DmEventDispatcher logs, and it keeps nothing, so execute
 * does not depend on it.
 */
using java.util.logging;

namespace garvino.dm.deviceapi
{
	internal sealed class NextMobiReportMessageHandler : MessageHandler
	{
		private static Logger logger;
		/// <summary>
		/// Built once with the listener singleton as its source; every call passes the same event.
		/// </summary>
		private static ReportEvent e;

		internal NextMobiReportMessageHandler()
		{
		}

		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage message)
		{
			logger.info("Set message to next report message handler.");
			if (!(message is garvino.dm.deviceapi.xml.messages.NextMobiReportMessage))
			{
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[] { "NextMobiReportMessage" });
				logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
		}

		public override void execute()
		{
			logger.info("Execute next report handler.");
			DmListener.getInstance().nextReport(e);
		}

		static NextMobiReportMessageHandler()
		{
			// The NEXT_REPORT kind is fixed when the event is created, and every request passes
			// this one object, so listeners receive the same event each time.
			e = new ReportEvent(DmListener.getInstance(), ReportEvent.NEXT_REPORT);
			logger = Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(NextMobiReportMessageHandler).TypeHandle).getName());
		}
	}
}
