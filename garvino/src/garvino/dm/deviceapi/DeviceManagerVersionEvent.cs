/*
 * Event object that carries a device manager version-info message from its source to listeners.
 */
using garvino.dm.deviceapi.xml.messages;

namespace garvino.dm.deviceapi
{
	internal sealed class DeviceManagerVersionEvent : java.util.EventObject
	{
		/// <summary>
		/// Stays null until setVersionInfo is called; SrsManager.fireVersion reads this field
		/// directly as well as through getVersionInfo.
		/// </summary>
		internal DeviceManagerVersionInfoMessage versionInfo;

		public void setVersionInfo(DeviceManagerVersionInfoMessage versionInfo)
		{
			this.versionInfo = versionInfo;
		}

		public DeviceManagerVersionEvent(object source)
			: base(source)
		{

		}

		public DeviceManagerVersionInfoMessage getVersionInfo()
		{
			return versionInfo;
		}
	}
}
