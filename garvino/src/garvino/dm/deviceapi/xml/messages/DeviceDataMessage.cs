using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Raw bytes for the handheld (report screens, splash screen), carried base64-encoded in the
	/// data attribute, e.g. the splash command {30} as &lt;device-data data="Hg=="/&gt;.
	/// </summary>
	[Root(name = "device-data", strict = false)]
	public class DeviceDataMessage : ClientMessage
	{
		[Attribute]
		private string data;

		public DeviceDataMessage(byte[] bytes)
		{
			data = System.Convert.ToBase64String(bytes);
		}
	}
}
