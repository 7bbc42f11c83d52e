// Stand-in for the missing parts of the Simple XML library (org.simpleframework.xml.graph), written for
// this project from its caller DmXmlStrategy: the strategy hooks the Persister calls for every element.
namespace org.simpleframework.xml.graph
{
	/// <summary>
	/// The base strategy changes nothing: getElement returns null (the reader creates the declared class)
	/// and setElement returns false (the writer still writes the content).
	/// </summary>
	public class TreeStrategy : java.lang.Object
	{
		public TreeStrategy()
		{
		}

		public virtual org.simpleframework.xml.core.Type getElement(java.lang.Class type, org.simpleframework.xml.stream.NodeMap node, java.util.Map map)
		{
			return null;
		}

		public virtual bool setElement(java.lang.Class type, object value, org.simpleframework.xml.stream.NodeMap node, java.util.Map map)
		{
			return false;
		}
	}
}
