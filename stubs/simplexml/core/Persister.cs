// Stand-in for the missing parts of the Simple XML library (org.simpleframework.xml.core.Persister),
// written for this project from its callers (ClientMessage.getSimpleXml, the message reader,
// DmXmlStrategy). write: ScannerFactory -> Scanner labels -> OutputElement/NodeWriter, Transformer for
// primitive and String values, the strategy's setElement hook for every element. read: System.Xml parse,
// the strategy's getElement hook, a new object whose annotated fields (private ones too) are filled.
namespace org.simpleframework.xml.core
{
	using System.Collections.Generic;
	using System.Xml;
	using org.simpleframework.xml.graph;
	using org.simpleframework.xml.stream;
	using org.simpleframework.xml.transform;

	public class Persister : java.lang.Object, Serializer
	{
		private static readonly ScannerFactory scanners = new ScannerFactory();
		private static readonly Transformer transformer = new Transformer(new EmptyMatcher());
		private readonly TreeStrategy strategy;

		public Persister() : this(new TreeStrategy())
		{
		}

		public Persister(TreeStrategy strategy)
		{
			this.strategy = strategy;
		}

		public virtual void write(object source, java.io.Writer @out)
		{
			java.lang.Class type = ikvm.runtime.Util.getClassFromObject(source);
			OutputNode root = new NodeWriter(@out).writeRoot(scanners.getInstance(type).getName());
			if (!strategy.setElement(type, source, root.getAttributes(), null)) writeContent(root, source, type);
			root.commit();
		}

		private void writeContent(OutputNode node, object source, java.lang.Class type)
		{
			Scanner scanner = scanners.getInstance(type);
			foreach (Label label in scanner.getAttributes())
			{
				object value = label.getContact().get(source);
				if (value != null) node.setAttribute(label.getName(), transformer.write(value, label.getContact().getType()));
				else if (label.getEmpty().Length > 0) node.setAttribute(label.getName(), label.getEmpty());
			}
			foreach (Label label in scanner.getElements())
			{
				object value = label.getContact().get(source);
				// A null element value is skipped even when its label is required, whereas Simple
				// XML throws an ElementException for a required element whose value is null.
				if (value == null) continue;
				if (!label.isList())
				{
					writeElement(node, label.getName(), label.getContact().getType(), value, label.isData());
					continue;
				}
				OutputNode list = label.isInline() ? node : node.getChild(label.getName());
				for (java.util.Iterator i = ((java.util.Collection)value).iterator(); i.hasNext(); )
				{
					object item = i.next();
					if (item == null) continue;
					java.lang.Class actual = ikvm.runtime.Util.getClassFromObject(item);
					writeElement(list, entry(label, actual), label.getEntryType() ?? actual, item, label.isData());
				}
				if (list != node) list.commit();
			}
		}

		private void writeElement(OutputNode parent, string name, java.lang.Class declared, object value, bool data)
		{
			OutputNode child = parent.getChild(name);
			// The strategy's map argument is null here and at every other strategy call in this
			// class, while Simple XML passes its per-call session map there.
			if (!strategy.setElement(declared, value, child.getAttributes(), null))
			{
				if (transformer.valid(declared))
				{
					child.setData(data);
					child.setValue(transformer.write(value, declared));
				}
				else writeContent(child, value, ikvm.runtime.Util.getClassFromObject(value));
			}
			child.commit();
		}

		/// <summary>
		/// List items are named by the entry, else by the item class's root name.
		/// </summary>
		private static string entry(Label label, java.lang.Class type)
		{
			return label.getEntry().Length > 0 ? label.getEntry() : scanners.getInstance(type).getName();
		}

		public virtual object read(java.lang.Class type, string source)
		{
			return readDocument(type, null, source);
		}

		public virtual object read(object value, string source)
		{
			return readDocument(ikvm.runtime.Util.getClassFromObject(value), value, source);
		}

		private object readDocument(java.lang.Class type, object value, string source)
		{
			XmlDocument document = new XmlDocument();
			try
			{
				document.LoadXml(source);
			}
			catch (XmlException e)
			{
				throw new PersistenceException(e, "Invalid XML: %s", e.Message);
			}
			return readElement(document.DocumentElement, type, value, true);
		}

		/// <summary>
		/// Reads one element into value (a new object when null). Unknown attributes and elements fail only
		/// while every enclosing class is strict.
		/// </summary>
		private object readElement(XmlElement element, java.lang.Class declared, object value, bool strict)
		{
			OutputNodeMap attributes = new OutputNodeMap(null);
			foreach (XmlAttribute attribute in element.Attributes) attributes.put(attribute.Name, attribute.Value);
			if (value == null)
			{
				Type type = strategy.getElement(declared, attributes, null);
				if (type == null && transformer.valid(declared)) return transformer.read(element.InnerText, declared);
				value = type != null ? type.getInstance() : create(declared);
				if (type != null && type.isReference()) return value;
			}
			java.lang.Class actual = ikvm.runtime.Util.getClassFromObject(value);
			Scanner scanner = scanners.getInstance(actual);
			strict = strict && scanner.isStrict();
			foreach (Label label in scanner.getAttributes())
			{
				string text = attributes.remove(label.getName());
				if (text != null) label.getContact().set(value, transformer.read(text, label.getContact().getType()));
				else if (label.isRequired()) throw new ValueRequiredException("Unable to satisfy attribute '%s' for %s", label.getName(), actual);
			}
			if (strict && attributes.names.Count > 0) throw new AttributeException("Attribute '%s' does not have a match in %s", attributes.names[0], actual);
			List<XmlElement> children = new List<XmlElement>();
			foreach (XmlNode node in element.ChildNodes) if (node is XmlElement) children.Add((XmlElement)node);
			foreach (Label label in scanner.getElements())
			{
				if (label.isList() && label.isInline())
				{
					string name = label.getEntry().Length > 0 || label.getEntryType() == null ? label.getEntry() : entry(label, label.getEntryType());
					label.getContact().set(value, readList(children.FindAll(c => c.Name == name), label, strict));
					children.RemoveAll(c => c.Name == name);
					continue;
				}
				XmlElement child = children.Find(c => c.Name == label.getName());
				if (child == null)
				{
					if (label.isRequired()) throw new ValueRequiredException("Unable to satisfy element '%s' for %s", label.getName(), actual);
					continue;
				}
				children.Remove(child);
				if (!label.isList()) label.getContact().set(value, readElement(child, label.getContact().getType(), null, strict));
				else
				{
					List<XmlElement> items = new List<XmlElement>();
					foreach (XmlNode node in child.ChildNodes) if (node is XmlElement) items.Add((XmlElement)node);
					label.getContact().set(value, readList(items, label, strict));
				}
			}
			// An unmatched element raises a plain PersistenceException here, where Simple XML
			// throws an ElementException, a subclass of PersistenceException.
			if (strict && children.Count > 0) throw new PersistenceException("Element '%s' does not have a match in %s", children[0].Name, actual);
			return value;
		}

		private java.util.ArrayList readList(List<XmlElement> items, Label label, bool strict)
		{
			if (label.getEntryType() == null) throw new PersistenceException("No item type given for list '%s'", label.getName());
			java.util.ArrayList list = new java.util.ArrayList();
			foreach (XmlElement item in items) list.add(readElement(item, label.getEntryType(), null, strict));
			return list;
		}

		private static object create(java.lang.Class type)
		{
			java.lang.reflect.Constructor constructor = type.getDeclaredConstructor(new java.lang.Class[0]);
			if (!constructor.isAccessible()) constructor.setAccessible(true);
			return constructor.newInstance(new object[0]);
		}

		// The other Serializer members only turn their source or target into text.

		public virtual object read(java.lang.Class type, java.io.File file) { return read(type, System.IO.File.ReadAllText(file.getAbsolutePath())); }

		public virtual object read(java.lang.Class type, java.io.InputStream stream) { return read(type, stream, "UTF-8"); }

		public virtual object read(java.lang.Class type, java.io.InputStream stream, string charset) { return read(type, text(stream, charset)); }

		public virtual object read(java.lang.Class type, java.io.Reader reader) { return read(type, text(reader)); }

		public virtual object read(object value, java.io.File file) { return read(value, System.IO.File.ReadAllText(file.getAbsolutePath())); }

		public virtual object read(object value, java.io.InputStream stream) { return read(value, stream, "UTF-8"); }

		public virtual object read(object value, java.io.InputStream stream, string charset) { return read(value, text(stream, charset)); }

		public virtual object read(object value, java.io.Reader reader) { return read(value, text(reader)); }

		public virtual bool validate(java.lang.Class type, string source) { read(type, source); return true; }

		public virtual bool validate(java.lang.Class type, java.io.File file) { read(type, file); return true; }

		public virtual bool validate(java.lang.Class type, java.io.InputStream stream) { read(type, stream); return true; }

		public virtual bool validate(java.lang.Class type, java.io.InputStream stream, string charset) { read(type, stream, charset); return true; }

		public virtual bool validate(java.lang.Class type, java.io.Reader reader) { read(type, reader); return true; }

		public virtual void write(object source, java.io.File file) { System.IO.File.WriteAllText(file.getAbsolutePath(), text(source)); }

		public virtual void write(object source, java.io.OutputStream stream) { write(source, stream, "UTF-8"); }

		public virtual void write(object source, java.io.OutputStream stream, string charset) { stream.write(System.Text.Encoding.GetEncoding(charset).GetBytes(text(source))); }

		private string text(object source)
		{
			java.io.StringWriter writer = new java.io.StringWriter();
			write(source, writer);
			return writer.toString();
		}

		private static string text(java.io.InputStream stream, string charset)
		{
			System.IO.MemoryStream bytes = new System.IO.MemoryStream();
			byte[] buffer = new byte[4096];
			for (int count; (count = stream.read(buffer, 0, buffer.Length)) > 0; ) bytes.Write(buffer, 0, count);
			return System.Text.Encoding.GetEncoding(charset).GetString(bytes.ToArray());
		}

		private static string text(java.io.Reader reader)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			char[] buffer = new char[4096];
			for (int count; (count = reader.read(buffer, 0, buffer.Length)) > 0; ) text.Append(buffer, 0, count);
			return text.ToString();
		}
	}
}
