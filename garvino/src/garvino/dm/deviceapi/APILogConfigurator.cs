/*
 * Sets up java.util.logging for the device API when an instance is built. The constructor first
 * deletes any log file left at the per-user path from getLogFilename. It then picks a properties
 * resource by operating system and looks for it on the class path, falling back to a file in the
 * working directory. A stream that is found is loaded into the global LogManager and closed
 * afterwards. Failures other than java.lang.Error are printed to standard output rather than
 * thrown, and when no stream is found the logging defaults stay in place.
 */
using System;
using System.Text;
using IKVM.Attributes;
using System.IO;
using java.util.logging;
using java.lang;
using InputStream = java.io.InputStream;
namespace garvino.dm.deviceapi
{
[Modifiers(Modifiers.Super)]
internal sealed class APILogConfigurator : java.lang.Object
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public APILogConfigurator() : 
		base()
	{
		java.io.File file;
		try
		{
			file = new java.io.File(this.getLogFilename());
			if (file.exists())
			{
				// The result of delete is not checked, so a file that cannot be removed stays and
				// nothing is printed.
				file.delete();
			}
		}
		catch (java.lang.Error)
		{
			throw;
		}
		catch (System.Exception ex)
		{
			java.lang.System.@out.println(new java.lang.StringBuilder().append("Failed to remove existing log file: ").append(java.lang.Throwable.instancehelper_getMessage(ex)).toString());
		}
		string resourceName;
		// macOS, or an os.name that begins with "Unix 10.", selects the Mac properties;
		// getLogFilename uses the same test to choose the Mac log path.
		if (garvino.dm.deviceapi.xml.OSdetection.isMacOS() || java.lang.System.getProperty("os.name").StartsWith("Unix 10.", StringComparison.Ordinal))
		{
			resourceName = "garvino/dm/deviceapi/garviNoLoggingMac.properties";
		}
		else
		{
			resourceName = "garvino/dm/deviceapi/garviNoLogging.properties";
		}
		java.lang.System.@out.println(new java.lang.StringBuilder().append("Using logging resource name [").append(resourceName).append("]").toString());
		java.io.InputStream inputStream = this.getClass().getClassLoader().getResourceAsStream(resourceName);
		if (inputStream == null)
		{
			try
			{
				// This fallback uses the non-Mac file name, relative to the working directory,
				// even when the Mac resource was the one looked for.
				inputStream = new java.io.FileInputStream("garviNoLogging.properties");
				java.lang.System.@out.println("Found garviNoLogging.properties on filesystem - configuring logging");
			}
			catch (java.io.FileNotFoundException )
			{
			}
		}
		else
		{
			java.lang.System.@out.println("Found garviNoLogging.properties as resource - configuring logging");
		}
		if (inputStream == null)
		{
			java.lang.System.@out.println("Failed to find garviNoLogging.properties - only default console logging will be used!");
		}
		else
		{
			try
			{
				java.util.logging.LogManager.getLogManager().readConfiguration(inputStream);
				// Prints the root level from the configuration just read, or null when that
				// configuration sets none.
				java.lang.System.@out.println(java.util.logging.LogManager.getLogManager().getProperty(".level"));
			}
			catch (java.lang.Error)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				java.lang.System.@out.println(new java.lang.StringBuilder().append("Failed to configure logging due to exception: ").append(java.lang.Throwable.instancehelper_getMessage(ex)).toString());
				java.lang.Throwable.instancehelper_printStackTrace(ex);
			}
			finally
			{
				try
				{
					inputStream.close();
				}
				catch (java.lang.Error)
				{
					throw;
				}
				catch (System.Exception ex)
				{
					java.lang.Throwable.instancehelper_printStackTrace(ex);
				}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private string getLogFilename()
	{
		string filename = java.lang.System.getProperty("user.home");
		// A separator is added only if user.home lacks one; a fixed suffix chosen by operating
		// system is then appended.
		if (!filename.EndsWith(java.io.File.separator, StringComparison.Ordinal))
		{
			filename = new java.lang.StringBuilder().append(filename).append(java.io.File.separator).toString();
		}
		if (garvino.dm.deviceapi.xml.OSdetection.isMacOS() || java.lang.System.getProperty("os.name").StartsWith("Unix 10.", StringComparison.Ordinal))
		{
			filename = new java.lang.StringBuilder().append(filename).append("/Library/Application Support/garviNo/Device Manager/DeviceAPI.log").toString();
		}
		else
		{
			filename = new java.lang.StringBuilder().append(filename).append("/garviNo/Device Manager/DeviceAPI.log").toString();
		}
		return filename;
	}

}
}
