/*
 * Holds one customer's license record and checks it against this machine, the program version and
 * the current date. InitLicense decrypts the license file at a fixed path under the common
 * application data folder into a shared static instance. LoadDecrypted, CheckLicenseValidity and
 * GetNumberOfMonitors read that instance, so until InitLicense runs they see null. A separate
 * trial check keeps an encrypted start date in the current user's registry and compares it, plus
 * an encrypted day count from settings, with the current date. The first registry write also
 * rewrites a SoftwareProperties.xml file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;

using SSHLoggerLib;
using Utilities;

namespace LicenseManagerLib
{
    public class ClientProperties
    {
        private static readonly Logger log = new Logger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        public static string licenseFileDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Bravavan Technologies";
        private static string licenseFilePath = licenseFileDirectory + "\\License.lic";
        /// <summary>
        /// Shared instance filled by InitLicense and returned by LoadDecrypted; it is null before
        /// InitLicense runs.
        /// </summary>
        private static ClientProperties clientProperties = null;

        /// <summary>
        /// Defaults to true; LicenseCreateForm sets it to false just before saving an issued
        /// license.
        /// </summary>
        private bool trialVersion = true;

        public string Version { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessName { get; set; }
        public string Email { get; set; }
        public string TelNumber { get; set; }
        public int MonitorsNum { get; set; }
        public string ComputerID { get; set; }
        public LicenseTypes LicenseType { get; set; }
        public DateTime? ExpirationData { get; set; }
        public string Description { get; set; }

        public bool TrialVersion
        {
            get { return trialVersion; }
            set { trialVersion = value; }
        }

        public ClientProperties()
        {
        }

        public static void InitLicense()
        {
            clientProperties = new ClientProperties();
            // The empty instance is handed to DecryptedLoad, and the object it returns replaces it
            // as the shared instance.
            clientProperties = (ClientProperties)SSHUtilities.DecryptedLoad(clientProperties, licenseFilePath);
        }

        public void Save(string path)
        {
            SSHUtilities.Save(this, path);
        }

        public void SaveEncrypted(string path)
        {
            SSHUtilities.EncryptedSave(this, path);
        }

        public static ClientProperties Load(string path)
        {
            ClientProperties client = new ClientProperties();
            client = (ClientProperties)SSHUtilities.Load(client, path);
            return client;
        }

        public static ClientProperties LoadDecrypted()
        {
            return clientProperties;
        }

        public static string GetLicenseFilePath()
        {
            return licenseFilePath;
        }

        /// <summary>
        /// Returns false when the license file is missing. Otherwise the license is valid only if
        /// the computer ID matches a local network interface and the major version is compatible.
        /// It must then be either Permanent with no expiration, or have an expiration later than
        /// SSHUtilities.GetDate.
        /// </summary>
        public static bool CheckLicenseValidity()
        {
            bool isValid = false;
            DateTime currentDate = SSHUtilities.GetDate();
            ClientProperties client = new ClientProperties();

            if (File.Exists(GetLicenseFilePath()))
            {
                // Only the file's existence is checked here; the data comes from the instance
                // cached by InitLicense, not from a fresh read of the file.
                client = LoadDecrypted();
            }
            else
            {
                return isValid;
            }

            if (IsComputerIDCorrect(client.ComputerID))
            {
                // Rejects a Yearly license that has no expiration. After this guard, the only
                // record left without a date is a Permanent one, which the first branch below
                // handles, so ExpirationData.Value is never read on an empty value.
                if (!client.ExpirationData.HasValue && client.LicenseType != LicenseTypes.Permanent)
                {
                    return false;
                }

                if (isVersionCompatible(client.Version) && IsComputerIDCorrect(client.ComputerID))
                {
                    // A Permanent license that does carry an expiration date falls through to the
                    // date comparison, just like a Yearly one.
                    if (client.LicenseType == LicenseTypes.Permanent && !client.ExpirationData.HasValue)
                    {
                        isValid = true;
                    }
                    else if (client.ExpirationData.Value.CompareTo(currentDate) > 0)
                    {
                        isValid = true;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// Compares only the text before the first '.', and is compatible when the license major is
        /// at most the client major. Client "3.5" against license "3.0" gives a limit of 4 and 3
        /// &lt; 4, so true; client "2.1" gives a limit of 3 and 3 &lt; 3, so false. A version
        /// without a '.' makes Substring(0, -1) throw.
        /// </summary>
        private static bool isVersionCompatible(string clientFileVersion)
        {
            bool isCompatible = false;
            string licenseVersion = ZENLELINDictionary.Dictionary.LicenseVerNumber;
            string clientMajor = clientFileVersion.Substring(0, clientFileVersion.IndexOf('.'));
            string licenseMajor = licenseVersion.Substring(0, licenseVersion.IndexOf('.'));
            int clientMajorLimit = int.Parse(clientMajor) + 1;
            int licenseMajorNumber = int.Parse(licenseMajor);

            if (licenseMajorNumber < clientMajorLimit)
            {
                isCompatible = true;
            }

            return isCompatible;
        }

        /// <summary>
        /// A trial always gets 4 monitors; otherwise the count comes from the cached license
        /// instance.
        /// </summary>
        public static int GetNumberOfMonitors(bool trial = false)
        {
            if (trial)
            {
                return 4;
            }

            ClientProperties client = new ClientProperties();
            client = LoadDecrypted();
            return client.MonitorsNum;
        }

        /// <summary>
        /// True when any interface's PhysicalAddress string (hex digits, no separators) or its Id
        /// equals the stored value; with no match, or a null value, the result is false.
        /// </summary>
        public static bool IsComputerIDCorrect(string clientComputerID)
        {
            bool isCorrect = false;

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.GetPhysicalAddress().ToString() == clientComputerID || nic.Id == clientComputerID)
                {
                    isCorrect = true;
                    break;
                }
            }

            return isCorrect;
        }

        /// <summary>
        /// Skips loopback and tunnel adapters, then takes the first Ethernet adapter if there is
        /// one, else the first remaining adapter. Returns null when nothing is left.
        /// </summary>
        public static string getMACAddress()
        {
            List<NetworkInterface> interfaces = new List<NetworkInterface>();

            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    interfaces.Add(nic);
                }
            }

            NetworkInterface selected = null;
            foreach (NetworkInterface nic in interfaces)
            {
                if (selected == null)
                {
                    selected = nic;
                }

                // prefer an ethernet adapter
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    selected = nic;
                    break;
                }
            }

            if (selected == null)
            {
                return null;
            }

            return selected.GetPhysicalAddress().ToString();
        }

        /// <summary>
        /// Opens or creates the key under the current user. It returns the stored StartDate, or,
        /// when the value is absent, writes the first-run marker through RegistrySetStartDate and
        /// returns that marker. Any exception is shown in a message box and null is returned.
        /// </summary>
        public static string RegistryGetStartDate()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\\\Bravavan Technologies\\MonitorsAnyWhere");
                if (key != null)
                {
                    if (key.GetValueNames().ToList().Contains("StartDate"))
                    {
                        string startDate = key.GetValue("StartDate").ToString();
                        key.Close();
                        return startDate;
                    }

                    // The same marker that CheckDate compares against to detect a first run.
                    string initialStartDate = "NNdZ0ZBoFRw=";
                    RegistrySetStartDate(initialStartDate);
                    return initialStartDate;
                }

                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Loads the existing XML in datadir and overwrites the Version, InstallDir and DataDir
        /// elements under its root. If the file or an element is missing, the exception is shown in
        /// a message box and nothing is saved.
        /// </summary>
        private static void SetSoftwarePropertiesFile(string version, string installdir, string datadir)
        {
            try
            {
                XDocument doc = XDocument.Load(datadir + "\\SoftwareProperties.xml");
                XElement versionElement = doc.Root.Element("Version");
                versionElement.Value = version;
                XElement installDirElement = doc.Root.Element("InstallDir");
                installDirElement.Value = installdir;
                XElement dataDirElement = doc.Root.Element("DataDir");
                dataDirElement.Value = datadir;
                doc.Save(datadir + "\\SoftwareProperties.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private static void RegistrySetStartDate(string startDate)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\\\Bravavan Technologies\\MonitorsAnyWhere");
                if (key != null)
                {
                    // Closed before the properties file is rewritten; the XML update runs after
                    // every start-date write, including the first-run marker.
                    key.SetValue("StartDate", startDate);
                    key.Close();

                    string installDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    string version = ZENLELINDictionary.Dictionary.verNumber;
                    string dataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Bravavan Technologies";
                    SetSoftwarePropertiesFile(version, installDir, dataDir);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// On the first-run marker, it stores the encrypted current date and returns true.
        /// Otherwise it decrypts the start date, and returns true for the unlimited marker in the
        /// days setting. Failing that, it decrypts the day count and returns true while now is
        /// before start plus days. For example, start day D with 30 days allows use through D+29;
        /// on D+30 the check returns false.
        /// </summary>
        public static bool CheckDate()
        {
            string initialStartDate = "NNdZ0ZBoFRw=";
            string unlimitedDays = "NQEgpWJBW/k011nRkGgVHA==";
            string startDate = RegistryGetStartDate();

            if (startDate == initialStartDate)
            {
                SetCurrentDate();
                return true;
            }

            string securityKey = Properties.Settings.Default["SecurityKey"].ToString();
            startDate = EncDec.Decrypt(startDate, true, securityKey);
            DateTime currentDate = SSHUtilities.GetDate();

            string days = Properties.Settings.Default["days"].ToString();
            if (days == unlimitedDays)
            {
                return true;
            }

            // int.Parse throws if the decrypted day count is not a whole number.
            int daysNumber = int.Parse(EncDec.Decrypt(days, true, securityKey));
            DateTime endDate = DateTime.Parse(startDate).AddDays(daysNumber);

            if (currentDate.CompareTo(endDate) < 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores the current date as text in the current culture's format, encrypted. CheckDate
        /// later reads it back with DateTime.Parse, so both must run under the same culture.
        /// </summary>
        private static void SetCurrentDate()
        {
            string securityKey = Properties.Settings.Default["SecurityKey"].ToString();
            DateTime currentDate = SSHUtilities.GetDate();
            string startDate = currentDate.ToString();
            startDate = EncDec.Encrypt(startDate, true, securityKey);
            RegistrySetStartDate(startDate);
        }
    }
}
