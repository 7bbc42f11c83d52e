/*
 * Declares one check, isAvailable, which both capability interfaces extend.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IServiceAvailability.java")]
	public interface IServiceAvailability
	{
		bool isAvailable();
	}
}
