/*
 * Pairs a broadcast info message with the object that raised it; the constructor sets only the
 * source, so getBroadcastInfo returns null until setBroadcastInfo has been called.
 */
using garvino.dm.deviceapi;
namespace garvino.dm.deviceapi
{
	[global::IKVM.Attributes.SourceFile(null)]
	public class BroadcastInfoEvent : java.util.EventObject
	{
		private garvino.dm.deviceapi.xml.SrsListenerMessages.BroadcastInfoMessage broadcastInfo;
		
		public virtual void setBroadcastInfo(garvino.dm.deviceapi.xml.SrsListenerMessages.BroadcastInfoMessage slmbim)
		{
			broadcastInfo = slmbim;
		}
		
		/// <summary>
		/// The source goes to EventObject, which keeps it for getSource; the message is attached
		/// afterwards.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BroadcastInfoEvent(object source) : base(source)
		{
		}
		
		public virtual garvino.dm.deviceapi.xml.SrsListenerMessages.BroadcastInfoMessage getBroadcastInfo()
		{
			return broadcastInfo;
		}
	
	}

}
