/*
 * A fixed dialog with a number editor and two buttons bound to DialogResult, so ShowDialog returns
 * OK or Cancel and Enter or Escape presses them. The caller reads QualityValue after OK, and
 * places the window itself, since StartPosition is Manual.
 */
using System;
using System.Windows.Forms;

namespace PelbeLix
{
    /// <summary>
    /// Asks for the driver's picture quality; QualityValue holds the choice after OK.
    /// </summary>
    public class SetQualityForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblQuality;
        private NumericUpDown numQuality;
        private Button BtnOk;
        private Button BtnCancel;

        public int QualityValue
        {
            get { return (int)numQuality.Value; }
        }

        public SetQualityForm(int quality, LocaleModel lc)
        {
            InitializeComponent();
            // The incoming quality is clamped to the editor's range, 1 to the default maximum of
            // 100, because setting Value outside it throws: 150 becomes 100, 0 becomes 1.
            numQuality.Value = Math.Max(numQuality.Minimum, Math.Min(numQuality.Maximum, quality));

            // Without a locale, or where a text is empty, the English designer text stays.
            if (lc != null)
            {
                if (!string.IsNullOrEmpty(lc.SetQuality))
                {
                    Text = lc.SetQuality;
                }
                if (!string.IsNullOrEmpty(lc.Ok))
                {
                    BtnOk.Text = lc.Ok;
                }
                if (!string.IsNullOrEmpty(lc.Cancel))
                {
                    BtnCancel.Text = lc.Cancel;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblQuality = new System.Windows.Forms.Label();
            this.numQuality = new System.Windows.Forms.NumericUpDown();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numQuality)).BeginInit();
            this.SuspendLayout();
            // 
            // lblQuality
            // 
            this.lblQuality.AutoSize = true;
            this.lblQuality.Location = new System.Drawing.Point(12, 16);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(42, 13);
            this.lblQuality.TabIndex = 0;
            this.lblQuality.Text = "Quality:";
            // 
            // numQuality
            // 
            this.numQuality.Location = new System.Drawing.Point(72, 14);
            this.numQuality.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numQuality.Name = "numQuality";
            this.numQuality.Size = new System.Drawing.Size(60, 20);
            this.numQuality.TabIndex = 1;
            this.numQuality.Value = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // BtnOk
            // 
            this.BtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOk.Location = new System.Drawing.Point(12, 48);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "Ok";
            this.BtnOk.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(93, 48);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // SetQualityForm
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(182, 83);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.numQuality);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetQualityForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Set Quality";
            ((System.ComponentModel.ISupportInitialize)(this.numQuality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
