/*
 * Configures log4net to write to a rolling text file under the user's local application data
 * folder. The configuration must run before log output is wanted.
 */
using System;
using System.IO;

using log4net.Appender;
using log4net.Layout;
using log4net.Config;
using System.Windows.Forms;

namespace quaraRel.Utility
{
    public class Logging
    {
        public static void InitializeLogging()
        {
            RollingFileAppender fileAppender = CreateRollingFileAppender();

            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            fileAppender.File = String.Format("{0}\\evrotra!\\CPSDashboard\\Log.txt", appData);
            // Applies the File path set after creation, before the appender is handed to the
            // configurator.
            fileAppender.ActivateOptions();
            BasicConfigurator.Configure(fileAppender);
        }

        /// <summary>
        /// Configures the rolling file appender.
        /// </summary>
        /// <returns></returns>
        private static RollingFileAppender CreateRollingFileAppender()
        {
            var appender = new RollingFileAppender();

            appender.AppendToFile = true;
            // MinimalLock opens the file only while writing, so it can be read between writes.
            appender.LockingModel = new FileAppender.MinimalLock();
            // Keeps at most three backups of about one megabyte each beside the live file.
            appender.MaxSizeRollBackups = 3;
            appender.MaxFileSize = 1024 * 1024;

            var layout = new PatternLayout();
            // Each entry holds the date, thread, padded level, logger name and message, followed
            // by a blank line.
            layout.ConversionPattern = "%d [%2%t] %-5p [%-10c]   %m%n%n";
            layout.ActivateOptions();

            appender.Layout = layout;

            return appender;
        }
    }
}
