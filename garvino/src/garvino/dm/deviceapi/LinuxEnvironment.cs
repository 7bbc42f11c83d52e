namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Locations used on Linux, where there is no APPDATA folder.
	/// </summary>
	internal static class LinuxEnvironment
	{
		/// <summary>
		/// The folder of DeviceManagerState.properties: the same "garviNo/Device Manager" subfolder
		/// as under APPDATA, placed in the user's home.
		/// </summary>
		internal static readonly string DM_PROPERTY_FILE_PATH = new java.lang.StringBuilder().append(java.lang.System.getProperty("user.home")).append("/garviNo/Device Manager").toString();
	}
}
