using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages {
	/// <summary>
	/// Has no fields. Because Strict=false, any child content of the element is ignored.
	/// </summary>
	[Root(Name="SuccessfulRequest", Strict=false)]
	public class SuccessfulRequestMessage : ClientMessage {

	}

}
