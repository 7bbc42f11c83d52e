using org.simpleframework.xml;

namespace garvino.dm.deviceapi.xml.messages {
	/// <summary>
	/// Has no fields. Because strict=false, any child content of the element is ignored.
	/// </summary>
	[Root(name="SuccessfulRequest", strict=false)]
	public class SuccessfulRequestMessage : ClientMessage {

	}

}
