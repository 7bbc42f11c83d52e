/*
 * Declares the XML serializer contract in three groups: read, validate and write. Read and
 * validate take a string, a File, an InputStream with or without a charset name, or a Reader.
 * Write targets a File, an OutputStream with or without a charset name, or a Writer. Every method
 * is declared to throw java.lang.Exception, so each caller must handle failure.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.simpleframework.xml
{
	public interface Serializer
	{
		/// <summary>
		/// Class-based reads return a new object of the given type built from the source.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class type, string source);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class type, global::java.io.File file);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class type, global::java.io.InputStream stream);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::java.lang.Class type, global::java.io.InputStream stream, string charset);

		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::java.lang.Class type, java.io.Reader reader);

		/// <summary>
		/// Object-based reads take an existing instance in place of a class and return an object.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::System.Object value, string source);
		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::System.Object value, global::java.io.File file);

		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::System.Object value, global::java.io.InputStream stream);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		global::System.Object read(global::System.Object value, global::java.io.InputStream stream, string charset);
		[Throws(new[] {
			"java.lang.Exception"
		})]
		global::System.Object read(global::System.Object value, java.io.Reader reader);

		/// <summary>
		/// Validate checks a source against a class and answers with a bool instead of returning an
		/// object.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class type, string source);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class type, global::java.io.File file);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class type, global::java.io.InputStream stream);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class type, global::java.io.InputStream stream, string charset);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		bool validate(global::java.lang.Class type, java.io.Reader reader);

		/// <summary>
		/// Write has no string target; output goes only to a file, a stream or a writer.
		/// </summary>
		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object source, global::java.io.File file);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object source, global::java.io.OutputStream stream);
		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object source, global::java.io.OutputStream stream, string charset);

		[Throws(new[] {
			"java.lang.Exception"
		})]

		void write(global::System.Object source, global::java.io.Writer @out);
	}
}
