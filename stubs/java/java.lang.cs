// Stand-in for the IKVM runtime: the java.lang types and members this project calls, with Java
// semantics on the .NET Framework base library. Written for this project from its callers.
// Inside namespace java.lang the name System means java.lang.System, so .NET types are written global::System.
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace java.lang
{
	public partial class Object
	{
		public Class getClass() { return Class.of(GetType()); }

		public virtual bool equals(object obj) { return ReferenceEquals(this, obj); }

		public virtual int hashCode() { return global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		// .NET collections and Java-style code see the same equality.
		public override bool Equals(object obj) { return equals(obj); }

		public override int GetHashCode() { return hashCode(); }

		public static bool instancehelper_equals(object obj, object other)
		{
			if (obj == null) throw new NullPointerException();
			return obj.Equals(other);
		}

		public static Class instancehelper_getClass(object obj)
		{
			if (obj == null) throw new NullPointerException();
			return Class.of(obj.GetType());
		}
	}

	/// <summary>One canonical Class per System.Type.</summary>
	public partial class Class : Object
	{
		private static readonly Dictionary<global::System.Type, Class> classes = new Dictionary<global::System.Type, Class>();
		private static readonly Dictionary<global::System.Type, string> primitives = new Dictionary<global::System.Type, string>
		{
			{ typeof(int), "int" }, { typeof(bool), "boolean" }, { typeof(long), "long" }, { typeof(double), "double" },
			{ typeof(float), "float" }, { typeof(short), "short" }, { typeof(byte), "byte" }, { typeof(char), "char" }
		};

		internal readonly global::System.Type type;

		private Class(global::System.Type type) { this.type = type; }

		internal static Class of(global::System.Type type)
		{
			if (type == null) return null;
			lock (classes)
			{
				Class c;
				if (!classes.TryGetValue(type, out c)) classes[type] = c = new Class(type);
				return c;
			}
		}

		/// <summary>
		/// The .NET full name is returned, so a nested type reads "Outer+Inner" and an int array
		/// "System.Int32[]", where Java gives "Outer$Inner" and "[I".
		/// </summary>
		public virtual string getName()
		{
			string name;
			return primitives.TryGetValue(type, out name) ? name : (type.FullName ?? type.Name);
		}

		/// <summary>
		/// A new loader object is made on each call, and primitive types get one too, where Java
		/// returns the same loader each time and null for primitives and bootstrap classes.
		/// </summary>
		public virtual ClassLoader getClassLoader() { return new ClassLoader(type.Assembly); }

		public virtual bool isPrimitive() { return primitives.ContainsKey(type); }

		public virtual bool isInterface() { return type.IsInterface; }

		public virtual bool isArray() { return type.IsArray; }

		public virtual bool isInstance(object obj) { return obj != null && !isPrimitive() && type.IsInstanceOfType(obj); }

		public virtual bool isAssignableFrom(Class cls)
		{
			if (cls == null) throw new NullPointerException();
			return cls == this || (!isPrimitive() && !cls.isPrimitive() && type.IsAssignableFrom(cls.type));
		}

		public virtual Class getComponentType() { return type.IsArray ? of(type.GetElementType()) : null; }

		public virtual Class getSuperclass()
		{
			if (type.IsInterface || isPrimitive() || type == typeof(Object) || type == typeof(object)) return null;
			return of(type.BaseType);
		}

		/// <summary>Fields declared by this class only, every access level, in declaration order.</summary>
		public virtual java.lang.reflect.Field[] getDeclaredFields()
		{
			if (isPrimitive()) return new java.lang.reflect.Field[0];
			FieldInfo[] fields = type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			global::System.Array.Sort(fields, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
			java.lang.reflect.Field[] result = new java.lang.reflect.Field[fields.Length];
			for (int i = 0; i < fields.Length; i++) result[i] = new java.lang.reflect.Field(fields[i]);
			return result;
		}

		public virtual java.lang.reflect.Constructor getDeclaredConstructor(params Class[] parameterTypes)
		{
			return findConstructor(BindingFlags.Public | BindingFlags.NonPublic, parameterTypes);
		}

		public virtual java.lang.reflect.Constructor getConstructor(params Class[] parameterTypes)
		{
			return findConstructor(BindingFlags.Public, parameterTypes);
		}

		private java.lang.reflect.Constructor findConstructor(BindingFlags access, Class[] parameterTypes)
		{
			if (parameterTypes == null) parameterTypes = new Class[0];
			foreach (ConstructorInfo ctor in type.GetConstructors(access | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				ParameterInfo[] ps = ctor.GetParameters();
				bool same = ps.Length == parameterTypes.Length;
				for (int i = 0; same && i < ps.Length; i++) same = parameterTypes[i] != null && ps[i].ParameterType == parameterTypes[i].type;
				if (same) return new java.lang.reflect.Constructor(ctor);
			}
			string[] names = new string[parameterTypes.Length];
			for (int i = 0; i < names.Length; i++) names[i] = parameterTypes[i] == null ? "null" : parameterTypes[i].getName();
			throw new NoSuchMethodException(getName() + ".<init>(" + string.Join(", ", names) + ")");
		}

		public virtual java.lang.annotation.Annotation getAnnotation(Class annotationClass)
		{
			if (annotationClass == null) throw new NullPointerException();
			// Only attributes declared on this type itself are searched, so an annotation
			// inherited from a superclass is not found, unlike Java, which also returns @Inherited
			// annotations from superclasses.
			return findAnnotation(type, annotationClass);
		}

		public virtual java.lang.annotation.Annotation[] getDeclaredAnnotations() { return annotationsOf(type); }

		/// <summary>The member's own .NET custom attributes that implement java.lang.annotation.Annotation.</summary>
		internal static java.lang.annotation.Annotation[] annotationsOf(ICustomAttributeProvider member)
		{
			List<java.lang.annotation.Annotation> list = new List<java.lang.annotation.Annotation>();
			foreach (object a in member.GetCustomAttributes(false))
			{
				if (a is java.lang.annotation.Annotation) list.Add((java.lang.annotation.Annotation)a);
			}
			return list.ToArray();
		}

		internal static java.lang.annotation.Annotation findAnnotation(ICustomAttributeProvider member, Class annotationClass)
		{
			foreach (java.lang.annotation.Annotation a in annotationsOf(member))
			{
				if (annotationClass.type.IsInstanceOfType(a)) return a;
			}
			return null;
		}

		public override string ToString()
		{
			return (isPrimitive() ? "" : type.IsInterface ? "interface " : "class ") + getName();
		}
	}

	public partial class ClassLoader : Object
	{
		private readonly Assembly assembly;

		internal ClassLoader(Assembly assembly) { this.assembly = assembly; }

		/// <summary>'/'-separated resource name among the embedded resources of the assembly; null when absent.</summary>
		public virtual java.io.InputStream getResourceAsStream(string name)
		{
			if (name == null) throw new NullPointerException();
			// The name goes to GetManifestResourceStream unchanged and is matched against this
			// assembly's manifest resource names only, without the parent-loader and class-path
			// search that Java's ClassLoader does.
			global::System.IO.Stream stream = assembly.GetManifestResourceStream(name);
			return stream == null ? null : new java.io.StreamInput(stream);
		}
	}

	/// <summary>Static helpers standing for java.lang.String methods on .NET strings.</summary>
	public static partial class String
	{
		/// <summary>
		/// Only s, S, b, B, d, f, n and % are converted in this stub; others Java supports, such as
		/// x, c or e, throw IllegalArgumentException, the flags + space ( # and &lt; are accepted
		/// but ignored, and numbers always use the invariant culture where Java uses the default
		/// locale.
		/// </summary>
		private static readonly Regex specifier = new Regex(@"\G%(\d+\$)?([-#+ 0,(<]*)(\d+)?(\.\d+)?([a-zA-Z%])");

		/// <summary>Java Formatter syntax: %s, %S, %d, %f, %b, %n and %%, with argument index, flags -0, width, precision.</summary>
		public static string format(string format, params object[] args)
		{
			if (format == null) throw new NullPointerException();
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
			int next = 0;
			for (int i = 0; i < format.Length;)
			{
				if (format[i] != '%')
				{
					sb.Append(format[i++]);
					continue;
				}
				Match m = specifier.Match(format, i);
				if (!m.Success) throw new IllegalArgumentException("Conversion = '" + (i + 1 < format.Length ? format[i + 1].ToString() : "%") + "'");
				i += m.Length;
				string flags = m.Groups[2].Value;
				char conversion = m.Groups[5].Value[0];
				int width = m.Groups[3].Success ? int.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) : -1;
				int precision = m.Groups[4].Success ? int.Parse(m.Groups[4].Value.Substring(1), CultureInfo.InvariantCulture) : -1;
				string s;
				if (conversion == 'n')
				{
					sb.Append(global::System.Environment.NewLine);
					continue;
				}
				if (conversion == '%')
				{
					s = "%";
				}
				else
				{
					int index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value.TrimEnd('$'), CultureInfo.InvariantCulture) - 1 : next++;
					if (args != null && (index < 0 || index >= args.Length)) throw new IllegalArgumentException("Format specifier '" + m.Value + "'");
					s = convert(conversion, args == null ? null : args[index], flags, precision);
				}
				if (width > s.Length)
				{
					if (flags.IndexOf('-') >= 0) s = s.PadRight(width);
					else if (flags.IndexOf('0') >= 0 && (conversion == 'd' || conversion == 'f'))
					{
						int sign = s.StartsWith("-", global::System.StringComparison.Ordinal) ? 1 : 0;
						s = s.Substring(0, sign) + s.Substring(sign).PadLeft(width - sign, '0');
					}
					else s = s.PadLeft(width);
				}
				sb.Append(s);
			}
			return sb.ToString();
		}

		private static string convert(char conversion, object arg, string flags, int precision)
		{
			switch (conversion)
			{
				case 's':
				case 'S':
					string t = text(arg);
					if (precision >= 0 && precision < t.Length) t = t.Substring(0, precision);
					return conversion == 'S' ? t.ToUpperInvariant() : t;
				case 'b':
				case 'B':
					string b = arg == null ? "false" : (arg is bool || arg is Boolean) ? text(arg) : "true";
					return conversion == 'B' ? b.ToUpperInvariant() : b;
				case 'd':
					if (arg == null) return "null";
					long v;
					if (arg is Integer || arg is Short) v = ((Number)arg).longValue();
					else if (arg is int || arg is long || arg is short || arg is sbyte || arg is byte) v = global::System.Convert.ToInt64(arg, CultureInfo.InvariantCulture);
					else throw new IllegalArgumentException("d != " + arg.GetType().FullName);
					return v.ToString(flags.IndexOf(',') >= 0 ? "#,0" : "0", CultureInfo.InvariantCulture);
				case 'f':
					if (arg == null) return "null";
					if (!(arg is double || arg is float || arg is decimal)) throw new IllegalArgumentException("f != " + arg.GetType().FullName);
					string f = (precision < 0 ? 6 : precision).ToString(CultureInfo.InvariantCulture);
					return global::System.Convert.ToDouble(arg, CultureInfo.InvariantCulture).ToString((flags.IndexOf(',') >= 0 ? "N" : "F") + f, CultureInfo.InvariantCulture);
				default:
					throw new IllegalArgumentException("Conversion = '" + conversion + "'");
			}
		}

		/// <summary>Java text of a value: "null", "true"/"false", Java double text, else ToString().</summary>
		internal static string text(object obj)
		{
			if (obj == null) return "null";
			if (obj is bool) return (bool)obj ? "true" : "false";
			if (obj is double) return Double.text((double)obj, false);
			if (obj is float) return Double.text((float)obj, true);
			return obj.ToString() ?? "null";
		}

		public static string valueOf(object obj) { return text(obj); }

		public static string valueOf(int i) { return i.ToString(CultureInfo.InvariantCulture); }

		/// <summary>Platform default charset, which is UTF-8 here.</summary>
		public static byte[] instancehelper_getBytes(string s)
		{
			if (s == null) throw new NullPointerException();
			return global::System.Text.Encoding.UTF8.GetBytes(s);
		}

		public static byte[] instancehelper_getBytes(string s, string charsetName)
		{
			if (s == null || charsetName == null) throw new NullPointerException();
			global::System.Text.Encoding encoding;
			try
			{
				// Charset names are resolved by Encoding.GetEncoding, so a name Java accepts can
				// still throw UnsupportedEncodingException here when .NET does not know it.
				encoding = global::System.Text.Encoding.GetEncoding(charsetName);
			}
			catch (global::System.Exception e) when (e is global::System.ArgumentException || e is global::System.NotSupportedException)
			{
				throw new java.io.UnsupportedEncodingException(charsetName);
			}
			return encoding.GetBytes(s);
		}

		public static int instancehelper_length(string s)
		{
			if (s == null) throw new NullPointerException();
			return s.Length;
		}

		public static bool instancehelper_equals(string s, object obj)
		{
			if (s == null) throw new NullPointerException();
			return obj is string && string.Equals(s, (string)obj, global::System.StringComparison.Ordinal);
		}

		public static bool instancehelper_endsWith(string s, string suffix)
		{
			if (s == null || suffix == null) throw new NullPointerException();
			return s.EndsWith(suffix, global::System.StringComparison.Ordinal);
		}

		public static string instancehelper_replace(string s, char oldChar, char newChar)
		{
			if (s == null) throw new NullPointerException();
			return s.Replace(oldChar, newChar);
		}

		/// <summary>Java substring: the second argument is the end index.</summary>
		public static string instancehelper_substring(string s, int beginIndex, int endIndex)
		{
			if (s == null) throw new NullPointerException();
			if (beginIndex < 0 || endIndex > s.Length || beginIndex > endIndex)
				throw new StringIndexOutOfBoundsException("begin " + beginIndex + ", end " + endIndex + ", length " + s.Length);
			return s.Substring(beginIndex, endIndex - beginIndex);
		}
	}

	public partial class StringBuilder : Object
	{
		private readonly global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();

		public StringBuilder append(string s) { sb.Append(s ?? "null"); return this; }

		public StringBuilder append(object obj) { sb.Append(String.text(obj)); return this; }

		public StringBuilder append(bool b) { sb.Append(b ? "true" : "false"); return this; }

		public StringBuilder append(char c) { sb.Append(c); return this; }

		public StringBuilder append(int i) { sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }

		public StringBuilder append(long l) { sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }

		/// <summary>
		/// A float argument also binds to this overload, so 0.1f prints its widened double digits,
		/// 0.10000000149011612, where Java's append(float) prints 0.1.
		/// </summary>
		public StringBuilder append(double d) { sb.Append(Double.toString(d)); return this; }

		public string toString() { return sb.ToString(); }

		public override string ToString() { return sb.ToString(); }
	}

	public partial class StringBuffer : Object
	{
		private readonly global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();

		public StringBuffer() { }

		public StringBuffer(string str)
		{
			if (str == null) throw new NullPointerException();
			sb.Append(str);
		}

		public StringBuffer append(string s) { lock (sb) sb.Append(s ?? "null"); return this; }

		public StringBuffer append(object obj) { lock (sb) sb.Append(String.text(obj)); return this; }

		public StringBuffer append(bool b) { lock (sb) sb.Append(b ? "true" : "false"); return this; }

		public StringBuffer append(char c) { lock (sb) sb.Append(c); return this; }

		public StringBuffer append(int i) { lock (sb) sb.Append(i.ToString(CultureInfo.InvariantCulture)); return this; }

		public StringBuffer append(long l) { lock (sb) sb.Append(l.ToString(CultureInfo.InvariantCulture)); return this; }

		/// <summary>
		/// As in StringBuilder above, a float comes here and prints its double digits rather than
		/// Java's float text.
		/// </summary>
		public StringBuffer append(double d) { lock (sb) sb.Append(Double.toString(d)); return this; }

		public string toString() { lock (sb) return sb.ToString(); }

		public override string ToString() { return toString(); }
	}

	public static partial class System
	{
		public static readonly java.io.PrintStream @out = new java.io.PrintStream(false);
		public static readonly java.io.PrintStream err = new java.io.PrintStream(true);

		public static string getProperty(string key)
		{
			if (key == null) throw new NullPointerException("key can't be null");
			// Only os.name and user.home are known; every other key, such as line.separator or
			// java.version, gives null here, where Java returns a value.
			switch (key)
			{
				case "os.name": return osName();
				case "user.home": return global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile);
				default: return null;
			}
		}

		private static string osName()
		{
			// On Windows below major version 10 the generic "Windows NT" is returned, where Java
			// names the release, such as "Windows 7"; any platform that is neither Windows nor
			// macOS reports "Linux".
			if (global::System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(global::System.Runtime.InteropServices.OSPlatform.Windows))
				return global::System.Environment.OSVersion.Version.Major >= 10 ? "Windows 10" : "Windows NT";
			if (global::System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(global::System.Runtime.InteropServices.OSPlatform.OSX))
				return "Mac OS X";
			return "Linux";
		}

		public static string getenv(string name)
		{
			if (name == null) throw new NullPointerException();
			return global::System.Environment.GetEnvironmentVariable(name);
		}

		public static long currentTimeMillis() { return global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
	}

	public partial interface Runnable
	{
		void run();
	}

	public partial interface Comparable
	{
		int compareTo(object obj);
	}

	/// <summary>
	/// Java threads with Java interrupts: interrupt() sets a flag and wakes the monitor the thread
	/// waits on inside this stand-in (sleep, join, queue poll/put), which then throws
	/// java.lang.InterruptedException. No .NET Thread.Interrupt is used.
	/// </summary>
	public partial class Thread : Object
	{
		[global::System.ThreadStatic] private static Thread current;
		private static readonly global::System.Diagnostics.Stopwatch clock = global::System.Diagnostics.Stopwatch.StartNew();

		private readonly Runnable target;
		private readonly string name;
		private bool daemon, started, finished;
		private readonly object done = new object();
		private readonly object guard = new object();
		private bool interrupted;
		private object blocker;

		public Thread(Runnable target, string name)
		{
			if (name == null) throw new NullPointerException("name cannot be null");
			this.target = target;
			this.name = name;
		}

		private Thread(string name) { this.name = name; }

		public virtual void setDaemon(bool on) { daemon = on; }

		public virtual void start()
		{
			lock (done)
			{
				// A second start throws IllegalArgumentException here; Java throws
				// IllegalThreadStateException, its subclass, so a catch clause written for that
				// subclass does not match.
				if (started) throw new IllegalArgumentException("Thread already started");
				started = true;
			}
			global::System.Threading.Thread thread = new global::System.Threading.Thread(runThread);
			thread.IsBackground = daemon;
			thread.Name = name;
			thread.Start();
		}

		private void runThread()
		{
			current = this;
			try
			{
				if (target != null) target.run();
			}
			catch (global::System.Exception e) when (!(e is global::System.Threading.ThreadAbortException))
			{
				// As in Java, an exception escaping run ends only this thread.
				System.err.println("Exception in thread \"" + name + "\" " + Throwable.stackTraceText(e));
			}
			finally
			{
				lock (done)
				{
					finished = true;
					global::System.Threading.Monitor.PulseAll(done);
				}
			}
		}

		public virtual bool isAlive()
		{
			lock (done) return started && !finished;
		}

		public virtual void interrupt()
		{
			object monitor;
			lock (guard)
			{
				interrupted = true;
				monitor = blocker;
			}
			if (monitor != null)
			{
				lock (monitor) global::System.Threading.Monitor.PulseAll(monitor);
			}
		}

		/// <summary>Waits at most millis (0 = forever) for this thread to end.</summary>
		public virtual void join(long millis)
		{
			if (millis < 0) throw new IllegalArgumentException("timeout value is negative");
			long end = deadline(millis == 0 ? long.MaxValue : millis);
			lock (done)
			{
				while (started && !finished)
				{
					long left = end - now();
					if (left <= 0) return;
					waitOn(done, left);
				}
			}
		}

		public static void sleep(long millis)
		{
			if (millis < 0) throw new IllegalArgumentException("timeout value is negative");
			long end = deadline(millis);
			object monitor = new object();
			lock (monitor)
			{
				long left = millis;
				do
				{
					waitOn(monitor, left);
					left = end - now();
				}
				while (left > 0);
			}
		}

		internal static Thread currentThread()
		{
			// A .NET thread not started through start gets a fresh Thread object on its first
			// call, named "main" when the .NET thread has no name; its started flag stays false,
			// so isAlive on it returns false where Java returns true for the running thread.
			if (current == null) current = new Thread(global::System.Threading.Thread.CurrentThread.Name ?? "main");
			return current;
		}

		internal static long now() { return clock.ElapsedMilliseconds; }

		internal static long deadline(long millis) { return millis > long.MaxValue - now() ? long.MaxValue : now() + millis; }

		/// <summary>Throws InterruptedException (clearing the flag) if the current thread is interrupted.</summary>
		internal static void checkInterrupted()
		{
			Thread t = currentThread();
			lock (t.guard)
			{
				if (t.interrupted)
				{
					t.interrupted = false;
					throw new InterruptedException();
				}
			}
		}

		/// <summary>Monitor.Wait on a monitor the caller holds, for at most millis, ending early on interrupt.</summary>
		internal static void waitOn(object monitor, long millis)
		{
			Thread t = currentThread();
			lock (t.guard)
			{
				if (t.interrupted)
				{
					t.interrupted = false;
					throw new InterruptedException();
				}
				t.blocker = monitor;
			}
			try
			{
				global::System.Threading.Monitor.Wait(monitor, (int)global::System.Math.Min(millis, int.MaxValue));
			}
			finally
			{
				lock (t.guard) t.blocker = null;
			}
			checkInterrupted();
		}
	}

	public abstract partial class Number : Object
	{
		public abstract int intValue();

		public abstract long longValue();

		public abstract float floatValue();

		public abstract double doubleValue();

		public virtual short shortValue() { return (short)intValue(); }
	}

	public partial class Boolean : Object
	{
		public static readonly Class TYPE = Class.of(typeof(bool));
		private static readonly Boolean TRUE = new Boolean(true);
		private static readonly Boolean FALSE = new Boolean(false);
		private readonly bool value;

		public Boolean(bool value) { this.value = value; }

		/// <summary>Returns one of the two shared instances.</summary>
		public static Boolean valueOf(bool b) { return b ? TRUE : FALSE; }

		public bool booleanValue() { return value; }

		public override bool equals(object obj) { return obj is Boolean && ((Boolean)obj).value == value; }

		public override int hashCode() { return value ? 1231 : 1237; }

		public override string ToString() { return value ? "true" : "false"; }
	}

	public partial class Integer : Number
	{
		public static readonly Class TYPE = Class.of(typeof(int));
		private readonly int value;

		private Integer(int value) { this.value = value; }

		/// <summary>
		/// Each call makes a new object; Java caches at least -128 to 127, so comparing two valueOf
		/// results by reference differs from Java, though equals agrees.
		/// </summary>
		public static Integer valueOf(int i) { return new Integer(i); }

		/// <summary>Optional sign and ASCII digits only; anything else throws NumberFormatException.</summary>
		public static int parseInt(string s)
		{
			if (s == null) throw new NumberFormatException("null");
			int i = 0;
			bool negative = s.Length > 0 && s[0] == '-';
			if (s.Length > 0 && (s[0] == '-' || s[0] == '+')) i = 1;
			if (i >= s.Length) throw new NumberFormatException("For input string: \"" + s + "\"");
			long v = 0;
			// Only ASCII 0 to 9 pass; Java's parseInt also accepts other Unicode decimal digits
			// through Character.digit.
			for (; i < s.Length; i++)
			{
				if (s[i] < '0' || s[i] > '9' || (v = v * 10 + (s[i] - '0')) > 2147483648L)
					throw new NumberFormatException("For input string: \"" + s + "\"");
			}
			if (negative) v = -v;
			if (v > int.MaxValue) throw new NumberFormatException("For input string: \"" + s + "\"");
			return (int)v;
		}

		public override int intValue() { return value; }

		public override long longValue() { return value; }

		public override float floatValue() { return value; }

		public override double doubleValue() { return value; }

		public override bool equals(object obj) { return obj is Integer && ((Integer)obj).value == value; }

		public override int hashCode() { return value; }

		public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
	}

	public partial class Short : Number
	{
		public static readonly Class TYPE = Class.of(typeof(short));
		private readonly short value;

		public Short(short value) { this.value = value; }

		public override short shortValue() { return value; }

		public override int intValue() { return value; }

		public override long longValue() { return value; }

		public override float floatValue() { return value; }

		public override double doubleValue() { return value; }

		public override bool equals(object obj) { return obj is Short && ((Short)obj).value == value; }

		public override int hashCode() { return value; }

		public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
	}

	public static partial class Double
	{
		public static readonly Class TYPE = Class.of(typeof(double));

		/// <summary>Java text: "50.0", "33.333333333333336", "1.0E-4", "1.0E7", "NaN", "Infinity".</summary>
		public static string toString(double d) { return text(d, false); }

		/// <summary>Shortest digits that read back to the same double (or float), laid out as Java does.</summary>
		internal static string text(double d, bool single)
		{
			if (double.IsNaN(d)) return "NaN";
			if (double.IsInfinity(d)) return d > 0 ? "Infinity" : "-Infinity";
			if (d == 0) return 1 / d < 0 ? "-0.0" : "0.0";
			string r = null;
			for (int p = 0; p < 17; p++)
			{
				r = d.ToString("E" + p, CultureInfo.InvariantCulture);
				double back = double.Parse(r, CultureInfo.InvariantCulture);
				if (single ? (float)back == (float)d : back == d) break;
			}
			int e = r.IndexOf('E');
			int exp = int.Parse(r.Substring(e + 1), CultureInfo.InvariantCulture);
			bool negative = r[0] == '-';
			string digits = r.Substring(negative ? 1 : 0, e - (negative ? 1 : 0)).Replace(".", "").TrimEnd('0');
			if (digits.Length == 0) digits = "0";
			string result;
			double a = global::System.Math.Abs(d);
			if (a >= 1e-3 && a < 1e7)
			{
				if (exp >= 0)
					result = digits.Length > exp + 1
						? digits.Substring(0, exp + 1) + "." + digits.Substring(exp + 1)
						: digits.PadRight(exp + 1, '0') + ".0";
				else
					result = "0." + new string('0', -exp - 1) + digits;
			}
			else
			{
				result = digits.Substring(0, 1) + "." + (digits.Length > 1 ? digits.Substring(1) : "0") + "E" + exp.ToString(CultureInfo.InvariantCulture);
			}
			return negative ? "-" + result : result;
		}
	}

	public static partial class Long
	{
		public static readonly Class TYPE = Class.of(typeof(long));
	}

	public static partial class Float
	{
		public static readonly Class TYPE = Class.of(typeof(float));
	}

	public static partial class Byte
	{
		public static readonly Class TYPE = Class.of(typeof(byte));
	}

	public static partial class Character
	{
		public static readonly Class TYPE = Class.of(typeof(char));
	}

	/// <summary>Base of the Java exceptions; getMessage/getCause/printStackTrace as in Java.</summary>
	public partial class Throwable : global::System.Exception
	{
		private readonly string message;
		private readonly global::System.Exception cause;

		public Throwable() { }

		public Throwable(string message) { this.message = message; }

		public Throwable(string message, global::System.Exception cause) : base(null, cause)
		{
			this.message = message;
			this.cause = cause;
		}

		public Throwable(global::System.Exception cause) : this(cause == null ? null : instancehelper_toString(cause), cause) { }

		public virtual string getMessage() { return message; }

		public virtual global::System.Exception getCause() { return cause; }

		public override string Message { get { return getMessage(); } }

		public virtual void printStackTrace() { printStackTrace(System.err); }

		public virtual void printStackTrace(java.io.PrintStream s) { s.println(stackTraceText(this)); }

		public virtual void printStackTrace(java.io.PrintWriter s)
		{
			s.write(stackTraceText(this) + global::System.Environment.NewLine);
			s.flush();
		}

		/// <summary>"&lt;class name&gt;" or "&lt;class name&gt;: &lt;message&gt;".</summary>
		public override string ToString()
		{
			string m = getMessage();
			return m == null ? GetType().FullName : GetType().FullName + ": " + m;
		}

		public static string instancehelper_getMessage(global::System.Exception e)
		{
			if (e == null) throw new NullPointerException();
			return e is Throwable ? ((Throwable)e).getMessage() : e.Message;
		}

		public static string instancehelper_toString(global::System.Exception e)
		{
			if (e == null) throw new NullPointerException();
			if (e is Throwable) return e.ToString();
			return e.Message == null ? e.GetType().FullName : e.GetType().FullName + ": " + e.Message;
		}

		public static void instancehelper_printStackTrace(global::System.Exception e)
		{
			if (e == null) throw new NullPointerException();
			if (e is Throwable) ((Throwable)e).printStackTrace();
			else System.err.println(stackTraceText(e));
		}

		/// <summary>Java-style trace: toString, "\tat ..." lines, then "Caused by: ..." for each cause.</summary>
		internal static string stackTraceText(global::System.Exception e)
		{
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
			string nl = global::System.Environment.NewLine;
			// Causes are followed at most 20 deep and only a direct self-reference is cut, where
			// Java prints every cause once, marks cycles as CIRCULAR REFERENCE and shortens frames
			// shared with the enclosing trace to "... n more".
			for (int depth = 0; e != null && depth < 20; depth++)
			{
				if (depth > 0) sb.Append(nl).Append("Caused by: ");
				sb.Append(instancehelper_toString(e));
				if (e.StackTrace != null)
				{
					foreach (string line in e.StackTrace.Split('\n'))
					{
						if (line.Trim().Length > 0) sb.Append(nl).Append('\t').Append(line.Trim());
					}
				}
				global::System.Exception next = e is Throwable ? ((Throwable)e).getCause() : e.InnerException;
				e = next == e ? null : next;
			}
			return sb.ToString();
		}
	}

	public partial class Exception : Throwable
	{
		public Exception() { }

		public Exception(string message) : base(message) { }

		public Exception(string message, global::System.Exception cause) : base(message, cause) { }

		public Exception(global::System.Exception cause) : base(cause) { }
	}

	public partial class Error : Throwable
	{
		public Error() { }

		public Error(string message) : base(message) { }

		public Error(string message, global::System.Exception cause) : base(message, cause) { }

		public Error(global::System.Exception cause) : base(cause) { }
	}

	public partial class RuntimeException : Exception
	{
		public RuntimeException() { }

		public RuntimeException(string message) : base(message) { }

		public RuntimeException(string message, global::System.Exception cause) : base(message, cause) { }

		public RuntimeException(global::System.Exception cause) : base(cause) { }
	}

	public partial class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }

		public IllegalArgumentException(string message) : base(message) { }
	}

	public partial class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException(string message) : base(message) { }
	}

	public partial class NullPointerException : RuntimeException
	{
		public NullPointerException() { }

		public NullPointerException(string message) : base(message) { }
	}

	public partial class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException(string message) : base(message) { }
	}

	public partial class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public ArrayIndexOutOfBoundsException(string message) : base(message) { }
	}

	public partial class StringIndexOutOfBoundsException : IndexOutOfBoundsException
	{
		public StringIndexOutOfBoundsException(string message) : base(message) { }
	}

	public partial class IllegalMonitorStateException : RuntimeException
	{
		public IllegalMonitorStateException() { }
	}

	public partial class InterruptedException : Exception
	{
		public InterruptedException() { }

		public InterruptedException(string message) : base(message) { }
	}

	public partial class NoSuchMethodException : Exception
	{
		public NoSuchMethodException(string message) : base(message) { }
	}

	public partial class NoClassDefFoundError : Error
	{
		public NoClassDefFoundError(string message) : base(message) { }
	}
}
