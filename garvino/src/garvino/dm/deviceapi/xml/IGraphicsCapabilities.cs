/*
 * Extends IServiceAvailability, so besides isAvailable it also exposes the device's client area as
 * a DeviceClientArea.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IGraphicsCapabilities.java")]
	[Implements(new[] {
		"garvino.dm.deviceapi.xml.IServiceAvailability"
	})]
	public interface IGraphicsCapabilities : garvino.dm.deviceapi.xml.IServiceAvailability
	{
		garvino.dm.deviceapi.xml.DeviceClientArea getDeviceClientArea();
	}
}
