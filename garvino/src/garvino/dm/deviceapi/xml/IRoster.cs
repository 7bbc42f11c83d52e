/*
 * Declares a roster as a collection of responders plus a RosterType.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IRoster.java")]
	public interface IRoster
	{
		java.util.Collection getResponders();


		garvino.dm.deviceapi.xml.RosterType getType();
	}
}
