/*
 * A white, topmost, centred window without a control box, whose one label fills it;
 * Base.ShowProgressForm creates, shows and refreshes it, and closes it when set to false.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PelbeLix
{
    /// <summary>
    /// A small window with one line of text, shown while new settings are applied.
    /// </summary>
    public class ProgressForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblText;

        public ProgressForm(string text)
        {
            InitializeComponent();
            // The label exists only after InitializeComponent, so the text is set afterwards; it
            // fills the 260x60 client area and is centred.
            lblText.Text = text;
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
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblText.Name = "lblText";
            this.lblText.TabIndex = 0;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(260, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
