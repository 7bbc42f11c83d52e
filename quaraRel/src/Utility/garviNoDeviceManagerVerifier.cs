/*
 * Checks whether the device manager is installed, recent enough and reachable. Installation and
 * version come from an uninstall registry key under HKLM, which the constructor opens once. The
 * running check tries to get the eIServices instance.
 */
using System;
using garvino.dm.deviceapi;
using log4net;
using Microsoft.Win32;

namespace quaraRel.Utility
{
    public class garviNoDeviceManagerVerifier
    {
        /// <summary>
        /// Versions compare component by component, so this means major 6, minor 70. For example,
        /// 6.8 has minor 8 and fails, while 6.70.1 passes.
        /// </summary>
        public static readonly Version MINIMUM_VERSION = new Version(6, 70);
        public static readonly string REGISTRY_KEY_LOCATION =
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\DeviceManager";

        public RegistryKey DeviceManagerRegistryKey { get; set; }

        private static readonly ILog Log = LogManager.GetLogger(typeof (garviNoDeviceManagerVerifier));

        public garviNoDeviceManagerVerifier()
        {
            DeviceManagerRegistryKey = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_LOCATION);
        }

        public bool CheckIfInstalled()
        {
            return DeviceManagerRegistryKey != null;
        }

        public bool CheckVersion()
        {
            Log.Debug("Checking version");
            // A missing key, a missing value or a non-string value all return false rather than
            // throwing.
            if (DeviceManagerRegistryKey == null)
                return false;
            Log.Debug("Reading registry key");
            object displayVersion = DeviceManagerRegistryKey.GetValue("DisplayVersion");
            if (displayVersion == null)
                return false;
            Log.Debug("Converting to string");
            string version = displayVersion as string;
            if (version == null)
                return false;
            Log.Debug("Converting to Version");
            // The Version constructor throws on a string that is not a dotted number, such as a
            // single component like "6".
            Version versionObj = new Version(version);
            Log.Debug("Checking against minimum version");
            return versionObj >= MINIMUM_VERSION;
        }

        public bool CheckIfRunning()
        {
            try
            {
                // Any exception while connecting is logged and reported as not running; on
                // success, Settings.eIServices holds the instance.
                Settings.eIServices = eIServices.getInstance();
            }
            catch (Exception exc)
            {
                Log.Warn("Unable to connect", exc);
                return false;
            }
            return true;
        }
    }
}
