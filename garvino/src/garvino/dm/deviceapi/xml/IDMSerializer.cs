/*
 * Declares object conversion over streams: deserialize reads an instance of the given class from
 * an input stream, and serialize writes an object to an output stream, returning a bool.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace garvino.dm.deviceapi.xml
{
	[SourceFile("IDMSerializer.java")]
	public interface IDMSerializer
	{
		object deserialize(java.io.InputStream @is, java.lang.Class c);

		bool serialize(java.io.OutputStream os, object obj);
	}
}
