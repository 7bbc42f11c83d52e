/*
 * Builds a fixed heartbeat client message: the constructor sets its XML once, and both accessors
 * return that same text unchanged.
 */
namespace garvino.dm.deviceapi.xml
{
    public class DeviceHeartbeatMessage : garvino.dm.deviceapi.xml.messages.ClientMessage
    {
        private string xml;

        public DeviceHeartbeatMessage()
        {
            this.xml = "<heartbeat/>";
        }

        public override string getXML()
        {
            return this.xml;
        }

        public override byte[] getBytes()
        {
            // Java's String.getBytes without a charset encodes with the platform default charset.
            return java.lang.String.instancehelper_getBytes(this.xml);
        }
    }
}
