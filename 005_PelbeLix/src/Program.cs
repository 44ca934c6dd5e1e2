using System;
using System.Windows.Forms;

namespace PelbeLix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Form1 closes itself when the driver is missing or the reset is cancelled.
            var form = new Form1();
            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }
    }
}
