/*
 * Creates a fresh locale database in a folder under the common application data directory. It runs
 * the schema script from the program's folder and adds two languages that share string key 1. It
 * then prints the languages and the licence text through the Dictionary singleton, once before and
 * once after switching to the second language.
 */
using System;
using System.Data.SQLite;
using System.IO;
using ZENLELINDictionary;

namespace ZENLELINDictionaryExample
{
    /// <summary>
    /// Builds a small locale database from the shipped schema where the catalogue looks for it,
    /// then reads the catalogue and the installed version.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Bravavan Technologies");
            string dbPath = Path.Combine(dataDir, "BravavanLocale.db");
            Directory.CreateDirectory(dataDir);
            // The old file is deleted first, so the inserts below run against an empty database on
            // every run.
            File.Delete(dbPath);

            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + dbPath))
            {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Locale.sql"))
                    + "insert into Locales values ('en', 'English'), ('de', 'Deutsch');"
                    + "insert into Strings values ('en', 1, 'A licence is required.'), ('de', 1, 'Eine Lizenz ist erforderlich.');";
                cmd.ExecuteNonQuery();
            }

            Dictionary catalogue = Dictionary.Instance;
            foreach (var locale in catalogue.GetLocales())
            {
                Console.WriteLine("Locale: " + locale.ID + " " + locale.Name);
            }
            Console.WriteLine("LicenseMsg: " + catalogue.LicenseMsg);
            // LicenseMsg is read again after SetLocale so the output shows the text following the
            // selected language.
            catalogue.SetLocale("de");
            Console.WriteLine("LicenseMsg after SetLocale(\"de\"): " + catalogue.LicenseMsg);
            Console.WriteLine("verNumber: " + Dictionary.verNumber);
        }
    }
}
