/*
 * Issues a license. The user loads a customer's unencrypted properties XML, whose fields then show
 * in labels. On create, the form picks an expiration date, can record the license in the database,
 * and saves the record encrypted as a .lic file. The clientFile instance carries the data from the
 * load to the save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SSHLoggerLib;
using System.Reflection;
using Utilities;

namespace LicenseManagerLib
{
    public partial class LicenseCreateForm: Form
    {
        private static readonly Logger log = new Logger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        /// <summary>
        /// Starts empty, so clicking create before loading a file stops at the monitor check
        /// because MonitorsNum is 0.
        /// </summary>
        private ClientProperties clientFile = new ClientProperties();

        public LicenseCreateForm()
        {
            InitializeComponent();
            // An unchecked picker means the expiration comes from the license type rather than
            // from a chosen date.
            dateTimePicker.Checked = false;
        }

        private void buttonBrowseClientProperties_Click(object sender, EventArgs e)
        {
           
            // Create an instance of the open file dialog box.
            OpenFileDialog ofd1 = new OpenFileDialog();

            // Set filter options and filter index.
            ofd1.Title = "Load Configuration File";
            ofd1.InitialDirectory = @"c:\";
            ofd1.Filter = "ZENLELIN xml (*.xml)|*.xml|All files (*.*)|*.*";
            ofd1.FilterIndex = 1;
            ofd1.RestoreDirectory = true;


            // Process input if the user clicked OK.
            if (ofd1.ShowDialog() == DialogResult.OK)
            {
                string path = ofd1.FileName;
                loadClientProperties(path);
            }
        }

        private void loadClientProperties(string path)
        {

            // Replaces the whole instance, so any expiration or description set by an earlier
            // create is dropped.
            clientFile = ClientProperties.Load(path);

            VersionNo.Text = clientFile.Version;
            MonitorsNo.Text = clientFile.MonitorsNum.ToString();
            FirstName.Text = clientFile.FirstName;
            LastName.Text = clientFile.LastName;
            BusinessName.Text = clientFile.BusinessName;
            Email.Text = clientFile.Email;
            TelNo.Text = clientFile.TelNumber;
            LicenseType.Text = clientFile.LicenseType.ToString();
        }

        private void buttonLicenseCreate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Zero or negative counts stop the create before any date or file work.
            if (clientFile.MonitorsNum < 1)
            {
                string msg = "No. of extended monitors must be at least 1";
                MessageBox.Show(msg);
                return;
            }

            bool isLocaleTime = true;
            // The flag stays true unless the picker is checked or SSHUtilities.GetDate clears it.
            // Even a Permanent license queries GetDate, so it can trigger the prompt below.
            DateTime? licenseExpirationDate = setLicenseExpiredDate(ref isLocaleTime);

            if (isLocaleTime)
            {
                string msg = "Could not connect to the time server on the internet. Do you want to use your locale computer time?";
                DialogResult dres = MessageBox.Show(msg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dres == DialogResult.No)
                {
                    // Only the labels and inputs are cleared; clientFile still holds the loaded
                    // record, so create can be pressed again.
                    resetClientProperties();
                    return;
                }

            }


            // fill the client class with the retrieved data
            clientFile.ExpirationData = licenseExpirationDate;


            // Create an instance of the save file dialog box.
            SaveFileDialog sfd1 = new SaveFileDialog();

            // Set filter options and filter index.
            sfd1.Title = "Save Configuration File";
            sfd1.InitialDirectory = @"c:\";
            sfd1.Filter = "ZENLELIN lic (*.lic)|*.lic|All files (*.*)|*.*";
            sfd1.FilterIndex = 1;
            sfd1.RestoreDirectory = true;
            sfd1.FileName = "License.lic";
            Cursor.Current = Cursors.Default;
            // Process input if the user clicked OK.
            if (sfd1.ShowDialog() == DialogResult.OK)
            {
                string path = sfd1.FileName;

                // Set before both the database insert and the save, so the written file marks a
                // full license.
                clientFile.TrialVersion = false;
               
                // The insert happens before the file save. Because insert errors are only shown,
                // the .lic file is still written when the insert fails.
                if (checkBoxSaveLicenseInDB.Checked == true)
                {
                    clientFile.Description = textBoxInput.Text;
                    DBManagerLic.InsertNewLicenseToDb(clientFile);
                }
                clientFile.SaveEncrypted(path);
                string Msg = "License was created successfully in " + path;

                MessageBox.Show(Msg);
                resetClientProperties();
            }
        }

        private void resetClientProperties()
        {
            VersionNo.Text = "";
            MonitorsNo.Text = "";
            FirstName.Text = "";
            LastName.Text = "";
            BusinessName.Text = "";
            Email.Text = "";
            TelNo.Text = "";
            LicenseType.Text ="";
            dateTimePicker.Checked = false;
            checkBoxSaveLicenseInDB.Checked = false;
            textBoxInput.Text = "";
        }

        /// <summary>
        /// A checked picker wins and reports non-local time. Otherwise Yearly gets a date one year
        /// after GetDate's result, and Permanent gets null, which CheckLicenseValidity accepts as
        /// never expiring.
        /// </summary>
        private DateTime? setLicenseExpiredDate(ref bool IsLocalTime)
        {
            DateTime? retDate = null; 

            // first check if the user put a date (not time) into the picker box
            if (dateTimePicker.Checked == true)
            {
                IsLocalTime = false;
                retDate = dateTimePicker.Value;
            }
            else // otherwise, set the date according to license type
            {
                DateTime utcDate = SSHUtilities.GetDate(ref IsLocalTime);

                if (clientFile.LicenseType == LicenseTypes.Yearly)
                {
                    retDate = utcDate.AddYears(1);
                }
                else if (clientFile.LicenseType == LicenseTypes.Permanent)
                {
                    retDate = null;
                }

            }

            return retDate;
        }

    }
}
