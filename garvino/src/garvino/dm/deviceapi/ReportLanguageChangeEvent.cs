using System;

namespace garvino.dm.deviceapi
{
	
	/// <summary>
	/// Event carrying a language change message. The message stays null until setLanguage is
	/// called, and source is the event source.
	/// </summary>
	public class ReportLanguageChangeEvent:java.util.EventObject
	{
		internal garvino.dm.deviceapi.xml.messages.MobiLanguageChangeMessage languageChange;
		
		public virtual garvino.dm.deviceapi.xml.messages.MobiLanguageChangeMessage getLanguage()
		{
			return languageChange;
		}
		
		public virtual void  setLanguage(garvino.dm.deviceapi.xml.messages.MobiLanguageChangeMessage mlcm)
		{
			languageChange = mlcm;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ReportLanguageChangeEvent(System.Object source):base(source)
		{
		}
	}
}
