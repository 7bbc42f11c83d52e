// Stand-in for the missing parts of the Simple XML library (org.simpleframework.xml.core), written for
// this project from its callers (FieldScanner, LabelFactory, ScannerFactory, the exceptions,
// DmXmlStrategy): contacts (annotated fields), labels, the Scanner that collects a class's labels, the
// base exception and the Type a strategy returns.
namespace org.simpleframework.xml.core
{
	using System.Collections.Generic;

	/// <summary>
	/// Base of the library's exceptions; the message is text formatted with list as java String.format does.
	/// </summary>
	public class PersistenceException : java.lang.Exception
	{
		public PersistenceException(string text, params object[] list) : base(java.lang.String.format(text, list))
		{
		}

		public PersistenceException(System.Exception cause, string text, params object[] list) : base(java.lang.String.format(text, list), cause)
		{
		}
	}

	/// <summary>
	/// What a strategy's getElement returns: the object to fill for an element.
	/// </summary>
	public interface Type
	{
		object getInstance();

		object getInstance(java.lang.Class type);

		object getInstance(object value);

		java.lang.Class getType();

		bool isReference();
	}

	internal interface Contact
	{
		java.lang.annotation.Annotation getAnnotation();

		java.lang.Class getType();

		string getName();

		object get(object source);

		void set(object source, object value);
	}

	internal sealed class FieldContact : java.lang.Object, Contact
	{
		private readonly java.lang.reflect.Field field;
		private readonly java.lang.annotation.Annotation label;

		public FieldContact(java.lang.reflect.Field field, java.lang.annotation.Annotation label)
		{
			this.field = field;
			this.label = label;
		}

		public java.lang.annotation.Annotation getAnnotation() { return label; }

		public java.lang.Class getType() { return field.getType(); }

		public string getName() { return field.getName(); }

		public object get(object source) { return field.get(source); }

		public void set(object source, object value) { field.set(source, value); }
	}

	/// <summary>
	/// The contacts of a class, in scanning order.
	/// </summary>
	internal class ContactList : java.util.ArrayList
	{
	}

	/// <summary>
	/// A class and its superclasses below java.lang.Object, base class first, so inherited fields come first.
	/// </summary>
	internal sealed class Hierarchy : java.util.LinkedList
	{
		public Hierarchy(java.lang.Class type)
		{
			List<java.lang.Class> types = new List<java.lang.Class>();
			for (java.lang.Class c = type; c != null && c != ikvm.runtime.Util.getClassFromTypeHandle(typeof(java.lang.Object).TypeHandle); c = c.getSuperclass())
			{
				types.Insert(0, c);
			}
			foreach (java.lang.Class c in types) add(c);
		}
	}

	internal interface Label
	{
		Contact getContact();

		/// <summary>The annotation's name, else the field name.</summary>
		string getName();

		bool isAttribute();

		bool isRequired();

		bool isData();

		/// <summary>Attribute text written for a null value ("" writes nothing).</summary>
		string getEmpty();

		bool isList();

		bool isInline();

		/// <summary>Name of each list item element ("" means the item class's root name).</summary>
		string getEntry();

		/// <summary>Class of the list items, null when the annotation gives none.</summary>
		java.lang.Class getEntryType();
	}

	internal abstract class BaseLabel : java.lang.Object, Label
	{
		protected Contact contact;
		protected string name;
		protected string empty = "";
		protected string entry = "";
		protected bool attribute;
		protected bool @required;
		protected bool data;
		protected bool list;
		protected bool inline;
		protected java.lang.Class entryType;

		protected BaseLabel(Contact contact, string name)
		{
			this.contact = contact;
			this.name = name == null || name.Length == 0 ? contact.getName() : name;
		}

		public Contact getContact() { return contact; }

		public string getName() { return name; }

		public bool isAttribute() { return attribute; }

		public bool isRequired() { return @required; }

		public bool isData() { return data; }

		public string getEmpty() { return empty; }

		public bool isList() { return list; }

		public bool isInline() { return inline; }

		public string getEntry() { return entry; }

		public java.lang.Class getEntryType() { return entryType; }
	}

	/// <summary>
	/// Takes every value of the wrapped label once, so later calls do not go back to the annotation.
	/// </summary>
	internal sealed class CacheLabel : BaseLabel
	{
		public CacheLabel(Label label) : base(label.getContact(), label.getName())
		{
			attribute = label.isAttribute();
			@required = label.isRequired();
			data = label.isData();
			empty = label.getEmpty();
			list = label.isList();
			inline = label.isInline();
			entry = label.getEntry();
			entryType = label.getEntryType();
		}
	}

	internal sealed class ElementLabel : BaseLabel
	{
		public ElementLabel(Contact contact, Element label) : base(contact, label.name())
		{
			@required = label.@required();
			data = label.data();
		}
	}

	internal sealed class AttributeLabel : BaseLabel
	{
		public AttributeLabel(Contact contact, Attribute label) : base(contact, label.name())
		{
			attribute = true;
			@required = label.@required();
			empty = label.empty();
		}
	}

	internal sealed class ElementListLabel : BaseLabel
	{
		public ElementListLabel(Contact contact, ElementList label) : base(contact, label.name())
		{
			list = true;
			@required = label.@required();
			data = label.data();
			inline = label.inline();
			entry = label.entry();
			entryType = label.type();
		}
	}

	// The labels below are named by LabelFactory but no field carries their annotations; they act as
	// optional elements named after the field.
	internal sealed class ElementArrayLabel : BaseLabel
	{
		public ElementArrayLabel(Contact contact, ElementArray label) : base(contact, label.name())
		{
		}
	}

	internal sealed class ElementMapLabel : BaseLabel
	{
		public ElementMapLabel(Contact contact, ElementMap label) : base(contact, label.name())
		{
		}
	}

	internal sealed class VersionLabel : BaseLabel
	{
		public VersionLabel(Contact contact, Version label) : base(contact, null)
		{
		}
	}

	internal sealed class TextLabel : BaseLabel
	{
		public TextLabel(Contact contact, Text label) : base(contact, null)
		{
		}
	}

	/// <summary>
	/// The root name (Root.name, else the class's simple name), the strict flag (Root.strict, true without
	/// Root) and the attribute and element labels of a class.
	/// </summary>
	internal sealed class Scanner : java.lang.Object
	{
		private readonly string name;
		private readonly bool strict;
		private readonly List<Label> attributes = new List<Label>();
		private readonly List<Label> elements = new List<Label>();

		public Scanner(java.lang.Class type)
		{
			Root root = (Root)type.getAnnotation(ikvm.runtime.Util.getClassFromTypeHandle(typeof(Root).TypeHandle));
			name = root != null && root.name().Length > 0 ? root.name() : ikvm.runtime.Util.getInstanceTypeFromClass(type).Name;
			strict = root == null || root.strict();
			java.util.Iterator iterator = new FieldScanner(type).iterator();
			while (iterator.hasNext())
			{
				Contact contact = (Contact)iterator.next();
				Label label = LabelFactory.getInstance(contact, contact.getAnnotation());
				(label.isAttribute() ? attributes : elements).Add(label);
			}
		}

		public string getName() { return name; }

		public bool isStrict() { return strict; }

		public List<Label> getAttributes() { return attributes; }

		public List<Label> getElements() { return elements; }
	}
}
