/*
 * Turns a language-change client message into a report language change event for the DmListener
 * singleton. setMessage checks and stores the message; execute, called after it, copies that
 * message onto a shared event and reports it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("MobiLanguageChangeMessageHandler.java")]
	public class MobiLanguageChangeMessageHandler : MessageHandler
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.util.logging.Logger logger;

		protected internal garvino.dm.deviceapi.xml.messages.MobiLanguageChangeMessage languageChange;
		/// <summary>
		/// One event, built once in the static constructor with the DmListener instance as its
		/// source and shared by every handler; each execute overwrites its language.
		/// </summary>
		private static ReportLanguageChangeEvent e;

		static MobiLanguageChangeMessageHandler()
		{
			logger = java.util.logging.Logger.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MobiLanguageChangeMessageHandler).TypeHandle).getName());
			e = new ReportLanguageChangeEvent(DmListener.getInstance());
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MobiLanguageChangeMessageHandler()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm)
		{
			logger.info("Set message to mobi next page handler.");
			// Any other message type, or null, fails this check; the error is logged as severe and
			// thrown, and languageChange keeps its previous value.
			if (!(icm is garvino.dm.deviceapi.xml.messages.MobiLanguageChangeMessage))
			{
				global::System.String msg = java.lang.String.format(defaultErrorMessageFormat, new object[] { "MobiLanguageChangeMessage" });
				logger.severe(msg);
				throw new java.lang.IllegalArgumentException(msg);
			}
			languageChange = (garvino.dm.deviceapi.xml.messages.MobiLanguageChangeMessage) icm;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void execute()
		{
			logger.info("Execute mobi language change handler.");
			// If setMessage never succeeded, languageChange is still null and null is passed on.
			e.setLanguage(languageChange);
			DmListener.getInstance().reportLanguageChange(e);
		}
	}
}
