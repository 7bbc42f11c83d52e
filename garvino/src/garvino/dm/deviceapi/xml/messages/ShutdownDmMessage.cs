/*
 * An empty client message that serializes under the root element shutdownDm; non-strict mode
 * ignores unmapped XML content when reading.
 */
namespace garvino.dm.deviceapi.xml.messages
{
    [org.simpleframework.xml.Root(name = "shutdownDm", strict = false)]
    public class ShutdownDmMessage : ClientMessage
    {
        public ShutdownDmMessage()
        {
        }
    }
}
