using IKVM.Attributes;

namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Base of the handlers of incoming messages: setMessage takes the message, execute acts on it.
	/// </summary>
	[SourceFile("MessageHandler.java")]
	public abstract class MessageHandler : java.lang.Object, IMessageHandler
	{
		/// <summary>
		/// java.lang.String.format pattern for a rejected message; %s is the expected class name.
		/// </summary>
		protected internal static string defaultErrorMessageFormat = "Message is not a %s";

		public abstract void setMessage(garvino.dm.deviceapi.xml.messages.IClientMessage icm);

		public abstract void execute();
	}
}
