using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using LicenseManagerLib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The machine-wide data folder as the README's setup leaves it, and switches of the running
    /// program's settings for one test.
    /// </summary>
    internal static class TestData
    {
        public static readonly string DataDir = ClientProperties.licenseFileDirectory.Replace('\\', Path.DirectorySeparatorChar);
        public static readonly string SoftwareProperties = Path.Combine(DataDir, "SoftwareProperties.xml");

        public static void Setup()
        {
            Directory.CreateDirectory(DataDir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SoftwareProperties.xml"), SoftwareProperties, true);
        }

        public static string TempFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "-" + name);
        }

        /// <summary>
        /// Points appSettings "TimeServer" at a host for the action, then back. Mono builds
        /// AppSettings anew from the configuration it keeps loaded, so the value is changed there.
        /// </summary>
        public static void WithTimeServer(string host, Action action)
        {
            string before = ConfigurationManager.AppSettings["TimeServer"];
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            var settings = ((AppSettingsSection)config.GetSection("appSettings")).Settings;
            settings["TimeServer"].Value = host;
            try
            {
                action();
            }
            finally
            {
                settings["TimeServer"].Value = before;
            }
        }
    }
}
