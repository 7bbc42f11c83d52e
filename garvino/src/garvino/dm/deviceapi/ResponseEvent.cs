/*
 * Wraps an IResponse with its event source; the response stays null after construction until
 * setResponse is called, and getResponse returns whatever was last set.
 */
using garvino.dm.deviceapi.xml;
namespace garvino.dm.deviceapi
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class ResponseEvent : java.util.EventObject
	{
		private garvino.dm.deviceapi.xml.IResponse response;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResponseEvent(object source) : base(source)
		{
		}
		
		public virtual void setResponse(global::garvino.dm.deviceapi.xml.IResponse ir)
		{
			response = ir;
		}
		
		public virtual global::garvino.dm.deviceapi.xml.IResponse getResponse()
		{
			return response;
		}
	
	}

}
