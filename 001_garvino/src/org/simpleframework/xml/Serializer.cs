using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml
{
	/// <summary>
	/// Reads, validates, and writes annotated objects as XML. Every method declares that it may
	/// throw on failure.
	/// </summary>
	public interface Serializer
	{
		/// <summary>
		/// The reads that take a class create a new instance of that class.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class c, string str);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class c, global::java.io.File f);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class c, global::java.io.InputStream @is);

		/// <summary>
		/// The extra string names the character encoding of the stream.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class c, global::java.io.InputStream @is, string str);

		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::java.lang.Class c, java.io.Reader r);

		/// <summary>
		/// The reads that take an object fill in that instance and do not create a new one.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::System.Object obj, string str);
		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::System.Object obj, global::java.io.File f);

		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::System.Object obj, global::java.io.InputStream @is);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::System.Object obj, global::java.io.InputStream @is, string str);
		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::System.Object obj, java.io.Reader r);

		/// <summary>
		/// Checks that the XML matches the class without keeping an object.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class c, string str);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class c, global::java.io.File f);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class c, global::java.io.InputStream @is);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class c, global::java.io.InputStream @is, string str);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class c, java.io.Reader r);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object obj, global::java.io.File f);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object obj, global::java.io.OutputStream os);
		/// <summary>
		/// The extra string names the character encoding to write with.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object obj, global::java.io.OutputStream os, string str);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object obj, global::java.io.Writer w);
	}
}
