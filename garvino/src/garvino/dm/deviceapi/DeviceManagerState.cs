/*
 * Keeps a single shared set of DeviceManager settings, currently just the server port, in a
 * properties file so it can be written out and read back. The static constructor builds the one
 * instance that getInstance returns. Callers change values in memory with setServerPort and
 * persist them with save, or refresh them from disk with load. Both save and load work out the
 * file path from scratch on each call, from APPDATA on Windows or from the user's home folder or a
 * fixed Linux path, and create the folders they need along the way.
 */
using System;

namespace garvino.dm.deviceapi
{
	[global::IKVM.Attributes.SourceFile("DeviceManagerState.java")]
	public class DeviceManagerState : global::java.lang.Object
	{

		/// <summary>
		/// Created once in the static constructor and never replaced, so every caller of
		/// getInstance shares the same state.
		/// </summary>
		private static global::garvino.dm.deviceapi.DeviceManagerState instance;
		/// <summary>
		/// Holds every value as a string. The port is kept in the text form that setServerPort
		/// wrote.
		/// </summary>
		private global::java.util.Properties state;
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::java.util.logging.Logger logger;

		public static global::garvino.dm.deviceapi.DeviceManagerState getInstance()
		{
			return instance;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual int getServerPort()
		{
			// -1 is returned when no port has been stored yet, or when load has cleared the state.
			int port = -1;
			if (state.containsKey("ServerPort"))
			{
				// parseInt throws NumberFormatException if the stored text is not a whole number,
				// for example after someone edits the file by hand.
				port = global::java.lang.Integer.parseInt((string)state.get("ServerPort"));
			}
			return port;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void load()
		{
			string filename = this.getStateFilename();
			logger.info(new global::java.lang.StringBuilder().append("Reading state from [").append(filename).append("]").toString());
			global::java.io.File statefile = new global::java.io.File(filename);
			// A missing file and a read error both leave the state empty, so getServerPort then
			// reports -1 rather than a stale port.
			if (statefile.exists())
			{
				global::java.io.FileInputStream input = default(global::java.io.FileInputStream);
				try
				{
					input = new global::java.io.FileInputStream(filename);
					state.load(input);
					logger.info("DeviceManager state loaded successfully");
				}
				catch (global::java.io.IOException e)
				{
					// Clearing drops any keys that Properties.load had already read before the
					// error, so a half-read file is never used.
					state.clear();
					logger.log(global::java.util.logging.Level.SEVERE, new global::java.lang.StringBuilder().append("Failed to read DeviceManager state file at [").append(filename).append("] - this will prevent the application from connecting to DeviceManager").toString(), e);
				}
				finally
				{
					if (input != null)
					{
						// The stream is closed whether the read succeeded or failed. It is still
						// null if the FileInputStream constructor itself threw.
						input.close();
					}
				}
			}
			else
			{
				// Clears any values that were already in memory, because they are not backed by a
				// file.
				state.clear();
				logger.severe(new global::java.lang.StringBuilder().append("Failed to find DeviceManager state file at [").append(filename).append("] - this will prevent the application from connecting to DeviceManager").toString());
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string getStateFilename()
		{
			// The location ends with a separator, so plain concatenation gives a valid path such
			// as "C:\Data\garviNo\Device Manager\DeviceManagerState.properties".
			return new global::java.lang.StringBuilder().append(this.getDMPropertyFileLocation()).append("DeviceManagerState.properties").toString();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string getDMPropertyFileLocation()
		{
			// A non-null result means Windows with an existing APPDATA folder. All other cases
			// fall through to the home folder logic below.
			string location = this.getUserProfileFolder("garviNo\\Device Manager\\");
			if (location != default(string))
			{
				return location;
			}
			string home = global::java.lang.System.getProperty("user.home");
			// On Linux the home folder is replaced by LinuxEnvironment.DM_PROPERTY_FILE_PATH, and
			// that folder is created first if needed.
			if (global::garvino.dm.deviceapi.xml.OSdetection.isLinuxOS())
			{
				global::java.io.File dirs = new global::java.io.File(LinuxEnvironment.DM_PROPERTY_FILE_PATH);
				if (!dirs.exists())
				{
					dirs.mkdirs();
				}
				home = dirs.getAbsolutePath();
			}
			// A trailing separator is added only when it is missing, so "/home/u" becomes
			// "/home/u/" while "/home/u/" stays as it is.
			if (!(global::java.lang.String.instancehelper_endsWith(home, global::java.io.File.separator)))
			{
				home = new global::java.lang.StringBuilder().append(home).append(global::java.io.File.separator).toString();
			}
			return home;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string getUserProfileFolder(string subfolder)
		{
			string location = default(string);
			try
			{
				// The result is null on any OS other than Windows, or when APPDATA is not set.
				location = !global::garvino.dm.deviceapi.xml.OSdetection.isWindowsOS() ? default(string) : global::java.lang.System.getenv("APPDATA");
				if (location != default(string))
				{
					if (new global::java.io.File(location).exists())
					{
						// Forward slashes are turned into backslashes and a trailing backslash is
						// added, so "C:/Data" becomes "C:\Data\" before the subfolder is appended.
						location = global::java.lang.String.instancehelper_replace(location, '/', '\\');
						if (!(global::java.lang.String.instancehelper_endsWith(location, "\\")))
						{
							location = new global::java.lang.StringBuilder().append(location).append("\\").toString();
						}
						// With a null subfolder, the APPDATA folder itself is returned.
						if (subfolder != null)
						{
							location = new global::java.lang.StringBuilder().append(location).append(subfolder).toString();
						}
						global::java.io.File dataFolder = new global::java.io.File(location);
						// The subfolder is created here, so callers can write into the returned
						// path straight away.
						if (!dataFolder.exists())
						{
							dataFolder.mkdirs();
						}
					}
					else
					{
						location = default(string);
					}
				}
			}
			catch (global::java.lang.Exception e)
			{
				// After an exception, the method returns whatever location held at that moment. It
				// may already include the subfolder, or it may be null.
				logger.log(global::java.util.logging.Level.SEVERE, new global::java.lang.StringBuilder().append("Failed to create user profile data folder [").append(location).append("] - falling back to user home file location").toString(), e);
			}
			// If APPDATA names a missing folder, null comes back, so the caller falls back to the
			// home folder.
			return location;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private DeviceManagerState()
		{
			state = new global::java.util.Properties();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void save()
		{
			string filename = this.getStateFilename();
			logger.info(new global::java.lang.StringBuilder().append("Writing state to [").append(filename).append("]").toString());
			global::java.io.File statefile = new global::java.io.File(filename);
			// The old file is deleted first, so a failed write leaves no file at all instead of an
			// outdated one.
			if (statefile.exists())
			{
				logger.info("Deleting old state file");
				statefile.delete();
			}
			global::java.io.FileOutputStream output = default(global::java.io.FileOutputStream);
			try
			{
				output = new global::java.io.FileOutputStream(filename);
				// Passing null writes no comment line of its own. Properties.store still writes
				// its timestamp line.
				state.store(output, null);
				// The written file is marked for deletion when the JVM exits, so it exists only
				// while this process is running.
				statefile.deleteOnExit();
			}
			catch (global::java.io.IOException e)
			{
				logger.log(global::java.util.logging.Level.SEVERE, "Unable to write state file - this will prevent client applications from being able to connect to DeviceManager", e);
			}
			finally
			{
				if (output != null)
				{
					output.close();
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setServerPort(int port)
		{
			// The port is stored as decimal text, so 8080 becomes "8080", which is what
			// getServerPort parses back. Nothing reaches disk until save is called.
			state.put("ServerPort", new global::java.lang.StringBuilder().append("").append(port).toString());
		}

		[IKVM.Attributes.HideFromJava]
		static DeviceManagerState()
		{
			logger = global::java.util.logging.Logger.getLogger(typeof(global::garvino.dm.deviceapi.DeviceManagerState).FullName);
			// The logger is assigned before the instance is created, so it is already set when any
			// method of the instance runs.
			instance = new global::garvino.dm.deviceapi.DeviceManagerState();
		}
	}
}
