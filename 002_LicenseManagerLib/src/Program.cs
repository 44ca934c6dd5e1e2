using System;
using System.Windows.Forms;

namespace LicenseManagerLib
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The licence-issuing form is the whole application; closing it ends the process.
            Application.Run(new LicenseCreateForm());
        }
    }
}
