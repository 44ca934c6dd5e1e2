/*
 * Tests the licence tools. LicenseCreateFormTests loads a saved client request into
 * LicenseCreateForm through its private loader, clicks the create button, and answers the
 * resulting dialogs in order through Dialogs.Answer. It then reads the encrypted licence back and
 * checks the License.db row. ClientPropertiesTests writes encrypted licences to the path the
 * program checks and runs the validity, machine id and trial date checks, restoring the swapped
 * settings afterwards. SSHUtilitiesTests checks that GetDate reports when it fell back to the
 * local clock. Code passed to TestData.WithTimeServer expects the time server to fail inside that
 * block.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LicenseManagerLib;
using Microsoft.Win32;
using Utilities;
using Xunit;

namespace Tests
{
    public class LicenseCreateFormTests : IDisposable
    {
        private LicenseCreateForm form;

        /// <summary>
        /// xUnit builds a new instance for each test, so Setup runs before every test.
        /// </summary>
        public LicenseCreateFormTests()
        {
            TestData.Setup();
        }

        /// <summary>
        /// Only a form created by LoadedForm is disposed; tests that never load one leave the field
        /// null.
        /// </summary>
        public void Dispose()
        {
            form?.Dispose();
        }

        private static ClientProperties Request(LicenseTypes type, int monitors = 2)
        {
            // ComputerID comes from getMACAddress, the same id the licence checks compare against,
            // so a licence made from this request belongs to this machine.
            return new ClientProperties
            {
                Version = "3.0.0.46", FirstName = "Dana", LastName = "Levi", BusinessName = "Levi Signs",
                Email = "dana@example.com", TelNumber = "555-0100", MonitorsNum = monitors,
                ComputerID = ClientProperties.getMACAddress(), LicenseType = type
            };
        }

        private LicenseCreateForm LoadedForm(ClientProperties request)
        {
            string path = TestData.TempFile("request.xml");
            request.Save(path);
            form = new LicenseCreateForm();
            form.Show();
            // The request reaches the form through the private loadClientProperties, so no file
            // dialog has to be answered to load it.
            form.GetType().GetMethod("loadClientProperties", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { path });
            return form;
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Clicks the create button while Dialogs answers each dialog in turn. With no answers
        /// left, a dialog gets "OK". The returned list holds message box texts only, not file
        /// dialogs.
        /// </summary>
        private static System.Collections.Generic.List<string> Create(Form form, params string[] answers)
        {
            return Dialogs.Answer(() => Field<Button>(form, "buttonLicenseCreate").PerformClick(), answers);
        }

        [Fact]
        public void LoadsRequestFileIntoTheForm()
        {
            var form = LoadedForm(Request(LicenseTypes.Yearly));

            Assert.Equal("3.0.0.46", Field<Label>(form, "VersionNo").Text);
            Assert.Equal("2", Field<Label>(form, "MonitorsNo").Text);
            Assert.Equal("Dana", Field<Label>(form, "FirstName").Text);
            Assert.Equal("Levi Signs", Field<Label>(form, "BusinessName").Text);
            Assert.Equal("555-0100", Field<Label>(form, "TelNo").Text);
            Assert.Equal("Yearly", Field<Label>(form, "LicenseType").Text);
        }

        [Fact]
        public void CreatesYearlyLicenceWithDatabaseRow()
        {
            var form = LoadedForm(Request(LicenseTypes.Yearly));
            // A fresh GUID in the description lets the query below find this run's row and no
            // other.
            string description = "note " + Guid.NewGuid();
            Field<CheckBox>(form, "checkBoxSaveLicenseInDB").Checked = true;
            Field<TextBox>(form, "textBoxInput").Text = description;
            string path = TestData.TempFile("License.lic");

            // The path answers the save dialog and "OK" answers the success message box.
            var shown = Create(form, path, "OK");

            Assert.Equal(new[] { "License was created successfully in " + path }, shown);
            var licence = (ClientProperties)SSHUtilities.DecryptedLoad(new ClientProperties(), path);
            // A yearly request expires one year from today, compared by date only.
            Assert.Equal(DateTime.Now.AddYears(1).Date, licence.ExpirationData.Value.Date);
            Assert.False(licence.TrialVersion);
            Assert.Equal("Dana", licence.FirstName);
            Assert.Equal(description, licence.Description);
            // The empty FirstName label shows that the form was cleared after the licence was
            // created.
            Assert.Equal("", Field<Label>(form, "FirstName").Text);

            using (var db = new SQLiteConnection("Data Source=" + Path.Combine(TestData.DataDir, "License.db")))
            {
                db.Open();
                var cmd = db.CreateCommand();
                cmd.CommandText = "select FirstName, ExtendedMonitors, LicenseType from Licenses where Description = @Description";
                cmd.Parameters.AddWithValue("@Description", description);
                using (var row = cmd.ExecuteReader())
                {
                    Assert.True(row.Read());
                    Assert.Equal("Dana", row.GetString(0));
                    Assert.Equal(2, row.GetInt32(1));
                    // Yearly is stored as 0, and the request's two monitors are stored as
                    // ExtendedMonitors.
                    Assert.Equal(0, row.GetInt32(2));
                }
            }
        }

        [Fact]
        public void PermanentLicenceHasNoExpiry()
        {
            var form = LoadedForm(Request(LicenseTypes.Permanent));
            string path = TestData.TempFile("License.lic");

            Create(form, path, "OK");

            Assert.Null(((ClientProperties)SSHUtilities.DecryptedLoad(new ClientProperties(), path)).ExpirationData);
        }

        [Fact]
        public void PickedDateIsTheExpiryWithoutAskingForLocalTime()
        {
            // The time server is expected to fail here, yet only the success message appears: with
            // a checked picker, its date becomes the expiry and the local time question never
            // comes.
            TestData.WithTimeServer("127.0.0.2", () =>
            {
                var form = LoadedForm(Request(LicenseTypes.Permanent));
                var picker = Field<DateTimePicker>(form, "dateTimePicker");
                picker.Value = new DateTime(2030, 5, 17);
                picker.Checked = true;
                string path = TestData.TempFile("License.lic");

                var shown = Create(form, path, "OK");

                Assert.Single(shown);
                Assert.Equal(new DateTime(2030, 5, 17), ((ClientProperties)SSHUtilities.DecryptedLoad(new ClientProperties(), path)).ExpirationData.Value.Date);
            });
        }

        [Fact]
        public void RefusesBelowOneMonitor()
        {
            var form = LoadedForm(Request(LicenseTypes.Yearly, 0));

            // With no answers, the refusal message is answered OK, and no other dialog opens.
            var shown = Create(form);

            Assert.Equal(new[] { "No. of extended monitors must be at least 1" }, shown);
        }

        [Fact]
        public void WithoutTimeServerAsksForLocalTimeAndNoStops()
        {
            TestData.WithTimeServer("127.0.0.2", () =>
            {
                var form = LoadedForm(Request(LicenseTypes.Yearly));

                // Answering No to the local time question stops creation before any file dialog,
                // yet the FirstName label is empty afterwards.
                var shown = Create(form, "No");

                Assert.Equal(new[] { "Could not connect to the time server on the internet. Do you want to use your locale computer time?" }, shown);
                Assert.Equal("", Field<Label>(form, "FirstName").Text);
            });
        }

        [Fact]
        public void WithoutTimeServerAndYesSavesLocalYear()
        {
            TestData.WithTimeServer("127.0.0.2", () =>
            {
                var form = LoadedForm(Request(LicenseTypes.Yearly));
                string path = TestData.TempFile("License.lic");

                // Yes answers the local time question, then come the path and the success message.
                // shown counts only the two message boxes, and the expiry comes from the local
                // clock.
                var shown = Create(form, "Yes", path, "OK");

                Assert.Equal(2, shown.Count);
                Assert.Equal(DateTime.Now.AddYears(1).Date, ((ClientProperties)SSHUtilities.DecryptedLoad(new ClientProperties(), path)).ExpirationData.Value.Date);
            });
        }
    }

    public class ClientPropertiesTests
    {
        private const string trialKey = "SOFTWARE\\\\Bravavan Technologies\\MonitorsAnyWhere";
        /// <summary>
        /// Backslashes in the program's licence path are swapped for this platform's separator, so
        /// SaveEncrypted and File.Delete get a path that works when the separator is not a
        /// backslash.
        /// </summary>
        private static readonly string licencePath = ClientProperties.GetLicenseFilePath().Replace('\\', Path.DirectorySeparatorChar);

        public ClientPropertiesTests()
        {
            TestData.Setup();
        }

        private static ClientProperties Licence(string version = "3.0", string computerId = null, LicenseTypes type = LicenseTypes.Yearly, DateTime? expiry = null)
        {
            return new ClientProperties
            {
                Version = version, MonitorsNum = 6, LicenseType = type, TrialVersion = false,
                ComputerID = computerId ?? ClientProperties.getMACAddress(), ExpirationData = expiry
            };
        }

        /// <summary>
        /// Writes the licence encrypted to the checked path, reloads it through InitLicense, and
        /// then returns what CheckLicenseValidity says about it.
        /// </summary>
        private static bool Installed(ClientProperties licence)
        {
            licence.SaveEncrypted(licencePath);
            ClientProperties.InitLicense();
            return ClientProperties.CheckLicenseValidity();
        }

        [Fact]
        public void LicenceForThisMachineIsValidAndGivesItsMonitors()
        {
            Assert.True(Installed(Licence(expiry: DateTime.Now.AddDays(30))));
            Assert.Equal(6, ClientProperties.GetNumberOfMonitors());
            // For the same six-monitor licence, the overload given true reports 4.
            Assert.Equal(4, ClientProperties.GetNumberOfMonitors(true));
            Assert.True(Installed(Licence(type: LicenseTypes.Permanent)));
        }

        [Fact]
        public void LicenceChecksRefuse()
        {
            // Refused in turn: another machine's id, a yearly licence with no expiry, one that
            // expired yesterday, and version 2.9 where the other cases use 3.0. The last check has
            // no licence file at all.
            Assert.False(Installed(Licence(computerId: "0123456789AB", expiry: DateTime.Now.AddDays(30))));
            Assert.False(Installed(Licence()));
            Assert.False(Installed(Licence(expiry: DateTime.Now.AddDays(-1))));
            Assert.False(Installed(Licence(version: "2.9", expiry: DateTime.Now.AddDays(30))));
            File.Delete(licencePath);
            Assert.False(ClientProperties.CheckLicenseValidity());
        }

        [Fact]
        public void MachineIdentityAndFiles()
        {
            string id = ClientProperties.getMACAddress();
            Assert.Matches("^[0-9A-F]{12}$", id);
            Assert.True(ClientProperties.IsComputerIDCorrect(id));
            Assert.False(ClientProperties.IsComputerIDCorrect("0123456789AB"));

            var licence = Licence(expiry: new DateTime(2031, 1, 2));
            string plain = TestData.TempFile("plain.xml");
            string encrypted = TestData.TempFile("License.lic");
            licence.Save(plain);
            licence.SaveEncrypted(encrypted);

            Assert.Equal(new DateTime(2031, 1, 2), ClientProperties.Load(plain).ExpirationData);
            // The encrypted file must not show the XML type name in clear text, yet DecryptedLoad
            // must bring back the same id and monitor count.
            Assert.DoesNotContain("ClientProperties", File.ReadAllText(encrypted));
            var back = (ClientProperties)SSHUtilities.DecryptedLoad(new ClientProperties(), encrypted);
            Assert.Equal(id, back.ComputerID);
            Assert.Equal(6, back.MonitorsNum);
        }

        private static System.Configuration.ApplicationSettingsBase Settings
        {
            get
            {
                var type = typeof(ClientProperties).Assembly.GetType("LicenseManagerLib.Properties.Settings");
                return (System.Configuration.ApplicationSettingsBase)type.GetProperty("Default").GetValue(null);
            }
        }

        /// <summary>
        /// Stores an encrypted start date under the trial key in the current user's registry and
        /// swaps in encrypted days when days is given. It runs CheckDate and restores the days
        /// setting in finally, so later tests see the original even after a failure.
        /// </summary>
        private static bool TrialWith(string days, DateTime start)
        {
            string key = (string)Settings["SecurityKey"];
            string before = (string)Settings["days"];
            Registry.CurrentUser.CreateSubKey(trialKey).SetValue("StartDate", EncDec.Encrypt(start.ToString(), true, key));
            Settings["days"] = days == null ? before : EncDec.Encrypt(days, true, key);
            try
            {
                return ClientProperties.CheckDate();
            }
            finally
            {
                Settings["days"] = before;
            }
        }

        [Fact]
        public void TrialStartsOnTheFirstRun()
        {
            // Removing StartDate makes the next CheckDate behave as a first run.
            var key = Registry.CurrentUser.CreateSubKey(trialKey);
            if (key.GetValue("StartDate") != null)
            {
                key.DeleteValue("StartDate");
            }

            Assert.True(ClientProperties.CheckDate());

            string stored = (string)Registry.CurrentUser.OpenSubKey(trialKey).GetValue("StartDate");
            DateTime start = DateTime.Parse(EncDec.Decrypt(stored, true, (string)Settings["SecurityKey"]));
            Assert.InRange(DateTime.Now - start, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            // The first run also writes the software properties file with the dictionary's version
            // number and the licence directory.
            var properties = System.Xml.Linq.XDocument.Load(TestData.SoftwareProperties).Root;
            Assert.Equal(ZENLELINDictionary.Dictionary.verNumber, properties.Element("Version").Value);
            Assert.Equal(ClientProperties.licenseFileDirectory, properties.Element("DataDir").Value);
        }

        [Fact]
        public void TrialEndsWhenItsDaysHavePassed()
        {
            // With 30 days, a start 29 days back still passes, while a start 31 days back fails.
            Assert.True(TrialWith("30", DateTime.Now.AddDays(-29)));
            Assert.False(TrialWith("30", DateTime.Now.AddDays(-31)));
        }

        [Fact]
        public void UnlimitedTrialSkipsTheDate()
        {
            string before = (string)Settings["days"];
            // With this fixed days value, CheckDate passes even for a start five years back.
            Settings["days"] = "NQEgpWJBW/k011nRkGgVHA==";
            try
            {
                Registry.CurrentUser.CreateSubKey(trialKey).SetValue("StartDate", EncDec.Encrypt(DateTime.Now.AddYears(-5).ToString(), true, (string)Settings["SecurityKey"]));
                Assert.True(ClientProperties.CheckDate());
            }
            finally
            {
                Settings["days"] = before;
            }
        }
    }

    public class SSHUtilitiesTests
    {
        [Fact]
        public void GetDateFromTheTimeServerElseLocalTime()
        {
            // isLocalTime is preset to the opposite of each expected result, so the asserts prove
            // that GetDate sets it both ways. Both dates must lie within five seconds of the local
            // clock.
            bool isLocalTime = true;
            DateTime served = SSHUtilities.GetDate(ref isLocalTime);
            Assert.False(isLocalTime);
            Assert.InRange(served - DateTime.Now, TimeSpan.FromSeconds(-5), TimeSpan.FromSeconds(5));

            TestData.WithTimeServer("127.0.0.2", () =>
            {
                isLocalTime = false;
                DateTime local = SSHUtilities.GetDate(ref isLocalTime);
                Assert.True(isLocalTime);
                Assert.InRange(local - DateTime.Now, TimeSpan.FromSeconds(-5), TimeSpan.FromSeconds(5));
            });
        }
    }
}
