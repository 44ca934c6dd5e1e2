/*
 * These tests check the Dictionary class against files in the shared data folder. One test writes
 * SoftwareProperties.xml and reads the version values. The other builds BravavanLocale.db from
 * Locale.sql plus sample rows and reads locales and strings through Dictionary.Instance, before
 * and after switching the locale.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;
using ZENLELINDictionary;

namespace Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void VersionFromSoftwarePropertiesElseFallback()
        {
            TestData.Setup();
            File.WriteAllText(TestData.SoftwareProperties, "<SoftwareProperties><Version>3.1.0.7</Version><InstallDir /><DataDir /></SoftwareProperties>");
            Assert.Equal("3.1.0.7", Dictionary.verNumber);
            Assert.Equal("3.0.0.46", Dictionary.LicenseVerNumber);

            File.Delete(TestData.SoftwareProperties);
            Assert.Equal("3.0.0.46", Dictionary.verNumber);
            // Puts the file back for the tests that follow.
            TestData.Setup();
        }

        [Fact]
        public void CatalogueFromTheLocaleDatabase()
        {
            TestData.Setup();
            string path = Path.Combine(TestData.DataDir, "BravavanLocale.db");
            // Deleting the database first means Locale.sql builds the tables on an empty file.
            File.Delete(path);
            using (var db = new SQLiteConnection("Data Source=" + path))
            {
                db.Open();
                var cmd = db.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Locale.sql"))
                    + "insert into Locales values ('en', 'English'), ('fr', 'Français');"
                    + "insert into Strings values ('en', 1, 'Licence required'), ('fr', 1, 'Licence requise'), ('fr', 354, 'Supprimé');";
                cmd.ExecuteNonQuery();
            }

            var catalogue = Dictionary.Instance;

            Assert.Equal(new[] { "en:English", "fr:Français" }, catalogue.GetLocales().Select(l => l.ID + ":" + l.Name));
            Assert.Equal("Licence required", catalogue.LicenseMsg);
            // The 'en' locale has no row for string 354, so DeletedSuccessfully is empty until
            // 'fr' is set.
            Assert.Equal("", catalogue.DeletedSuccessfully);
            catalogue.SetLocale("fr");
            Assert.Equal("Licence requise", catalogue.LicenseMsg);
            Assert.Equal("Supprimé", catalogue.DeletedSuccessfully);
            // Instance returns the same object each time, so the locale set above is kept for
            // later uses.
            Assert.Same(catalogue, Dictionary.Instance);
        }
    }
}
