namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// Base of every message between the library and the Device Manager. By default a message is
	/// its Simple XML form (the annotated fields of the subclass, written with DmXmlStrategy) and
	/// the bytes of that text. The service ID is not part of the XML.
	/// Declares no isGuaranteedMessage: the client asks SubscribeMessage itself.
	/// </summary>
	public class ClientMessage : java.lang.Object, IClientMessage
	{
		private int serviceID;

		public ClientMessage()
		{
		}

		public virtual int getServiceID()
		{
			return serviceID;
		}

		public virtual void setServiceID(int serviceID)
		{
			this.serviceID = serviceID;
		}

		public virtual string getXML()
		{
			return getSimpleXml(this);
		}

		/// <summary>
		/// The XML text in the platform charset.
		/// </summary>
		public virtual byte[] getBytes()
		{
			return java.lang.String.instancehelper_getBytes(getXML());
		}

		protected internal static string getSimpleXml(object o)
		{
			java.io.StringWriter writer = new java.io.StringWriter();
			new org.simpleframework.xml.core.Persister(new DmXmlStrategy()).write(o, writer);
			return writer.toString();
		}

		public static void EnsureClassInitialized()
		{
		}
	}
}
