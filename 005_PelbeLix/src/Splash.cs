/*
 * A borderless, topmost steel-blue window set to the given bounds, with the Windows ID filling it
 * and the screen name along the bottom. It polls the delegate every 200 ms and closes once it
 * returns false; a click on any part calls it with false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeLix
{
    /// <summary>
    /// Covers one screen with its Windows ID in large type and the screen's name, until the
    /// screen's splash flag turns false.
    /// </summary>
    public class Splash : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblWindowsId;
        private Label lblScreenName;
        private Timer closeTimer;
        /// <summary>
        /// Reads and sets the screen's splash flag; the form keeps no flag of its own.
        /// </summary>
        private CutsomCtrl.ShouldShowSplashDelegate shouldShow;

        public Splash(string screenName, string windowsId, Rectangle bounds, CutsomCtrl.ShouldShowSplashDelegate shouldShow)
        {
            InitializeComponent();
            this.shouldShow = shouldShow;
            lblWindowsId.Text = windowsId;
            lblScreenName.Text = screenName;
            // Set after InitializeComponent; with StartPosition Manual the window keeps these
            // bounds instead of a position Windows picks.
            Bounds = bounds;
            closeTimer.Start();
        }

        /// <summary>
        /// A click also ends the splash: it covers its whole screen, the main form's too when
        /// they share one.
        /// </summary>
        private void Splash_Click(object sender, EventArgs e)
        {
            shouldShow(false);
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // Closing happens only on a tick, so after a click the splash can stay up to one more
            // 200 ms interval.
            if (!shouldShow())
            {
                closeTimer.Stop();
                Close();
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
            this.components = new System.ComponentModel.Container();
            this.lblWindowsId = new System.Windows.Forms.Label();
            this.lblScreenName = new System.Windows.Forms.Label();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblWindowsId
            // 
            this.lblWindowsId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWindowsId.Font = new System.Drawing.Font("Microsoft Sans Serif", 160F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWindowsId.ForeColor = System.Drawing.Color.White;
            this.lblWindowsId.Name = "lblWindowsId";
            this.lblWindowsId.TabIndex = 0;
            this.lblWindowsId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWindowsId.Click += new System.EventHandler(this.Splash_Click);
            // 
            // lblScreenName
            // 
            this.lblScreenName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblScreenName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblScreenName.ForeColor = System.Drawing.Color.White;
            this.lblScreenName.Name = "lblScreenName";
            this.lblScreenName.Size = new System.Drawing.Size(300, 40);
            this.lblScreenName.TabIndex = 1;
            this.lblScreenName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblScreenName.Click += new System.EventHandler(this.Splash_Click);
            // 
            // closeTimer
            // 
            this.closeTimer.Interval = 200;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.lblWindowsId);
            this.Controls.Add(this.lblScreenName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Click += new System.EventHandler(this.Splash_Click);
            this.ResumeLayout(false);
        }
    }
}
