/*
 * Keeps wall display settings under the ELDELIN key in the local machine registry and converts
 * group identifiers between text and number forms. The constructor opens the keys that Create
 * fills with defaults; the static helpers use no registry state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Linq;

namespace PelbeLix
{
    public class wDisplay
    {
        public const string RegKeyBase = @"SOFTWARE\ELDELIN";
        #region Properties
        public RegistryKey ELDELINRegKey { get; set; }
        public RegistryKey _wDisplay { get; set; }

        #endregion
        /// <summary>
        /// Picks the registry view matching the operating system's bitness, so 64-bit Windows is
        /// read through its 64-bit view; the parent key opens writable, WDISPLAY read-only.
        /// </summary>
        public wDisplay()
        {
            RegistryKey baseKey;
            if (Environment.Is64BitOperatingSystem)
            {
                baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            else
            {
                baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            }

            ELDELINRegKey = baseKey.OpenSubKey(RegKeyBase, true);
            _wDisplay = ELDELINRegKey.OpenSubKey("WDISPLAY");
    
        }
        public void Create()
        {
            // Opened writable here, unlike the read-only key from the constructor; the parent key
            // is writable, so CreateSubKey can create it.
            _wDisplay = ELDELINRegKey.CreateSubKey("WDISPLAY");
            // Defaults: one wall of 780 by 438, laid out as 2 columns by 2 rows.
            _wDisplay.SetValue("WallCount", 1, RegistryValueKind.DWord);
            _wDisplay.SetValue("WallDisplayHeight", 438, RegistryValueKind.DWord);
            _wDisplay.SetValue("WallDisplayWidth", 780, RegistryValueKind.DWord);
            _wDisplay.SetValue("WallDisplayCol", 2, RegistryValueKind.DWord);
            _wDisplay.SetValue("WallDisplayRow", 2, RegistryValueKind.DWord);
        }
        /// <summary>
        /// Adds the parsed number to 0x80000000, so "5" gives 0x80000005; text that does not parse
        /// counts as 0.
        /// </summary>
        public static uint SetGroupNumberFormat(string text)
        {
            uint hex_address_id = 0x80000000;
            int address_id = 0;
            Int32.TryParse(text, out address_id);
            hex_address_id = (uint)(hex_address_id+address_id);
            // 0x8000ABCD
            return hex_address_id;
        }
        /// <summary>
        /// Drops the first character, then strips leading zeros: "G007" gives "7"; a remainder
        /// parsing to 0, or not at all, gives "0".
        /// </summary>
        public static string GetGroupNumber(string text)
        {
            text = text.Remove(0, 1);

            int intGropuId = 0;
            Int32.TryParse(text, out intGropuId);

            if (intGropuId == 0)
            {
                text = "0";
            }
            else
            {
                int i = 0;
                while (text.Length > 0)
                {
                    if (text[i] == '0')
                    {
                        text = text.Remove(0, 1);
                        i--;
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return text;
        }
    }
}
