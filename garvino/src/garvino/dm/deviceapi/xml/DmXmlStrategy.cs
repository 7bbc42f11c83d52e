/*
 * Adjusts Simple XML's TreeStrategy for three declared interface types: IQuestion, IResponder and
 * IQuestionChoice. On write, setElement lets the base strategy fill the node first and then sets
 * the "class" attribute to a short name: Question, Responder or Choice. On read, getElement
 * removes that attribute for these interfaces without reading it and returns a DmType. The DmType
 * maps each interface to its concrete class (Question, Responder or QuestionChoice) and builds it
 * through the no-argument constructor. Every other declared type goes through the base strategy
 * unchanged in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

using java.io;
using java.lang;

using org.simpleframework.xml;
using org.simpleframework.xml.graph;
using org.simpleframework.xml.core;
using org.simpleframework.xml.stream;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile(null)]
	public class DmXmlStrategy : TreeStrategy
	{
		/// <summary>
		/// Attribute name used both to remove the type hint on read and to write it on write; set
		/// to "class" in the constructor.
		/// </summary>
		private string CLASS_STR;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DmXmlStrategy()
		{
			this.CLASS_STR = "class";
		}

		[MethodImpl(MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
		public override org.simpleframework.xml.core.Type getElement(java.lang.Class type, NodeMap node, java.util.Map map)
		{
			// Only an exact match on the declared type counts, so a field declared as a concrete
			// class or any other interface falls through to the base strategy.
			if (java.lang.Object.instancehelper_equals(type, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQuestion).TypeHandle)) || java.lang.Object.instancehelper_equals(type, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IResponder).TypeHandle)) || java.lang.Object.instancehelper_equals(type, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQuestionChoice).TypeHandle)))
			{
				// The attribute's value is discarded, so the concrete class is chosen from the
				// declared type alone, not from the name stored in the XML.
				node.@remove(this.CLASS_STR);
				return new DmXmlStrategy.DmType(type);
			}
			return base.getElement(type, node, map);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool setElement(java.lang.Class type, object value, NodeMap node, java.util.Map map)
		{
			// The base runs first, so any "class" value it writes is replaced below by the short
			// name for these three interfaces.
			bool skipContent = base.setElement(type, value, node, map);
			if (java.lang.Object.instancehelper_equals(type, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQuestion).TypeHandle)))
			{
				node.put(this.CLASS_STR, "Question");
			}
			else if (java.lang.Object.instancehelper_equals(type, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IResponder).TypeHandle)))
			{
				node.put(this.CLASS_STR, "Responder");
			}
			else if (java.lang.Object.instancehelper_equals(type, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQuestionChoice).TypeHandle)))
			{
				node.put(this.CLASS_STR, "Choice");
			}
			// The base strategy's result is passed back unchanged; the extra attribute does not
			// change it.
			return skipContent;
		}

		/// <summary>
		/// Type returned for the three interfaces, remembering the declared interface so an
		/// instance can be built on demand.
		/// </summary>
		[SourceFile(null), InnerClass(null, Modifiers.Public | Modifiers.Static), Implements(new string[] { "org.simpleframework.xml.core.Type" })]
		public class DmType : java.lang.Object, org.simpleframework.xml.core.Type
		{
			private java.lang.Class type;
			internal object instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DmType(java.lang.Class c)
			{
				this.type = c;
			}

			[MethodImpl(MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
			public virtual object getInstance(java.lang.Class c)
			{
				if (java.lang.Object.instancehelper_equals(c, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQuestion).TypeHandle)))
				{
					c = ikvm.runtime.Util.getClassFromTypeHandle(typeof(Question).TypeHandle);
				}
				else if (java.lang.Object.instancehelper_equals(c, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IResponder).TypeHandle)))
				{
					c = ikvm.runtime.Util.getClassFromTypeHandle(typeof(Responder).TypeHandle);
				}
				else if (java.lang.Object.instancehelper_equals(c, ikvm.runtime.Util.getClassFromTypeHandle(typeof(IQuestionChoice).TypeHandle)))
				{
					c = ikvm.runtime.Util.getClassFromTypeHandle(typeof(QuestionChoice).TypeHandle);
				}
				java.lang.reflect.Constructor constructor = c.getDeclaredConstructor(new java.lang.Class[0]);
				// Making the constructor accessible lets a private or package-level no-argument
				// constructor be called as well.
				if (!constructor.isAccessible())
				{
					constructor.setAccessible(true);
				}
				return constructor.newInstance(new object[0]);
			}

			[MethodImpl(MethodImplOptions.NoInlining), IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
			public virtual object getInstance()
			{
				// Each call builds a new object of the mapped concrete class.
				return this.getInstance(this.type);
			}

			[IKVM.Attributes.Throws(new string[] { "java.lang.Exception" })]
			public virtual object getInstance(object value)
			{
				// Returns the given object unchanged, with no type check.
				return value;
			}

			public virtual java.lang.Class getType()
			{
				return this.type;
			}

			public virtual bool isReference()
			{
				// false tells the deserializer that the object is new and its content must still
				// be read into it.
				return false;
			}
		}
	}
}
