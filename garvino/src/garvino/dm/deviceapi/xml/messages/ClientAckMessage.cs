/*
 * Maps an XML ack element to a client message carrying an acknowledged message id.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	[SourceFile("ClientAckMessage.java")]
	[Root(name = "ack", strict = false)]
	public class ClientAckMessage : ClientMessage
	{
		/// <summary>
		/// Marked required, so an ack without messageId fails to read, while strict = false on the
		/// root lets unknown elements pass.
		/// </summary>
		[Element(required = true)]
		private long messageId;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ClientAckMessage()
		{
		}
		public virtual long getMessageId()
		{
			return messageId;
		}
		public virtual void setMessageId(long messageId)
		{
			this.messageId = messageId;
		}
	}
}
