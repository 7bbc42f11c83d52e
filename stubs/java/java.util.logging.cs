// Stand-in for the IKVM runtime: java.util.logging Logger, Level and LogManager as this project calls them.
// Java levels, the effective level from "<name>.level" keys of the configuration (nearest dotted
// ancestor, root ".level"), root handlers from the "handlers" key (ConsoleHandler on stderr,
// FileHandler), text in SimpleFormatter's default layout. Written for this project from its callers.
using System.Collections.Generic;
using System.Globalization;
using TextWriter = System.IO.TextWriter;

namespace java.util.logging
{
	public partial class Level : java.lang.Object
	{
		public static readonly Level SEVERE = new Level("SEVERE", 1000);
		public static readonly Level WARNING = new Level("WARNING", 900);
		internal static readonly Level INFO = new Level("INFO", 800);
		internal static readonly Level CONFIG = new Level("CONFIG", 700);
		public static readonly Level FINE = new Level("FINE", 500);
		internal readonly string name;
		internal readonly int value;

		private Level(string name, int value)
		{
			this.name = name;
			this.value = value;
		}

		/// <summary>A level name or number from the configuration; dflt when absent or unknown.</summary>
		internal static int parse(string s, int dflt)
		{
			if (s == null) return dflt;
			switch (s.Trim())
			{
				case "OFF": return int.MaxValue;
				case "SEVERE": return 1000;
				case "WARNING": return 900;
				case "INFO": return 800;
				case "CONFIG": return 700;
				case "FINE": return 500;
				case "FINER": return 400;
				case "FINEST": return 300;
				case "ALL": return int.MinValue;
			}
			int v;
			return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : dflt;
		}

		public override string ToString() { return name; }
	}

	public partial class Logger : java.lang.Object
	{
		private static readonly Dictionary<string, Logger> loggers = new Dictionary<string, Logger>();
		private readonly string name;

		private Logger(string name) { this.name = name; }

		/// <summary>The same name gives the same instance.</summary>
		public static Logger getLogger(string name)
		{
			if (name == null) throw new java.lang.NullPointerException();
			lock (loggers)
			{
				Logger logger;
				if (!loggers.TryGetValue(name, out logger)) loggers[name] = logger = new Logger(name);
				return logger;
			}
		}

		public virtual void severe(string msg) { log(Level.SEVERE, msg, null); }

		public virtual void warning(string msg) { log(Level.WARNING, msg, null); }

		public virtual void info(string msg) { log(Level.INFO, msg, null); }

		public virtual void config(string msg) { log(Level.CONFIG, msg, null); }

		public virtual void fine(string msg) { log(Level.FINE, msg, null); }

		public virtual void log(Level level, string msg) { log(level, msg, null); }

		/// <summary>Also prints the stack trace of thrown.</summary>
		public virtual void log(Level level, string msg, System.Exception thrown)
		{
			if (level == null) throw new java.lang.NullPointerException();
			LogManager.getLogManager().publish(name, level, msg, thrown);
		}
	}

	public partial class LogManager : java.lang.Object
	{
		private static readonly LogManager manager = new LogManager();
		private java.util.Properties props = new java.util.Properties();
		private readonly List<Handler> handlers = new List<Handler>();

		private LogManager()
		{
			// Java's default configuration: console handler at INFO, root level INFO.
			props.put("handlers", "java.util.logging.ConsoleHandler");
			props.put(".level", "INFO");
			props.put("java.util.logging.ConsoleHandler.level", "INFO");
			createHandlers();
		}

		public static LogManager getLogManager() { return manager; }

		/// <summary>Replaces the configuration with the .properties text of the stream (left open) and rebuilds the handlers.</summary>
		public virtual void readConfiguration(java.io.InputStream ins)
		{
			java.util.Properties p = new java.util.Properties();
			p.load(ins);
			lock (this)
			{
				foreach (Handler h in handlers)
				{
					if (h.owned) h.writer.Dispose();
				}
				handlers.Clear();
				props = p;
				createHandlers();
			}
		}

		/// <summary>The raw configuration value, or null.</summary>
		public virtual string getProperty(string name) { return (string)props.get(name); }

		private void createHandlers()
		{
			string list = getProperty("handlers") ?? "";
			foreach (string cls in list.Split(new[] { ',', ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				try
				{
					if (cls == "java.util.logging.ConsoleHandler")
					{
						handlers.Add(new Handler(Level.parse(getProperty(cls + ".level"), 800), System.Console.Error, false));
					}
					else if (cls == "java.util.logging.FileHandler")
					{
						string path = expand(getProperty(cls + ".pattern") ?? "%h/java%u.log");
						bool append = (getProperty(cls + ".append") ?? "").Trim() == "true";
						TextWriter w = new System.IO.StreamWriter(path, append);
						handlers.Add(new Handler(Level.parse(getProperty(cls + ".level"), int.MinValue), w, true));
					}
					else throw new java.lang.IllegalArgumentException("unknown handler class");
				}
				catch (System.Exception e)
				{
					System.Console.Error.WriteLine("Can't load log handler \"" + cls + "\"" + System.Environment.NewLine + java.lang.Throwable.instancehelper_toString(e));
				}
			}
		}

		/// <summary>FileHandler pattern: %h user home, %t temp dir, %u and %g 0, %% percent.</summary>
		private static string expand(string pattern)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				char n = i + 1 < pattern.Length ? pattern[i + 1] : '\0';
				if (c != '%' || "htug%".IndexOf(n) < 0 || n == '\0')
				{
					sb.Append(c);
					continue;
				}
				i++;
				if (n == 'h') sb.Append(java.lang.System.getProperty("user.home"));
				else if (n == 't') sb.Append(System.IO.Path.GetTempPath().TrimEnd('/', '\\'));
				else if (n == '%') sb.Append('%');
				else sb.Append('0');
			}
			return sb.ToString();
		}

		/// <summary>Level of the nearest configured dotted ancestor (".level" for the root, INFO by default).</summary>
		private int levelOf(string name)
		{
			while (true)
			{
				int v = Level.parse(getProperty(name + ".level"), int.MinValue + 1);
				if (v != int.MinValue + 1) return v;
				if (name.Length == 0) return 800;
				int dot = name.LastIndexOf('.');
				name = dot > 0 ? name.Substring(0, dot) : "";
			}
		}

		internal void publish(string logger, Level level, string msg, System.Exception thrown)
		{
			lock (this)
			{
				int effective = levelOf(logger);
				if (level.value < effective || effective == int.MaxValue) return;
				string nl = System.Environment.NewLine;
				string text = System.DateTime.Now.ToString("MMM dd, yyyy h:mm:ss tt", CultureInfo.InvariantCulture) + " " + logger + nl
					+ level.name + ": " + (msg ?? "null") + (thrown == null ? "" : nl + java.lang.Throwable.stackTraceText(thrown)) + nl;
				foreach (Handler h in handlers)
				{
					if (level.value < h.level || h.level == int.MaxValue) continue;
					h.writer.Write(text);
					h.writer.Flush();
				}
			}
		}

		private sealed partial class Handler
		{
			internal readonly int level;
			internal readonly TextWriter writer;
			internal readonly bool owned;

			internal Handler(int level, TextWriter writer, bool owned)
			{
				this.level = level;
				this.writer = writer;
				this.owned = owned;
			}
		}
	}
}
