/*
 * Keeps a panel of screen controls for one display mode and counts them as they are added and
 * removed. Each added screen copies its label position, font and size from a throwaway template
 * control. It then joins both Panel.Controls and Screens, so the two stay in step. The count
 * drives the colouring: beyond TopLimitScreenCount screens are greyed, and a removal that brings
 * the count back to the limit repaints the panel's screens light sky blue.
 */
using PelbeLix.Enums;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PelbeLix
{
    public class IDisplayCtrl : TableCtrl
    {
        public int ScreensCount { get; set; }
        /// <summary>
        /// restrict the number of Idiplays to 16
        /// </summary>
        public const int TopLimitScreenCount = 16;
        /// <summary>
        /// a artibatry name for an idisplay added beyond the limit
        /// </summary>
        public int artibatryName = 30;

        public IDisplayCtrl()
        {
            ScreensCount = 0;
            InitializeComponent();
            Screens = new ObservableCollection<CutsomCtrl>();
        }

        /// <summary>
        /// Screens counted past the sixteenth are greyed and renamed from a counter that starts
        /// at 30, so they stay distinct from the real names.
        /// </summary>
        public override void AddScreen(CutsomCtrl screen, bool hasGroupNumber)
        {
            // Counting before the check makes the seventeenth add the first greyed one. The naming
            // counter is never rewound, so later adds over the limit get 31, 32 and so on rather
            // than reusing 30.
            ScreensCount++;
            if (ScreensCount > TopLimitScreenCount)
            {
                screen.BackColor = System.Drawing.Color.Gray;
                screen.ScreenName = artibatryName.ToString();
                artibatryName++;
            }

            // A fresh iDisplay control is built only to copy its layout, then disposed once its
            // values are taken.
            CutsomCtrl refrenceScreen = new CutsomCtrl("", "", "", FunctionType.iDisplay, null);
            screen.MainTextlbl.Location = refrenceScreen.MainTextlbl.Location;
            screen.MainTextlbl.Font = refrenceScreen.MainTextlbl.Font;
            screen.Size = refrenceScreen.Size;
            refrenceScreen.Dispose();
            screen.functionType = FunctionType.iDisplay;
            screen.UpdateFont();
            Panel.Controls.Add(screen);
            Screens.Add(screen);
            Panel.Invalidate();

            Form1.DisableIdentifyScreensButton(true);
        }

        public override void RemoveScreen(CutsomCtrl screen)
        {
            ScreensCount--;
            // Removing one of 17 screens leaves 16, which passes this test and recolours every
            // CutsomCtrl in the panel, including greyed ones and the one about to be removed.
            // Names given beyond the limit are kept.
            if (ScreensCount <= TopLimitScreenCount)
            {
                foreach (var item in Panel.Controls)
                {
                    if (item.GetType() == typeof(CutsomCtrl))
                    {
                        (item as CutsomCtrl).BackColor = System.Drawing.Color.LightSkyBlue;
                    }
                }
            }
            Panel.Controls.Remove(screen);
            Screens.Remove(screen);
        }
        
        #region Dispose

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
            this.SuspendLayout();
            // 
            // IDisplayCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IDisplayCtrl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
    
}
