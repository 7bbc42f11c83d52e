/*
 * Declares a single callback that receives an available message as an XML string.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("IEventDispatcher.java")]
	internal interface IEventDispatcher
	{
		void messageAvailable(string xml);
	}
}
