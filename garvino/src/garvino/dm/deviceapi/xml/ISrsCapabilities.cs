/*
 * Groups the two capability sets, graphics and receiver, each of which can report its own
 * availability.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("ISrsCapabilities.java")]
	public interface ISrsCapabilities
	{
		garvino.dm.deviceapi.xml.IGraphicsCapabilities getGraphicsCapabilities();

		garvino.dm.deviceapi.xml.IReceiverCapabilities getReceiverCapabilities();
	}
}
