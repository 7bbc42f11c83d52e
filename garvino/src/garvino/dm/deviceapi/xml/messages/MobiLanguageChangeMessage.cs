/*
 * XML message with root mobi-language-change carrying optional language and country attributes,
 * and the payload of ReportLanguageChangeEvent. Both fields start as empty strings, so an instance
 * made with the empty constructor returns "" rather than null for either. The two-argument
 * constructor stores its values through the setters.
 */
using System;
using org.simpleframework.xml;
using System.Runtime.CompilerServices;
namespace garvino.dm.deviceapi.xml.messages
{
	
	[org.simpleframework.xml.RootAttribute(name = "mobi-language-change", strict = false)]
	public class MobiLanguageChangeMessage:ClientMessage
	{
		[org.simpleframework.xml.AttributeAttribute(required = false)]
		internal System.String language = "";
		
		[org.simpleframework.xml.AttributeAttribute(required = false)]
		internal System.String country = "";
		
		public virtual System.String getLanguage()
		{
			return language;
		}
		
		public virtual System.String getCountry()
		{
			return country;
		}
		
		public virtual void  setLanguage(System.String language)
		{
			this.language = language;
		}
		
		public virtual void  setCountry(System.String country)
		{
			this.country = country;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MobiLanguageChangeMessage()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MobiLanguageChangeMessage(System.String language, System.String country)
		{
			setLanguage(language);
			setCountry(country);
		}
	}
}
