namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// Tells the operating system apart by the os.name system property, e.g. "Windows 10",
	/// "Mac OS X" or "Linux".
	/// </summary>
	internal static class OSdetection
	{
		private static string getOSName()
		{
			return java.lang.System.getProperty("os.name").ToLowerInvariant();
		}

		internal static bool isWindowsOS()
		{
			return getOSName().StartsWith("windows", System.StringComparison.Ordinal);
		}

		internal static bool isMacOS()
		{
			return getOSName().StartsWith("mac", System.StringComparison.Ordinal);
		}

		internal static bool isLinuxOS()
		{
			return getOSName().StartsWith("linux", System.StringComparison.Ordinal);
		}
	}
}
