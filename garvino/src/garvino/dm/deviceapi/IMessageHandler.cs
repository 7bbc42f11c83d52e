/*
 * Declares a handler that is given a client message through setMessage and then run through
 * execute.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	[SourceFile("IMessageHandler.java")]
	internal interface IMessageHandler
	{
		void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm);


		void execute();
	}
}
