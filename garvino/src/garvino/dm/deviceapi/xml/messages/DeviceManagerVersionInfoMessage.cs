using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// From the Device Manager: its version, the answer to request-device-manager-version.
	/// </summary>
	[Root(name = "device-manager-version-info", strict = false)]
	public class DeviceManagerVersionInfoMessage : ClientMessage
	{
		[Attribute(required = false)]
		private string version;

		[Attribute(required = false)]
		private string date;

		public DeviceManagerVersionInfoMessage()
		{
		}

		public virtual string getVersion()
		{
			return version;
		}

		public virtual string getDate()
		{
			return date;
		}
	}
}
