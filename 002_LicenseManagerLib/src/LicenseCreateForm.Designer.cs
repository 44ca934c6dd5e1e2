namespace LicenseManagerLib
{
    partial class LicenseCreateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseCreateForm));
            this.buttonLicenseCreate = new System.Windows.Forms.Button();
            this.buttonBrowseClientProperties = new System.Windows.Forms.Button();
            this.labelVersion = new System.Windows.Forms.Label();
            this.VersionNo = new System.Windows.Forms.Label();
            this.labelMonitorsNo = new System.Windows.Forms.Label();
            this.MonitorsNo = new System.Windows.Forms.Label();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.FirstName = new System.Windows.Forms.Label();
            this.labelLastName = new System.Windows.Forms.Label();
            this.LastName = new System.Windows.Forms.Label();
            this.labelBusinessName = new System.Windows.Forms.Label();
            this.BusinessName = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.Email = new System.Windows.Forms.Label();
            this.labelTel = new System.Windows.Forms.Label();
            this.TelNo = new System.Windows.Forms.Label();
            this.labelLicenseType = new System.Windows.Forms.Label();
            this.LicenseType = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.labeLicenseValidationDate = new System.Windows.Forms.Label();
            this.checkBoxSaveLicenseInDB = new System.Windows.Forms.CheckBox();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonLicenseCreate
            // 
            this.buttonLicenseCreate.Location = new System.Drawing.Point(82, 369);
            this.buttonLicenseCreate.Name = "buttonLicenseCreate";
            this.buttonLicenseCreate.Size = new System.Drawing.Size(128, 23);
            this.buttonLicenseCreate.TabIndex = 5;
            this.buttonLicenseCreate.Text = "Create License As ...";
            this.buttonLicenseCreate.UseVisualStyleBackColor = true;
            this.buttonLicenseCreate.Click += new System.EventHandler(this.buttonLicenseCreate_Click);
            // 
            // buttonBrowseClientProperties
            // 
            this.buttonBrowseClientProperties.Location = new System.Drawing.Point(82, 23);
            this.buttonBrowseClientProperties.Name = "buttonBrowseClientProperties";
            this.buttonBrowseClientProperties.Size = new System.Drawing.Size(128, 23);
            this.buttonBrowseClientProperties.TabIndex = 0;
            this.buttonBrowseClientProperties.Text = "Load Configuration File";
            this.buttonBrowseClientProperties.UseVisualStyleBackColor = true;
            this.buttonBrowseClientProperties.Click += new System.EventHandler(this.buttonBrowseClientProperties_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(31, 66);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(45, 13);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = "Version:";
            // 
            // VersionNo
            // 
            this.VersionNo.AutoSize = true;
            this.VersionNo.Location = new System.Drawing.Point(190, 66);
            this.VersionNo.Name = "VersionNo";
            this.VersionNo.Size = new System.Drawing.Size(0, 13);
            this.VersionNo.TabIndex = 3;
            // 
            // labelMonitorsNo
            // 
            this.labelMonitorsNo.AutoSize = true;
            this.labelMonitorsNo.Location = new System.Drawing.Point(31, 90);
            this.labelMonitorsNo.Name = "labelMonitorsNo";
            this.labelMonitorsNo.Size = new System.Drawing.Size(97, 13);
            this.labelMonitorsNo.TabIndex = 4;
            this.labelMonitorsNo.Text = "Extended monitors:";
            // 
            // MonitorsNo
            // 
            this.MonitorsNo.AutoSize = true;
            this.MonitorsNo.Location = new System.Drawing.Point(190, 90);
            this.MonitorsNo.Name = "MonitorsNo";
            this.MonitorsNo.Size = new System.Drawing.Size(0, 13);
            this.MonitorsNo.TabIndex = 5;
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.Location = new System.Drawing.Point(31, 109);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(60, 13);
            this.labelFirstName.TabIndex = 8;
            this.labelFirstName.Text = "First Name:";
            // 
            // FirstName
            // 
            this.FirstName.AutoSize = true;
            this.FirstName.Location = new System.Drawing.Point(190, 109);
            this.FirstName.Name = "FirstName";
            this.FirstName.Size = new System.Drawing.Size(0, 13);
            this.FirstName.TabIndex = 9;
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new System.Drawing.Point(31, 131);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(61, 13);
            this.labelLastName.TabIndex = 10;
            this.labelLastName.Text = "Last Name:";
            // 
            // LastName
            // 
            this.LastName.AutoSize = true;
            this.LastName.Location = new System.Drawing.Point(190, 131);
            this.LastName.Name = "LastName";
            this.LastName.Size = new System.Drawing.Size(0, 13);
            this.LastName.TabIndex = 11;
            // 
            // labelBusinessName
            // 
            this.labelBusinessName.AutoSize = true;
            this.labelBusinessName.Location = new System.Drawing.Point(31, 156);
            this.labelBusinessName.Name = "labelBusinessName";
            this.labelBusinessName.Size = new System.Drawing.Size(83, 13);
            this.labelBusinessName.TabIndex = 12;
            this.labelBusinessName.Text = "Business Name:";
            // 
            // BusinessName
            // 
            this.BusinessName.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.BusinessName.AutoSize = true;
            this.BusinessName.Location = new System.Drawing.Point(190, 156);
            this.BusinessName.Name = "BusinessName";
            this.BusinessName.Size = new System.Drawing.Size(0, 13);
            this.BusinessName.TabIndex = 13;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(31, 178);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(38, 13);
            this.labelEmail.TabIndex = 14;
            this.labelEmail.Text = "E-mail:";
            // 
            // Email
            // 
            this.Email.AutoSize = true;
            this.Email.Location = new System.Drawing.Point(190, 178);
            this.Email.Name = "Email";
            this.Email.Size = new System.Drawing.Size(0, 13);
            this.Email.TabIndex = 15;
            // 
            // labelTel
            // 
            this.labelTel.AutoSize = true;
            this.labelTel.Location = new System.Drawing.Point(31, 200);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(48, 13);
            this.labelTel.TabIndex = 16;
            this.labelTel.Text = "Tel. No.:";
            // 
            // TelNo
            // 
            this.TelNo.AutoSize = true;
            this.TelNo.Location = new System.Drawing.Point(190, 200);
            this.TelNo.Name = "TelNo";
            this.TelNo.Size = new System.Drawing.Size(0, 13);
            this.TelNo.TabIndex = 17;
            // 
            // labelLicenseType
            // 
            this.labelLicenseType.AutoSize = true;
            this.labelLicenseType.Location = new System.Drawing.Point(31, 225);
            this.labelLicenseType.Name = "labelLicenseType";
            this.labelLicenseType.Size = new System.Drawing.Size(86, 13);
            this.labelLicenseType.TabIndex = 18;
            this.labelLicenseType.Text = "Type of License:";
            // 
            // LicenseType
            // 
            this.LicenseType.AutoSize = true;
            this.LicenseType.Location = new System.Drawing.Point(190, 225);
            this.LicenseType.Name = "LicenseType";
            this.LicenseType.Size = new System.Drawing.Size(0, 13);
            this.LicenseType.TabIndex = 19;
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker.Location = new System.Drawing.Point(154, 249);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.ShowCheckBox = true;
            this.dateTimePicker.Size = new System.Drawing.Size(99, 20);
            this.dateTimePicker.TabIndex = 1;
            // 
            // labeLicenseValidationDate
            // 
            this.labeLicenseValidationDate.AutoSize = true;
            this.labeLicenseValidationDate.Location = new System.Drawing.Point(31, 251);
            this.labeLicenseValidationDate.Name = "labeLicenseValidationDate";
            this.labeLicenseValidationDate.Size = new System.Drawing.Size(122, 13);
            this.labeLicenseValidationDate.TabIndex = 23;
            this.labeLicenseValidationDate.Text = "The license is valid until:";
            // 
            // checkBoxSaveLicenseInDB
            // 
            this.checkBoxSaveLicenseInDB.AutoSize = true;
            this.checkBoxSaveLicenseInDB.Location = new System.Drawing.Point(82, 401);
            this.checkBoxSaveLicenseInDB.Name = "checkBoxSaveLicenseInDB";
            this.checkBoxSaveLicenseInDB.Size = new System.Drawing.Size(145, 17);
            this.checkBoxSaveLicenseInDB.TabIndex = 4;
            this.checkBoxSaveLicenseInDB.Text = "Save license in database";
            this.checkBoxSaveLicenseInDB.UseVisualStyleBackColor = true;
            // 
            // textBoxInput
            // 
            this.textBoxInput.Location = new System.Drawing.Point(34, 304);
            this.textBoxInput.Multiline = true;
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxInput.Size = new System.Drawing.Size(219, 47);
            this.textBoxInput.TabIndex = 3;
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(31, 283);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(99, 13);
            this.labelText.TabIndex = 26;
            this.labelText.Text = "Message (optional):";
            // 
            // LicenseCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 436);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.checkBoxSaveLicenseInDB);
            this.Controls.Add(this.labeLicenseValidationDate);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.LicenseType);
            this.Controls.Add(this.labelLicenseType);
            this.Controls.Add(this.TelNo);
            this.Controls.Add(this.labelTel);
            this.Controls.Add(this.Email);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.BusinessName);
            this.Controls.Add(this.labelBusinessName);
            this.Controls.Add(this.LastName);
            this.Controls.Add(this.labelLastName);
            this.Controls.Add(this.FirstName);
            this.Controls.Add(this.labelFirstName);
            this.Controls.Add(this.MonitorsNo);
            this.Controls.Add(this.labelMonitorsNo);
            this.Controls.Add(this.VersionNo);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.buttonBrowseClientProperties);
            this.Controls.Add(this.buttonLicenseCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseCreateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Issuance of a license";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonLicenseCreate;
        private System.Windows.Forms.Button buttonBrowseClientProperties;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label VersionNo;
        private System.Windows.Forms.Label labelMonitorsNo;
        private System.Windows.Forms.Label MonitorsNo;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.Label FirstName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.Label LastName;
        private System.Windows.Forms.Label labelBusinessName;
        private System.Windows.Forms.Label BusinessName;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label Email;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.Label TelNo;
        private System.Windows.Forms.Label labelLicenseType;
        private System.Windows.Forms.Label LicenseType;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Label labeLicenseValidationDate;
        private System.Windows.Forms.CheckBox checkBoxSaveLicenseInDB;
        private System.Windows.Forms.TextBox textBoxInput;
        private System.Windows.Forms.Label labelText;
    }
}
