/*
 * Starts the Windows Forms application: sets up logging and visual styles, takes an optional first
 * argument as the test file path in Settings, then runs a TestConfiguration form until it closes.
 */
using System;
using System.Windows.Forms;
using quaraRel.Forms;
using quaraRel.Utility;
using log4net;

namespace quaraRel
{
    internal static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (Program));

        [STAThread]
        private static void Main(string[] args)
        {
            Logging.InitializeLogging();
            Application.EnableVisualStyles();
            // This must be called before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                Settings.TestFilePath = args[0];
            }
            var appForm = new TestConfiguration();
            Application.Run(appForm);
        }
    }
}
