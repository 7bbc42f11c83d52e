/*
 * XML message mapped to a change-title root with optional page and title attributes; strict =
 * false lets unmatched content pass. The empty constructor leaves page at 0 and title null until
 * attributes or setters fill them.
 */
using System;
using org.simpleframework.xml;
using System.Runtime.CompilerServices;
namespace garvino.dm.deviceapi.xml.messages
{
	
	[org.simpleframework.xml.RootAttribute(name = "change-title", strict = false)]
	public class ChangeTitleMessage:ClientMessage
	{
		[org.simpleframework.xml.AttributeAttribute(required = false)]
		private int page;
		
		[org.simpleframework.xml.AttributeAttribute(required = false)]
		private System.String title;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChangeTitleMessage(int page, System.String title)
		{
			this.page = page;
			this.title = title;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChangeTitleMessage()
		{
		}
		
		public virtual int getPage()
		{
			return page;
		}
		
		public virtual void  setPage(int page)
		{
			this.page = page;
		}
		
		public virtual System.String getTitle()
		{
			return title;
		}
		
		public virtual void  setTitle(System.String title)
		{
			this.title = title;
		}
	}
}
