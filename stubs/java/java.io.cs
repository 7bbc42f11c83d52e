// Stand-in for the IKVM runtime: the java.io types and members this project calls, on System.IO,
// failing with java.io.IOException / FileNotFoundException. Written for this project from its callers.
using System.Collections.Generic;
using Stream = System.IO.Stream;

namespace java.io
{
	public partial class File : java.lang.Object
	{
		public static readonly string separator = System.IO.Path.DirectorySeparatorChar.ToString();
		private static readonly List<string> deleteOnExitPaths = new List<string>();
		private readonly string path;

		public File(string pathname)
		{
			if (pathname == null) throw new java.lang.NullPointerException();
			path = pathname;
		}

		public virtual bool exists() { return System.IO.File.Exists(path) || System.IO.Directory.Exists(path); }

		/// <summary>Deletes the file or empty directory; false when that fails.</summary>
		public virtual bool delete()
		{
			try
			{
				if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
				else if (System.IO.Directory.Exists(path)) System.IO.Directory.Delete(path);
				else return false;
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>Creates the directory and its parents; false if it already exists or cannot be made.</summary>
		public virtual bool mkdirs()
		{
			if (exists()) return false;
			try
			{
				System.IO.Directory.CreateDirectory(path);
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Path.GetFullPath also resolves "." and ".." segments, so "a/../b" comes back as the
		/// working directory plus "b", where Java's getAbsolutePath keeps them and only
		/// getCanonicalPath removes them.
		/// </summary>
		public virtual string getAbsolutePath() { return System.IO.Path.GetFullPath(path); }

		/// <summary>The file is deleted when the process exits.</summary>
		public virtual void deleteOnExit()
		{
			lock (deleteOnExitPaths)
			{
				if (deleteOnExitPaths.Count == 0)
				{
					System.AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
					{
						lock (deleteOnExitPaths)
						{
							for (int i = deleteOnExitPaths.Count - 1; i >= 0; i--) new File(deleteOnExitPaths[i]).delete();
						}
					};
				}
				deleteOnExitPaths.Add(getAbsolutePath());
			}
		}

		internal static Stream open(string name, System.IO.FileMode mode, System.IO.FileAccess access)
		{
			if (name == null) throw new java.lang.NullPointerException();
			try
			{
				return new System.IO.FileStream(name, mode, access, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete);
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException
				|| e is System.ArgumentException || e is System.NotSupportedException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}
	}

	/// <summary>Byte input; the stand-in's own streams read from a .NET stream.</summary>
	public abstract partial class InputStream : java.lang.Object
	{
		internal Stream stream;

		public virtual int read()
		{
			try
			{
				return stream.ReadByte();
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException)
			{
				throw new IOException(e.Message);
			}
		}

		public virtual int read(byte[] b, int off, int len)
		{
			if (b == null) throw new java.lang.NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new java.lang.IndexOutOfBoundsException("off " + off + ", len " + len);
			if (len == 0) return 0;
			if (stream == null)
			{
				int n = 0;
				for (int c; n < len && (c = read()) >= 0; n++) b[off + n] = (byte)c;
				return n == 0 ? -1 : n;
			}
			try
			{
				int n = stream.Read(b, off, len);
				return n <= 0 ? -1 : n;
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException)
			{
				throw new IOException(e.Message);
			}
		}

		public virtual void close()
		{
			if (stream != null) stream.Dispose();
		}
	}

	/// <summary>An InputStream over a .NET stream (class loader resources).</summary>
	internal sealed partial class StreamInput : InputStream
	{
		internal StreamInput(Stream stream) { this.stream = stream; }
	}

	public partial class FileInputStream : InputStream
	{
		/// <summary>A missing or unreadable file throws FileNotFoundException.</summary>
		public FileInputStream(string name)
		{
			stream = File.open(name, System.IO.FileMode.Open, System.IO.FileAccess.Read);
		}
	}

	/// <summary>Byte output; the stand-in's own streams write to a .NET stream.</summary>
	public abstract partial class OutputStream : java.lang.Object
	{
		internal Stream stream;

		public virtual void write(int b)
		{
			try
			{
				stream.WriteByte((byte)b);
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException)
			{
				throw new IOException(e.Message);
			}
		}

		public virtual void write(byte[] b)
		{
			if (b == null) throw new java.lang.NullPointerException();
			if (stream == null)
			{
				foreach (byte x in b) write(x);
				return;
			}
			try
			{
				stream.Write(b, 0, b.Length);
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException)
			{
				throw new IOException(e.Message);
			}
		}

		internal void flushStream()
		{
			try
			{
				if (stream != null) stream.Flush();
			}
			catch (System.Exception e) when (e is System.IO.IOException || e is System.ObjectDisposedException)
			{
				throw new IOException(e.Message);
			}
		}

		public virtual void close()
		{
			try
			{
				if (stream != null) stream.Dispose();
			}
			catch (System.IO.IOException e)
			{
				throw new IOException(e.Message);
			}
		}
	}

	public partial class FileOutputStream : OutputStream
	{
		/// <summary>Creates or truncates the file; failure throws FileNotFoundException.</summary>
		public FileOutputStream(string name)
		{
			stream = File.open(name, System.IO.FileMode.Create, System.IO.FileAccess.Write);
		}
	}

	public partial class IOException : java.lang.Exception
	{
		public IOException() { }

		public IOException(string message) : base(message) { }
	}

	public partial class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}

	public partial class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException(string message) : base(message) { }
	}

	/// <summary>System.out / System.err: writes to the current .NET console streams.</summary>
	public partial class PrintStream : OutputStream
	{
		private readonly bool error;

		internal PrintStream(bool error) { this.error = error; }

		public virtual void println(string x) { print((x ?? "null") + System.Environment.NewLine); }

		internal void print(string text)
		{
			System.IO.TextWriter writer = error ? System.Console.Error : System.Console.Out;
			lock (writer)
			{
				writer.Write(text);
				writer.Flush();
			}
		}

		/// <summary>
		/// Each byte becomes the char with that code (0 to 255) in this stub, so a UTF-8 sequence
		/// written byte by byte prints as separate Latin-1 characters, where Java passes the raw
		/// bytes on.
		/// </summary>
		public override void write(int b) { print(((char)(b & 0xff)).ToString()); }
	}

	public abstract partial class Writer : java.lang.Object
	{
		public abstract void write(string str);

		public abstract void flush();

		public abstract void close();
	}

	/// <summary>Text output to a Writer, or to an OutputStream (UTF-8; a PrintStream gets the text itself).</summary>
	public partial class PrintWriter : Writer
	{
		private readonly Writer writer;
		private readonly OutputStream stream;

		public PrintWriter(Writer @out)
		{
			if (@out == null) throw new java.lang.NullPointerException();
			writer = @out;
		}

		public PrintWriter(OutputStream @out)
		{
			if (@out == null) throw new java.lang.NullPointerException();
			stream = @out;
		}

		/// <summary>
		/// Errors from the target reach the caller here and in flush and close, for example an
		/// IOException from a closed OutputStream, unlike Java's PrintWriter, which swallows them
		/// and reports them only through checkError.
		/// </summary>
		public override void write(string str)
		{
			if (str == null) str = "null";
			if (writer != null) writer.write(str);
			else if (stream is PrintStream) ((PrintStream)stream).print(str);
			else stream.write(System.Text.Encoding.UTF8.GetBytes(str));
		}

		public override void flush()
		{
			if (writer != null) writer.flush();
			else stream.flushStream();
		}

		public override void close()
		{
			if (writer != null) writer.close();
			else stream.close();
		}
	}

	public partial class StringWriter : Writer
	{
		private readonly System.Text.StringBuilder buffer = new System.Text.StringBuilder();

		public override void write(string str)
		{
			// A null string throws here; Java's StringWriter.write(String) appends it to its
			// buffer as the text "null".
			if (str == null) throw new java.lang.NullPointerException();
			buffer.Append(str);
		}

		public override void flush() { }

		public override void close() { }

		public virtual string toString() { return buffer.ToString(); }

		public override string ToString() { return buffer.ToString(); }
	}

	public abstract partial class Reader : java.lang.Object
	{
		/// <summary>Reads up to len chars into cbuf at off; -1 at the end.</summary>
		public abstract int read(char[] cbuf, int off, int len);
	}
}
