// Stand-in for the missing parts of the Simple XML library (org.simpleframework.xml.stream), written for
// this project from its callers (OutputElement, CamelCaseStyle, DmXmlStrategy, Persister): the node
// interfaces, the attribute map, the NodeWriter that turns OutputElements into compact XML text, and the
// naming-style pieces CamelCaseStyle is built from.
namespace org.simpleframework.xml.stream
{
	using System.Collections.Generic;

	public enum Mode
	{
		INHERIT,
		DATA,
		ESCAPE
	}

	/// <summary>
	/// Attributes of an element, as the strategy sees them.
	/// </summary>
	public interface NodeMap
	{
		string get(string name);

		string remove(string name);

		void put(string name, string value);
	}

	internal interface Node
	{
		NodeMap getAttributes();

		Node getParent();
	}

	internal interface OutputNode : Node
	{
		new OutputNodeMap getAttributes();

		string getPrefix();

		string getName();

		string getValue();

		Mode getMode();

		void setValue(string value);

		void setData(bool data);

		OutputNode setAttribute(string name, string value);

		OutputNode getChild(string name);

		void commit();
	}

	internal interface NamespaceMap
	{
		string get(string reference);
	}

	/// <summary>
	/// No namespace annotation is used, so no prefix is ever bound.
	/// </summary>
	internal sealed class PrefixResolver : java.lang.Object, NamespaceMap
	{
		public PrefixResolver(OutputNode parent)
		{
		}

		public string get(string reference)
		{
			return null;
		}
	}

	/// <summary>
	/// Attributes in insertion order. The owner is null when the map holds attributes read from XML.
	/// </summary>
	internal sealed class OutputNodeMap : java.lang.Object, NodeMap
	{
		private readonly OutputNode owner;
		internal readonly List<string> names = new List<string>();
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public OutputNodeMap(OutputNode owner)
		{
			this.owner = owner;
		}

		public OutputNode put(string name, string value)
		{
			if (!values.ContainsKey(name)) names.Add(name);
			values[name] = value;
			return owner;
		}

		void NodeMap.put(string name, string value)
		{
			put(name, value);
		}

		public string get(string name)
		{
			string value;
			return values.TryGetValue(name, out value) ? value : null;
		}

		public string remove(string name)
		{
			string value = get(name);
			names.Remove(name);
			values.Remove(name);
			return value;
		}
	}

	/// <summary>
	/// Writes elements as they are created and committed: a start tag when the first child is created,
	/// the rest (or a whole empty element as name/) on commit. Committing an element first closes its
	/// open descendants. No declaration, no indentation.
	/// </summary>
	internal sealed class NodeWriter : java.lang.Object
	{
		private readonly java.io.Writer writer;
		private readonly List<OutputNode> active = new List<OutputNode>();
		private readonly HashSet<OutputNode> started = new HashSet<OutputNode>();
		private OutputNode root;

		public NodeWriter(java.io.Writer writer)
		{
			this.writer = writer;
		}

		public OutputNode writeRoot(string name)
		{
			root = new OutputElement(null, this, name);
			active.Add(root);
			return root;
		}

		public OutputNode writeElement(OutputNode parent, string name)
		{
			while (active[active.Count - 1] != parent) close(pop());
			if (started.Add(parent)) writer.write("<" + parent.getName() + attributes(parent) + ">");
			OutputNode child = new OutputElement(parent, this, name);
			active.Add(child);
			return child;
		}

		public void commit(OutputNode node)
		{
			if (!active.Contains(node)) return;
			OutputNode top;
			do
			{
				top = pop();
				close(top);
			}
			while (top != node);
			if (node == root) writer.flush();
		}

		public void remove(OutputNode node)
		{
			if (!started.Contains(node)) active.Remove(node);
		}

		public bool isRoot(OutputNode node)
		{
			return node == root;
		}

		public bool isCommitted(OutputNode node)
		{
			return !active.Contains(node);
		}

		private OutputNode pop()
		{
			OutputNode top = active[active.Count - 1];
			active.RemoveAt(active.Count - 1);
			return top;
		}

		private void close(OutputNode node)
		{
			string value = node.getValue();
			if (value != null)
			{
				value = node.getMode() == Mode.DATA ? "<![CDATA[" + value + "]]>" : System.Security.SecurityElement.Escape(value);
			}
			if (started.Contains(node)) writer.write(value + "</" + node.getName() + ">");
			else if (value == null) writer.write("<" + node.getName() + attributes(node) + "/>");
			else writer.write("<" + node.getName() + attributes(node) + ">" + value + "</" + node.getName() + ">");
		}

		private static string attributes(OutputNode node)
		{
			OutputNodeMap map = node.getAttributes();
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			foreach (string name in map.names)
			{
				text.Append(' ').Append(name).Append("=\"").Append(System.Security.SecurityElement.Escape(map.get(name))).Append('"');
			}
			return text.ToString();
		}
	}

	public interface Style
	{
		string getAttribute(string name);

		string getElement(string name);
	}

	/// <summary>
	/// Camel case for element names (first letter upper case) and/or attribute names (first letter lower
	/// case), as flagged; '-', '_' and ' ' separate words.
	/// </summary>
	internal sealed class CamelCaseBuilder : java.lang.Object, Style
	{
		private readonly bool element;
		private readonly bool attribute;

		public CamelCaseBuilder(bool element, bool attribute)
		{
			this.element = element;
			this.attribute = attribute;
		}

		public string getAttribute(string name)
		{
			return attribute ? camel(name, false) : name;
		}

		public string getElement(string name)
		{
			return element ? camel(name, true) : name;
		}

		private static string camel(string name, bool upper)
		{
			if (name == null) return null;
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			foreach (char c in name)
			{
				if (c == '-' || c == '_' || c == ' ') upper = true;
				else
				{
					text.Append(upper ? char.ToUpperInvariant(c) : text.Length == 0 ? char.ToLowerInvariant(c) : c);
					upper = false;
				}
			}
			return text.ToString();
		}
	}

	/// <summary>
	/// A name given to a setter wins; otherwise the style decides.
	/// </summary>
	internal sealed class Builder : java.lang.Object
	{
		private readonly Style style;
		private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();
		private readonly Dictionary<string, string> elements = new Dictionary<string, string>();

		public Builder(Style style)
		{
			this.style = style;
		}

		public string getAttribute(string name)
		{
			string value;
			lock (attributes) { if (attributes.TryGetValue(name, out value)) return value; }
			return style.getAttribute(name);
		}

		public void setAttribute(string name, string value)
		{
			lock (attributes) { attributes[name] = value; }
		}

		public string getElement(string name)
		{
			string value;
			lock (elements) { if (elements.TryGetValue(name, out value)) return value; }
			return style.getElement(name);
		}

		public void setElement(string name, string value)
		{
			lock (elements) { elements[name] = value; }
		}
	}
}
