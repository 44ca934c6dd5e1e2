// Stand-in for the ELDELIN display driver's installer, which these machines lack. It writes the
// registry as the driver's setup does (the Uninstall entry that PelbeLix's driver check reads, and
// SOFTWARE\ELDELIN\iDisplay with Quality and an empty DeviceMap) and, as Windows' plug and play
// does, one SYSTEM\CurrentControlSet\Enum\DISPLAY entry per head of the X display.
//
// Usage: mono EldelinSetup.exe [EDID file of head 0 | -] [EDID file of head 1 | -] ...
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EldelinSetup
{
    static class Program
    {
        private const string displayVersion = "1.0.0.0";
        private const string model = "XVF0000";
        private const string monitorClass = "{4d36e96e-e325-11ce-bfc1-08002be10318}";

        static void Main(string[] args)
        {
            using (RegistryKey uninstall = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\ELDELIN iDisplay"))
            {
                uninstall.SetValue("DisplayName", "ELDELIN iDisplay");
                uninstall.SetValue("DisplayVersion", displayVersion);
            }

            using (RegistryKey iDisplay = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ELDELIN\iDisplay"))
            {
                iDisplay.SetValue("Quality", 90, RegistryValueKind.DWord);
                iDisplay.DeleteSubKeyTree("DeviceMap", false);
                iDisplay.CreateSubKey("DeviceMap").Close();
            }

            using (RegistryKey display = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\DISPLAY"))
            {
                display.DeleteSubKeyTree(model, false);
                Screen[] screens = Screen.AllScreens;
                for (int i = 0; i < screens.Length; i++)
                {
                    using (RegistryKey instance = display.CreateSubKey(model + @"\1&0&0&UID" + (256 + i)))
                    {
                        // The Driver value ends the monitor's DeviceID that the user32 stand-in reports.
                        instance.SetValue("Driver", monitorClass + "\\" + i.ToString("0000"));
                        instance.SetValue("HardwareID", new[] { @"MONITOR\" + model }, RegistryValueKind.MultiString);
                        string edid = i < args.Length && args[i] != "-" ? args[i] : null;
                        if (edid != null)
                        {
                            using (RegistryKey parameters = instance.CreateSubKey("Device Parameters"))
                            {
                                parameters.SetValue("EDID", File.ReadAllBytes(edid), RegistryValueKind.Binary);
                            }
                        }
                    }
                    Console.WriteLine(screens[i].DeviceName + ": " + model + " " + (256 + i));
                }
            }
        }
    }
}
