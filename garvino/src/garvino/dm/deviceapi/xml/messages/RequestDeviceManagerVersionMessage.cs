/*
 * Maps the XML root element request-device-manager-version; it declares no fields, and
 * strict=false lets reading ignore unmatched content.
 */
using IKVM.Attributes;
using org.simpleframework.xml;
namespace garvino.dm.deviceapi.xml.messages 
{
[Root(name="request-device-manager-version", strict=false)]
public class RequestDeviceManagerVersionMessage : garvino.dm.deviceapi.xml.messages.ClientMessage
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public RequestDeviceManagerVersionMessage() {
}
}
}
