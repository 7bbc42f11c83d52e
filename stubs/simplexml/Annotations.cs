// Stand-in for the missing parts of the Simple XML library (org.simpleframework.xml), written for this
// project from its callers: the .NET attribute classes behind [Root], [Attribute], [Element] and
// [ElementList], and the Version/Text annotation interfaces that FieldScanner and LabelFactory name.
namespace org.simpleframework.xml
{
	public interface Version : java.lang.annotation.Annotation
	{
	}

	public interface Text : java.lang.annotation.Annotation
	{
	}

	/// <summary>
	/// [Root] on a class.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Class, Inherited = false)]
	public sealed class RootAttribute : System.Attribute, Root
	{
		public string name = "";
		public bool strict = true;

		string Root.name() { return name; }
		bool Root.strict() { return strict; }
	}

	/// <summary>
	/// [Attribute] on a field. The object[] constructor takes the encoded form (tag, descriptor, then
	/// name/value pairs).
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = false)]
	public sealed class AttributeAttribute : System.Attribute, Attribute
	{
		public string name = "";
		public bool @required = true;
		public string empty = "";

		public AttributeAttribute()
		{
		}

		public AttributeAttribute(object[] definition)
		{
			for (int i = 2; i + 1 < definition.Length; i += 2)
			{
				string key = (string)definition[i];
				if (key == "required") @required = (bool)definition[i + 1];
				else if (key == "name") name = (string)definition[i + 1];
				else if (key == "empty") empty = (string)definition[i + 1];
			}
		}

		string Attribute.name() { return name; }
		bool Attribute.@required() { return @required; }
		string Attribute.empty() { return empty; }
	}

	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = false)]
	public sealed class ElementAttribute : System.Attribute, Element
	{
		public string name = "";
		public bool @required = true;
		public bool data;

		string Element.name() { return name; }
		bool Element.@required() { return @required; }
		bool Element.data() { return data; }
	}

	/// <summary>
	/// [ElementList] on a java.util.List or java.util.Collection field; type is the class of the items.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field, Inherited = false)]
	public sealed class ElementListAttribute : System.Attribute, ElementList
	{
		public string name = "";
		public string entry = "";
		public System.Type type;
		public bool @required = true;
		public bool inline;
		public bool data;
		public bool empty = true;

		string ElementList.name() { return name; }
		string ElementList.entry() { return entry; }
		java.lang.Class ElementList.type() { return type == null ? null : ikvm.runtime.Util.getClassFromType(type); }
		bool ElementList.@required() { return @required; }
		bool ElementList.inline() { return inline; }
		bool ElementList.data() { return data; }
		bool ElementList.empty() { return empty; }
	}
}
