/*
 * Declares a client message with a settable integer service id and read-only XML and byte-array
 * forms.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml.messages
{
	[SourceFile("IClientMessage.java")]
	public interface IClientMessage
	{
		int getServiceID();

		void setServiceID(int serviceID);


		string getXML();

		byte[] getBytes();
	}
}
