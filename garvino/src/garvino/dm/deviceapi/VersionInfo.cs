namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The Device Manager's version as the library received it; immutable.
	/// </summary>
	public class VersionInfo
	{
		private readonly string version;
		private readonly string date;

		public VersionInfo(string version, string date)
		{
			this.version = version;
			this.date = date;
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
