using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: what the handheld's screen and the receiver can do. Either part
	/// may be missing; its getter then gives null.
	/// </summary>
	[Root(name = "srs-capabilities", strict = false)]
	public class SrsCapabilitiesMessage : ClientMessage, ISrsCapabilities
	{
		[Element(name = "GraphicsCapabilities", required = false)]
		private GraphicsCapabilities graphicsCapabilities;

		[Element(name = "ReceiverCapabilities", required = false)]
		private ReceiverCapabilities receiverCapabilities;

		public SrsCapabilitiesMessage()
		{
		}

		public virtual IGraphicsCapabilities getGraphicsCapabilities()
		{
			return graphicsCapabilities;
		}

		public virtual IReceiverCapabilities getReceiverCapabilities()
		{
			return receiverCapabilities;
		}
	}
}
