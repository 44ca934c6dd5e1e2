using System.Collections.Generic;
using System.Windows.Forms;

namespace PelbeLix
{
    /// <summary>
    /// The screens of this computer and the progress window shown while settings are applied.
    /// </summary>
    public static class Base
    {
        private static ProgressForm progressForm;

        /// <summary>
        /// Key: the screen's number from 1 in Screen.AllScreens order; value: its DeviceName.
        /// </summary>
        public static Dictionary<int, string> ScreensList { get; private set; } = new Dictionary<int, string>();

        public static void PopulateScreens()
        {
            var screens = new Dictionary<int, string>();
            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                screens.Add(i + 1, Screen.AllScreens[i].DeviceName);
            }

            ScreensList = screens;
        }

        /// <summary>
        /// True shows the progress window, false closes it.
        /// </summary>
        public static bool ShowProgressForm
        {
            get
            {
                return progressForm != null;
            }
            set
            {
                if (value && progressForm == null)
                {
                    var lc = Form1.Instance != null ? Form1.Instance.LocaleModel : null;
                    progressForm = new ProgressForm(lc != null && !string.IsNullOrEmpty(lc.ApplyingNewSettings) ? lc.ApplyingNewSettings : "Applying new settings...");
                    progressForm.Show();
                    progressForm.Refresh();
                }
                else if (!value && progressForm != null)
                {
                    progressForm.Close();
                    progressForm = null;
                }
            }
        }
    }
}
