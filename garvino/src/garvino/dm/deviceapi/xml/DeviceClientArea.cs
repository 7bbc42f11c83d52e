using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// The drawable area of the handheld's screen, read as the deviceClientArea element of
	/// GraphicsCapabilities, e.g. &lt;deviceClientArea width="480"/&gt;. Only the width is used
	/// (a width over 320 selects the touch layout of the reports).
	/// </summary>
	[Root(name = "deviceClientArea", strict = false)]
	public class DeviceClientArea
	{
		[Attribute(required = false)]
		private int width;

		public DeviceClientArea()
		{
		}

		public virtual int getWidth()
		{
			return width;
		}
	}
}
