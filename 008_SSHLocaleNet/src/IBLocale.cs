using System.Collections.Generic;
using System.Data.SQLite;

namespace SSHLocaleNet
{
    /// <summary>
    /// Texts of one language at a time from a SQLite locale database (schema in Locale.sql).
    /// After Load the first language of the Locales table is selected.
    /// </summary>
    public class IBLocale
    {
        private SQLiteConnection connection;
        private string currentLocale;

        public void Load(string path)
        {
            connection = new SQLiteConnection("Data Source=" + path + ";Version=3;");
            connection.Open();

            using (SQLiteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT LocaleID FROM Locales ORDER BY rowid LIMIT 1";
                currentLocale = cmd.ExecuteScalar() as string;
            }
        }

        public void Unload()
        {
            connection.Close();
            connection = null;
        }

        public void SetLocale(string id)
        {
            currentLocale = id;
        }

        /// <summary>
        /// Fills the two lists side by side: ids[i] is the id of the language named names[i].
        /// </summary>
        public void GetLocales(List<string> ids, List<string> names)
        {
            using (SQLiteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT LocaleID, Name FROM Locales ORDER BY rowid";
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        ids.Add(reader.GetString(0));
                        names.Add(reader.GetString(1));
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the current language has no text for the key.
        /// </summary>
        public string GetString(int key)
        {
            using (SQLiteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT Text FROM Strings WHERE LocaleID = @LocaleID AND StringKey = @StringKey";
                cmd.Parameters.AddWithValue("@LocaleID", currentLocale);
                cmd.Parameters.AddWithValue("@StringKey", key);
                return cmd.ExecuteScalar() as string ?? string.Empty;
            }
        }
    }
}
