/*
 * Checks the license, then turns the command-line arguments into a file path and an optional wall
 * value, and runs Form1 with them. Without a license file, a date check decides access. With one,
 * the license is loaded first and then validated. The process exits with AppStatus once the form
 * closes or an exception is caught.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using LicenseManagerLib;

namespace PrisaZa
{
    static class Program
    {
        /// <summary>
        /// Exit code for the process, used after the form closes or an exception is caught; starts
        /// at 1 and changes only if other code assigns it.
        /// </summary>
        public static int AppStatus = 1;

               
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                
                    bool islic = chekLicense();
                    string argstr = "";
                    int? dwall = null;
                    if (islic)
                    {
                        if (args.Count() == 1)
                            argstr = args[0];
                        // Example: {"e:\test.ppsx", "-wall:30"} gives argstr "e:\test.ppsx" and
                        // dwall 30. Index 0 is never read as a flag, and other plain arguments are
                        // joined to the path with spaces.
                        if (args.Count() > 1)//arguments may be passed as: MAWPPTLauncher.exe "e:\test.ppsx" -wall:30
                        {
                            for (int i = 0; i < args.Count(); i++)
                            {
                                // A non-numeric wall value makes Convert.ToInt32 throw, and the
                                // outer catch shows its message.
                                if (i > 0 && args[i].StartsWith("-wall"))
                                    dwall = Convert.ToInt32(args[i].Substring("-wall:".Length));
                                else if (i!= 0 && (args[i] == "-gc"))
                                {
                                    continue;
                                }
                                else
                                    argstr += (string.IsNullOrEmpty(argstr) ? string.Empty : " ") + args[i];
                            }
                        }
                         // This is reached with no arguments, or when every argument after the
                         // first is a flag.
                         if (argstr == "")
                        {
                            MessageBox.Show("There is no PPT file specified as Argument?");
                            Environment.Exit(-10);  
                        }
                        Application.Run(new Form1(argstr, dwall));
                    }
                    else
                    {
                        string mess = "You need purchase our product - Monitors AnyWhere in order to use the ZENLELIN PowerPoint Viewer.";
                        MessageBox.Show(mess);
                        Environment.Exit(0);               
                    }
            
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Environment.Exit(AppStatus);
        }

     

        static bool chekLicense()
        {
            bool bStatus = false;
            // With no license file, the result comes from CheckDate alone.
            if (!File.Exists(ClientProperties.GetLicenseFilePath()))
            {

                bStatus = ClientProperties.CheckDate(); 
            }
            else
            {
                // The license is loaded before its validity is checked.
                ClientProperties.InitLicense();
                bStatus = ClientProperties.CheckLicenseValidity();              
            }
            return bStatus;

        }

        
    }
}
