/*
 * Handles a previous-report message. setMessage only checks that the message is a
 * PreviousMobiReportMessage, logging and throwing IllegalArgumentException if it is not. execute
 * then hands one shared ReportEvent to the DmListener singleton's previousReport. The event and
 * the logger are static and are built in the static constructor, so every execute passes the same
 * event instance whatever message was set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java.lang;
using java.util.logging;

namespace garvino.dm.deviceapi
{
	[Modifiers(Modifiers.Super), SourceFile(null)]
	internal sealed class PreviousMobiReportMessageHandler : MessageHandler
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger;
		private static ReportEvent e;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PreviousMobiReportMessageHandler()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage message)
		{
			PreviousMobiReportMessageHandler.logger.info("Set message to previous report message handler.");
			// The message is only type-checked and never stored, so execute does not depend on
			// which message passed this check.
			if (!(message is garvino.dm.deviceapi.xml.messages.PreviousMobiReportMessage))
			{
				string errorMessage = java.lang.String.format(MessageHandler.defaultErrorMessageFormat, new object[]
				{
					"PreviousMobiReportMessage"
				});
				PreviousMobiReportMessageHandler.logger.severe(errorMessage);
				throw new java.lang.IllegalArgumentException(errorMessage);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void execute()
		{
			PreviousMobiReportMessageHandler.logger.info("Execute previous report handler.");
			// The event is the one built at class load, not one built from the current message.
			DmListener.getInstance().previousReport(PreviousMobiReportMessageHandler.e);
		}

		static PreviousMobiReportMessageHandler()
		{
			// Built once when the class loads, with the listener singleton as its source and a
			// fixed second argument of ReportEvent.PREVIOUS_REPORT.
			PreviousMobiReportMessageHandler.e = new ReportEvent(DmListener.getInstance(), ReportEvent.PREVIOUS_REPORT);
			// The logger is named after this class's Java class name.
			PreviousMobiReportMessageHandler.logger = Logger.getLogger(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(PreviousMobiReportMessageHandler).TypeHandle).getName());
		}
	}
}
