/*
 * Keeps one SQLite connection to a license database file under the common application data folder
 * and records issued licenses there as rows. The static constructor opens the connection and
 * creates the Licenses table if it is missing, so the first use of the class does this work. Close
 * drops the connection, and InsertNewLicenseToDb has no connection again until Open is called.
 */
using System;
using System.Data.SQLite;

using SSHLoggerLib;
using System.Reflection;
using System.Windows.Forms;

namespace LicenseManagerLib
{
    public class DBManagerLic
    {
        private const string dbName = @"\Bravavan Technologies\License.db";
        private static readonly Logger log = new Logger(MethodBase.GetCurrentMethod().DeclaringType.FullName);
        /// <summary>
        /// Built by Open by joining the common application data folder to dbName, whose leading
        /// backslash supplies the separator.
        /// </summary>
        private static string dbNameFullPath = string.Empty;
        /// <summary>
        /// The single connection shared by every insert; it is null after Close.
        /// </summary>
        private static SQLiteConnection sqlCon = null;

        static DBManagerLic()
        {
            Open();
        }

        public static void Open()
        {
            dbNameFullPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + dbName;
            sqlCon = new SQLiteConnection("Data Source = " + dbNameFullPath + ";  Version = 3; New = True; Compress = True;");
            sqlCon.Open();

            // A new database gets the Licenses table with the columns InsertNewLicenseToDb names.
            using (SQLiteCommand cmd = sqlCon.CreateCommand())
            {
                cmd.CommandText = "Create table if not exists Licenses (Id integer primary key autoincrement, FirstName text, LastName text, BusinessName text, Email text, TelNumber text, ExtendedMonitors integer, LicenseType integer, Version text, ComputerID text, ExpirationData text, IssuedDate text, Description text)";
                cmd.ExecuteNonQuery();
            }
        }

        public static void Close()
        {
            sqlCon.Close();
            sqlCon = null;
        }

        /// <summary>
        /// Null text fields are stored as empty strings. A missing expiration becomes an empty
        /// string, since a Nullable without a value gives "" from ToString. IssuedDate is the local
        /// time of the insert, stored as text.
        /// </summary>
        public static void InsertNewLicenseToDb(ClientProperties client)
        {
            string clientDescription = client.Description;
            string query = "Insert into Licenses (FirstName, LastName, BusinessName, Email, TelNumber, ExtendedMonitors, LicenseType, Version, ComputerID, ExpirationData, IssuedDate, Description) values (@FirstName, @LastName, @BusinessName, @Email, @TelNumber, @ExtendedMonitors, @LicenseType, @Version, @ComputerID, @ExpirationData, @IssuedDate, @Description)";

            try
            {
                using (SQLiteCommand cmd = sqlCon.CreateCommand())
                {
                    cmd.CommandText = query;
                    cmd.Parameters.AddWithValue("@FirstName", client.FirstName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@LastName", client.LastName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@BusinessName", client.BusinessName ?? string.Empty);
                    cmd.Parameters.AddWithValue("@Email", client.Email ?? string.Empty);
                    cmd.Parameters.AddWithValue("@TelNumber", client.TelNumber ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ExtendedMonitors", client.MonitorsNum);
                    cmd.Parameters.AddWithValue("@LicenseType", (int)client.LicenseType);
                    cmd.Parameters.AddWithValue("@Version", client.Version ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ComputerID", client.ComputerID ?? string.Empty);
                    cmd.Parameters.AddWithValue("@ExpirationData", client.ExpirationData.ToString());
                    cmd.Parameters.AddWithValue("@IssuedDate", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@Description", clientDescription ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // The error is only shown, not rethrown, so the caller carries on as if the insert
                // had succeeded.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
