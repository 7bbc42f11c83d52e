// Stand-in for the IKVM runtime: the java.util types and members this project calls, with Java
// semantics (subList is a live view, Properties reads and writes the .properties format).
// Written for this project from its callers.
using System.Collections.Generic;
using System.Globalization;

namespace java.util
{
	public partial interface Iterator
	{
		bool hasNext();

		object next();
	}

	public partial interface Collection
	{
		int size();

		Iterator iterator();

		object[] toArray();
	}

	public partial interface List : Collection
	{
		bool add(object e);

		bool addAll(Collection c);

		object get(int index);

		bool contains(object o);

		bool remove(object o);

		void clear();

		List subList(int fromIndex, int toIndex);
	}

	public partial interface Map
	{
		int size();
	}

	/// <summary>Index-based list; everything is built on get, size, add(index, e) and remove(index).</summary>
	public abstract partial class AbstractList : java.lang.Object, List
	{
		public abstract object get(int index);

		public abstract int size();

		public abstract void add(int index, object element);

		public abstract object remove(int index);

		public virtual bool add(object e)
		{
			add(size(), e);
			return true;
		}

		public virtual bool addAll(Collection c)
		{
			object[] items = c.toArray();
			foreach (object item in items) add(item);
			return items.Length != 0;
		}

		public virtual bool isEmpty() { return size() == 0; }

		public virtual bool contains(object o) { return indexOf(o) >= 0; }

		public virtual bool remove(object o)
		{
			int i = indexOf(o);
			if (i < 0) return false;
			remove(i);
			return true;
		}

		public virtual void clear()
		{
			for (int i = size() - 1; i >= 0; i--) remove(i);
		}

		public virtual Iterator iterator() { return new Itr(this); }

		public virtual object[] toArray()
		{
			object[] a = new object[size()];
			for (int i = 0; i < a.Length; i++) a[i] = get(i);
			return a;
		}

		/// <summary>A live view: changes through it (e.g. clear) change this list.</summary>
		public virtual List subList(int fromIndex, int toIndex)
		{
			if (fromIndex < 0 || toIndex > size() || fromIndex > toIndex)
				throw new java.lang.IndexOutOfBoundsException("fromIndex: " + fromIndex + ", toIndex: " + toIndex + ", size: " + size());
			return new SubList(this, fromIndex, toIndex - fromIndex);
		}

		private int indexOf(object o)
		{
			int n = size();
			for (int i = 0; i < n; i++)
			{
				object e = get(i);
				if (o == null ? e == null : o.Equals(e)) return i;
			}
			return -1;
		}

		internal static void checkIndex(int index, int size)
		{
			if (index < 0 || index >= size) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + size);
		}

		private sealed partial class Itr : Iterator
		{
			private readonly AbstractList list;
			private int cursor;

			internal Itr(AbstractList list) { this.list = list; }

			public bool hasNext() { return cursor < list.size(); }

			/// <summary>
			/// Past the end this throws the list's IndexOutOfBoundsException, where Java's iterator
			/// throws NoSuchElementException; a change to the list during iteration is not
			/// detected, where Java throws ConcurrentModificationException.
			/// </summary>
			public object next() { return list.get(cursor++); }
		}

		private sealed partial class SubList : AbstractList
		{
			private readonly AbstractList parent;
			private readonly int offset;
			/// <summary>
			/// count changes only through this view's own add and remove; a structural change made
			/// directly to the parent is not detected, where Java's subList throws
			/// ConcurrentModificationException on its next use.
			/// </summary>
			private int count;

			internal SubList(AbstractList parent, int offset, int count)
			{
				this.parent = parent;
				this.offset = offset;
				this.count = count;
			}

			public override object get(int index)
			{
				checkIndex(index, count);
				return parent.get(offset + index);
			}

			public override int size() { return count; }

			public override void add(int index, object element)
			{
				if (index < 0 || index > count) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + count);
				parent.add(offset + index, element);
				count++;
			}

			public override object remove(int index)
			{
				checkIndex(index, count);
				object old = parent.remove(offset + index);
				count--;
				return old;
			}
		}
	}

	public partial class ArrayList : AbstractList
	{
		private readonly List<object> items;

		public ArrayList() { items = new List<object>(); }

		public ArrayList(int initialCapacity)
		{
			if (initialCapacity < 0) throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
			items = new List<object>(initialCapacity);
		}

		public override object get(int index)
		{
			checkIndex(index, items.Count);
			return items[index];
		}

		public override int size() { return items.Count; }

		public override void add(int index, object element)
		{
			if (index < 0 || index > items.Count) throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
			items.Insert(index, element);
		}

		public override object remove(int index)
		{
			checkIndex(index, items.Count);
			object old = items[index];
			items.RemoveAt(index);
			return old;
		}

		public override void clear() { items.Clear(); }
	}

	/// <summary>Holds its elements like an ArrayList; subclasses (e.g. a linked list) only add elements.</summary>
	public abstract partial class AbstractSequentialList : ArrayList
	{
	}

	public partial class LinkedList : AbstractSequentialList
	{
	}

	public abstract partial class AbstractQueue : java.lang.Object
	{
		public abstract bool addAll(Collection c);
	}

	/// <summary>Synchronized map; null keys and values are rejected as in Java.</summary>
	public partial class Hashtable : java.lang.Object, Map
	{
		internal readonly Dictionary<object, object> map = new Dictionary<object, object>();

		public virtual bool containsKey(object key)
		{
			if (key == null) throw new java.lang.NullPointerException();
			lock (map) return map.ContainsKey(key);
		}

		public virtual object get(object key)
		{
			if (key == null) throw new java.lang.NullPointerException();
			object value;
			lock (map) return map.TryGetValue(key, out value) ? value : null;
		}

		public virtual object put(object key, object value)
		{
			if (key == null || value == null) throw new java.lang.NullPointerException();
			lock (map)
			{
				object old;
				map.TryGetValue(key, out old);
				map[key] = value;
				return old;
			}
		}

		public virtual int size()
		{
			lock (map) return map.Count;
		}

		public virtual void clear()
		{
			lock (map) map.Clear();
		}
	}

	public partial class Properties : Hashtable
	{
		/// <summary>Reads ISO-8859-1 .properties text; the stream is left open.</summary>
		public virtual void load(java.io.InputStream inStream)
		{
			if (inStream == null) throw new java.lang.NullPointerException();
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			byte[] buffer = new byte[4096];
			for (int n; (n = inStream.read(buffer, 0, buffer.Length)) > 0;)
			{
				for (int i = 0; i < n; i++) text.Append((char)buffer[i]);
			}
			string[] lines = text.ToString().Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].TrimStart(' ', '\t', '\f');
				if (line.Length == 0 || line[0] == '#' || line[0] == '!') continue;
				while (endsWithContinuation(line) && i + 1 < lines.Length)
				{
					line = line.Substring(0, line.Length - 1) + lines[++i].TrimStart(' ', '\t', '\f');
				}
				if (endsWithContinuation(line)) line = line.Substring(0, line.Length - 1);
				int keyEnd = 0;
				while (keyEnd < line.Length && "=: \t\f".IndexOf(line[keyEnd]) < 0)
				{
					keyEnd += line[keyEnd] == '\\' ? 2 : 1;
				}
				keyEnd = System.Math.Min(keyEnd, line.Length);
				int valueStart = keyEnd;
				bool separator = false;
				while (valueStart < line.Length && " \t\f".IndexOf(line[valueStart]) >= 0) valueStart++;
				if (valueStart < line.Length && (line[valueStart] == '=' || line[valueStart] == ':'))
				{
					valueStart++;
					separator = true;
				}
				if (separator)
				{
					while (valueStart < line.Length && " \t\f".IndexOf(line[valueStart]) >= 0) valueStart++;
				}
				put(unescape(line.Substring(0, keyEnd)), unescape(line.Substring(valueStart)));
			}
		}

		private static bool endsWithContinuation(string line)
		{
			int n = 0;
			for (int i = line.Length - 1; i >= 0 && line[i] == '\\'; i--) n++;
			return n % 2 == 1;
		}

		private static string unescape(string s)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c != '\\' || i + 1 >= s.Length)
				{
					sb.Append(c);
					continue;
				}
				c = s[++i];
				if (c == 'u')
				{
					int code;
					if (i + 4 >= s.Length || !int.TryParse(s.Substring(i + 1, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
						throw new java.lang.IllegalArgumentException("Malformed \\uxxxx encoding.");
					sb.Append((char)code);
					i += 4;
				}
				else sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'f' ? '\f' : c);
			}
			return sb.ToString();
		}

		/// <summary>Writes "#comments" (if any), a "#date" line and escaped key=value lines; the stream is flushed and left open.</summary>
		public virtual void store(java.io.OutputStream @out, string comments)
		{
			if (@out == null) throw new java.lang.NullPointerException();
			string nl = System.Environment.NewLine;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if (comments != null)
			{
				sb.Append('#');
				foreach (char c in comments.Replace("\r\n", "\n").Replace('\r', '\n'))
				{
					// Every line break is followed by '#', even when the next comment line already
					// starts with '#' or '!', where Java adds none then.
					if (c == '\n') sb.Append(nl).Append('#');
					else if (c > 0xff) sb.Append("\\u").Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
					else sb.Append(c);
				}
				sb.Append(nl);
			}
			// The date line is always written in UTC, where Java writes Date.toString() in the
			// default time zone.
			sb.Append('#').Append(System.DateTime.UtcNow.ToString("ddd MMM dd HH:mm:ss 'UTC' yyyy", CultureInfo.InvariantCulture)).Append(nl);
			lock (map)
			{
				foreach (KeyValuePair<object, object> e in map)
				{
					sb.Append(escape(e.Key.ToString(), true)).Append('=').Append(escape(e.Value.ToString(), false)).Append(nl);
				}
			}
			byte[] bytes = new byte[sb.Length];
			for (int i = 0; i < bytes.Length; i++) bytes[i] = (byte)sb[i];
			@out.write(bytes);
			@out.flushStream();
		}

		private static string escape(string s, bool escapeSpace)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				switch (c)
				{
					case ' ': sb.Append(i == 0 || escapeSpace ? "\\ " : " "); break;
					case '\t': sb.Append("\\t"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\f': sb.Append("\\f"); break;
					case '\\': case '=': case ':': case '#': case '!': sb.Append('\\').Append(c); break;
					default:
						if (c < 0x20 || c > 0x7e) sb.Append("\\u").Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
						else sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}
	}

	public partial class EventObject : java.lang.Object
	{
		private readonly object source;

		/// <summary>A null source throws IllegalArgumentException.</summary>
		public EventObject(object source)
		{
			if (source == null) throw new java.lang.IllegalArgumentException("null source");
			this.source = source;
		}
	}

	public abstract partial class Calendar : java.lang.Object
	{
		public const int MINUTE = 12;

		public abstract void add(int field, int amount);
	}

	public partial class GregorianCalendar : Calendar
	{
		private long millis = java.lang.System.currentTimeMillis();

		/// <summary>Moves the instant; supports the time fields HOUR, HOUR_OF_DAY, MINUTE, SECOND and MILLISECOND.</summary>
		public override void add(int field, int amount)
		{
			switch (field)
			{
				case 10:
				case 11: millis += amount * 3600000L; break;
				case MINUTE: millis += amount * 60000L; break;
				case 13: millis += amount * 1000L; break;
				case 14: millis += amount; break;
				// Any date field (YEAR, MONTH, DATE and the like) throws here, where Java's
				// GregorianCalendar adds to it.
				default: throw new java.lang.IllegalArgumentException("field " + field);
			}
		}
	}

	public partial class Locale : java.lang.Object
	{
		private readonly string language;
		private readonly string country;

		public Locale(string language, string country)
		{
			if (language == null || country == null) throw new java.lang.NullPointerException();
			this.language = language.ToLowerInvariant();
			this.country = country.ToUpperInvariant();
		}

		public virtual string getLanguage() { return language; }

		public virtual string getCountry() { return country; }

		public override string ToString() { return country.Length == 0 ? language : language + "_" + country; }
	}
}
