/*
 * Implements Style by delegation: every getter and setter forwards to a Builder that wraps a
 * CamelCaseBuilder, which receives the constructor's element and attribute flags.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml.stream
{
	[Implements(new[] {
		"org.simpleframework.xml.stream.Style"
	})]
	public class CamelCaseStyle : global::java.lang.Object, global::org.simpleframework.xml.stream.Style
	{
		// Holds the CamelCaseBuilder; it is used only to construct builder.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::org.simpleframework.xml.stream.Style style;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private global::org.simpleframework.xml.stream.Builder builder;
		[MethodImpl(MethodImplOptions.NoInlining)]

		public CamelCaseStyle(bool element, bool attribute)
		{
			// Assigned first because the Builder on the next line is built around it.
			this.@style = new org.simpleframework.xml.stream.CamelCaseBuilder(element, attribute);
			this.@builder = new org.simpleframework.xml.stream.Builder(this.@style);
		}
		// Passes true for elements and false for attributes.
		[MethodImpl(MethodImplOptions.NoInlining)]

		public CamelCaseStyle() : this(true, false)
		{
		}
		// Attribute and element lookups and setters all go through builder, never straight to
		// style.
		[MethodImpl(MethodImplOptions.NoInlining)]

		public virtual string getAttribute(string name)
		{
			return this.@builder.getAttribute(name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]

		public virtual void setAttribute(string name, string value)
		{
			this.@builder.setAttribute(name, value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]

		public virtual string getElement(string name)
		{
			return this.@builder.getElement(name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]

		public virtual void setElement(string name, string value)
		{
			this.@builder.setElement(name, value);
		}
	}
}
