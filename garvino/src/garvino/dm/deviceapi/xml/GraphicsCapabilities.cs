/*
 * Maps the GraphicsCapabilities XML element to an object with an optional DeviceClientArea child
 * and an optional uf attribute, which isAvailable and setAvailable expose.
 */
using System;
using org.simpleframework.xml;
using org.simpleframework.xml.core;

namespace garvino.dm.deviceapi.xml {

	/// <summary>
	/// With strict=false, unknown elements and attributes in the XML are ignored.
	/// </summary>
	[Root(name="GraphicsCapabilities", strict=false)]
	public class GraphicsCapabilities : IGraphicsCapabilities {
        
		[Element(required=false)]
		private DeviceClientArea deviceClientArea;

		/// <summary>
		/// When the attribute is absent, uf keeps its default of false, so isAvailable reports
		/// false.
		/// </summary>
		[org.simpleframework.xml.Attribute(required=false)]
		private bool uf;
		
		public GraphicsCapabilities() {}
		
		public virtual DeviceClientArea getDeviceClientArea() {
			return deviceClientArea;
		}

		public virtual void setDeviceClientArea(DeviceClientArea dca) {
			this.deviceClientArea = dca;
		}

		public virtual bool isAvailable() {
			return this.uf;
		}

		public virtual void setAvailable(bool available) {
			this.uf = available;
		}
	}

}
