/*
 * Wraps a service-list object as a client message, but getXML always throws NoClassDefFoundError,
 * so getBytes, which converts that XML to bytes, throws too; the constructor only stores the
 * object.
 */
namespace garvino.dm.deviceapi.xml.messages
{
	using garvino.dm.deviceapi.xml.messages;
	using global::ikvm.lang;
	using System.Runtime.CompilerServices;

	public class ServiceListMessage : garvino.dm.deviceapi.xml.messages.ClientMessage
	{

		private object serviceList;

[MethodImpl(MethodImplOptions.NoInlining)]
 public override string getXML() {
    throw new java.lang.NoClassDefFoundError("garvino.dm.IServiceList");
}
[MethodImpl(MethodImplOptions.NoInlining)]
public ServiceListMessage(object isl){
        serviceList = isl;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public override byte[] getBytes(){
    return java.lang.String.instancehelper_getBytes(getXML());
}
}
}
