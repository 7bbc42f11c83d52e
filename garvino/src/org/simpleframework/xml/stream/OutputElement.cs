/*
 * Represents one element in an XML output tree. It holds its name, value, reference, output mode
 * and attribute table, plus a namespace scope built from its parent. Structural work goes to the
 * shared NodeWriter: creating a child, committing, removing and the root and committed checks all
 * pass through it. As a result, this object keeps no record of what has been written. A prefix is
 * looked up in its own scope first, then asked of the parent. The mode starts as INHERIT until
 * setMode or setData replaces it.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace org.simpleframework.xml.stream
{
	
	internal sealed class OutputElement:java.lang.Object, OutputNode, Node
	{
		private NamespaceMap scope;
		private OutputNodeMap table;
		private Mode mode;
		private NodeWriter writer;
		private OutputNode parent;
		private System.String name;
		private System.String reference;
		private System.String value;
		
		public OutputNodeMap getAttributes()
		{
			return table;
		}
		
		public OutputNode getParent()
		{
			return parent;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 34, 104, 108, 108, 107, 103, 103, 103 })]
		public OutputElement(OutputNode node, NodeWriter writer, System.String name)
		{
			scope = new PrefixResolver(node);
			table = new OutputNodeMap(this);
			mode = Mode.INHERIT;
			this.writer = writer;
			parent = node;
			this.name = name;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 53, 146, 102, 140 })]
		public System.String getPrefix()
		{
			// Looks up the prefix for this element's own reference; when the scope has none, the
			// parent's prefix is used instead.
			System.String prefix = scope.get(reference);
			if (prefix == null)
			{
				return parent.getPrefix();
			}
			return prefix;
		}
		
		public System.String getReference()
		{
			return reference;
		}
		
		public void  setReference(System.String reference)
		{
			this.reference = reference;
		}
		
		public NamespaceMap getNamespaces()
		{
			return scope;
		}
		
		public System.String getName()
		{
			return name;
		}
		
		public System.String getValue()
		{
			return value;
		}
		
		[LineNumberTable(193)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isRoot()
		{
			return writer.isRoot(this);
		}
		
		public Mode getMode()
		{
			return mode;
		}
		
		public void  setMode(Mode mode)
		{
			this.mode = mode;
		}
		
		public void  setValue(System.String value)
		{
			this.value = value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 78, 99, 102, 144, 139 })]
		public void  setData(bool state)
		{
			if (state)
			{
				mode = Mode.DATA;
			}
			else
			{
				mode = Mode.ESCAPE;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(275)]
		public OutputNode setAttribute(System.String name, System.String value)
		{
			return table.put(name, value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"java.lang.Exception"
		})]
		[LineNumberTable(new byte[] { 160, 186, 108 })]
		public void  remove()
		{
			writer.remove(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"java.lang.Exception"
		})]
		[LineNumberTable(new byte[] { 160, 198, 108 })]
		public void  commit()
		{
			writer.commit(this);
		}
		
		[LineNumberTable(288)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"java.lang.Exception"
		})]
		public OutputNode getChild(System.String name)
		{
			// Children are created by the writer rather than constructed here, with this element
			// passed as their parent.
			return writer.writeElement(this, name);
		}
		
		[LineNumberTable(325)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isCommitted()
		{
			return writer.isCommitted(this);
		}
		
		/// <summary>
		/// Node view of the same attribute table the typed getter returns.
		/// </summary>
		NodeMap Node.getAttributes()
		{
			return getAttributes();
		}
		
		Node Node.getParent()
		{
			return getParent();
		}
	}
}
