namespace garvino.dm.deviceapi.languages
{
	/// <summary>
	/// Texts of the handheld reports (titles and labels) for the current locale. They are read from
	/// the embedded resources garvino/dm/deviceapi/languages/MobiTouch_&lt;language&gt;_&lt;COUNTRY&gt;.properties;
	/// a locale without a file of its own gets the en_US texts.
	/// </summary>
	internal sealed class MobiTouchResourceBundle
	{
		private const string RESOURCE_BASE = "garvino/dm/deviceapi/languages/MobiTouch_";

		private static java.util.Properties texts;

		public static void setResourceBundle(java.util.Locale locale)
		{
			java.util.Properties p = load(locale.getLanguage() + "_" + locale.getCountry());
			if (p == null)
			{
				p = load("en_US");
			}
			texts = p;
		}

		public static string getString(string key)
		{
			return (string) texts.get(key);
		}

		private static java.util.Properties load(string suffix)
		{
			java.io.InputStream stream = ikvm.runtime.Util.getClassFromTypeHandle(typeof(MobiTouchResourceBundle).TypeHandle).getClassLoader().getResourceAsStream(RESOURCE_BASE + suffix + ".properties");
			if (stream == null)
			{
				return null;
			}
			java.util.Properties p = new java.util.Properties();
			try
			{
				p.load(stream);
			}
			finally
			{
				stream.close();
			}
			return p;
		}
	}
}
