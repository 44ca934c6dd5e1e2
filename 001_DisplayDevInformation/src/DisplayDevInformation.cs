/*
 * Lists the display adapters and the monitors attached to them through the Win32
 * EnumDisplayDevices call. Each monitor is then matched to an entry under the registry's
 * Enum\DISPLAY tree by comparing that entry's Driver value with the tail of the monitor's
 * DeviceID. For each match it reads the hardware ID and the raw EDID bytes, and pulls the model
 * name and serial number out of the EDID descriptor blocks with a Horspool-style byte search. All
 * of this runs in the constructor, and AllMonitors then exposes the monitors that found a registry
 * match.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace DisplayDevInformation
{
    public class DisplayDevInformation
    {
        /// <summary>
        /// Sequential ANSI layout lets the struct be passed by ref to the ANSI EnumDisplayDevices
        /// import, with each ByValTStr field marshaled as an inline character buffer of its
        /// SizeConst.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DISPLAY_DEVICE
        {
            /// <summary>
            /// Must hold the marshaled size of the struct before the call, which NewDisplayDevice
            /// sets.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)] public int cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceString;
            [MarshalAs(UnmanagedType.U4)] public int StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceKey;
        }

        public struct MONITOR_INFORMATION
        {
            public string Registry_Key;
            public string Device_Name;
            public string Device_String;
            public string Device_ID;
            public string Hardware_ID;
            public byte[] Device_EDID_Data;
            public string Monitor_Model_Name;
            public string Monitor_SerialNr;
        }

        private EnumDD DDI;
        private List<MONITOR_INFORMATION> The_Monitors;

        /// <summary>
        /// Returns the list object itself, so callers see and can change the same list the
        /// constructor filled.
        /// </summary>
        public List<MONITOR_INFORMATION> AllMonitors
        {
            get
            {
                return The_Monitors;
            }
        }

        public DisplayDevInformation()
        {
            DDI = new EnumDD();
            The_Monitors = new List<MONITOR_INFORMATION>();

            //Parse DDI.ActiveMonitors
            MONITOR_INFORMATION THIS_D_D_INFO;
            // Collection yields objects, so foreach casts each one back to DISPLAY_DEVICE.
            foreach (DISPLAY_DEVICE ThisMonitor in DDI.ActiveMonitors)
            {
                THIS_D_D_INFO = Collect_Information_From_DeviceID(ThisMonitor);
                // Registry_Key is only set when a registry Driver value matched, so monitors
                // without a match are dropped.
                if (!string.IsNullOrEmpty(THIS_D_D_INFO.Registry_Key))
                {
                    //Collect only original Display information
                    The_Monitors.Add(THIS_D_D_INFO);
                }
            }
        }

        /// <summary>
        /// Scans every subkey two levels below Enum\DISPLAY. If none matches, it returns a default
        /// struct whose fields are all null. The break only ends the inner loop, so a match in a
        /// later group overwrites values from an earlier one.
        /// </summary>
        private MONITOR_INFORMATION Collect_Information_From_DeviceID(DISPLAY_DEVICE DD)
        {
            RegistryKey The_Keys;
            RegistryKey The_Display_Keys;
            string Actual_DeviceID;
            MONITOR_INFORMATION The_D_I = new MONITOR_INFORMATION();

            //Open the list of Monitors supported
            The_Display_Keys = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\DISPLAY");
            string ThisSubKey;
            foreach (string Sub_A in The_Display_Keys.GetSubKeyNames())
            {
                //Open the list of all Monitors
                ThisSubKey = @"SYSTEM\CurrentControlSet\Enum\DISPLAY\" + Sub_A;
                The_Keys = Registry.LocalMachine.OpenSubKey(ThisSubKey);
                foreach (string Sub_B in The_Keys.GetSubKeyNames())
                {
                    // GetValue returns null when the Driver value is missing; the ?? below then
                    // compares it as an empty string.
                    Actual_DeviceID = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + ThisSubKey + @"\" + Sub_B, "Driver", null);
                    if (ReturnOnlyDeviceID(DD.DeviceID) != (Actual_DeviceID ?? "")) continue;
                    //This is the right monitor_information

                    The_D_I.Device_ID = Actual_DeviceID;
                    The_D_I.Device_Name = DD.DeviceName;
                    The_D_I.Device_String = DD.DeviceString;
                    The_D_I.Registry_Key = ThisSubKey + @"\" + Sub_B;
                    // HardwareID is a multi-string value, and only its first entry is kept.
                    The_D_I.Hardware_ID = ((string[])Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + The_D_I.Registry_Key, "HardwareID", null))[0];
                    string P = The_D_I.Hardware_ID;
                    // Keeps the second backslash-separated segment, for example "A\B\C" becomes
                    // "B".
                    The_D_I.Hardware_ID = P.Split('\\')[1];

                    //Get the EDID_BINARY data
                    The_D_I.Device_EDID_Data = (byte[])Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + The_D_I.Registry_Key + @"\Device Parameters", "EDID", null);

                    //Setup temporary values - checking to feed values correctly uppon extraction
                    The_D_I.Monitor_Model_Name = "<Non-PnP>";
                    The_D_I.Monitor_SerialNr = "";
                    // Passing the struct fields by ref lets the helper overwrite them in place.
                    Get_EDID_Info_Strings(ref The_D_I.Device_EDID_Data, ref The_D_I.Monitor_Model_Name, ref The_D_I.Monitor_SerialNr);
                    break;
                }
                The_Keys.Close();
            }
            The_Display_Keys.Close();
            return The_D_I;
        }

        /// <summary>
        /// Returns the last two backslash-separated segments, joined by their backslash. Tracing
        /// "A\B\C\D" from the end gives "D", then "\D", then "C\D", and the loop stops at the next
        /// backslash.
        /// </summary>
        private string ReturnOnlyDeviceID(string theFullKey)
        {
            int I = 0;
            string aString = "";
            int E = 0;
            for (I = theFullKey.Length; I >= 1; I--)
            {
                if (Strings.Mid(theFullKey, I, 1) != "\\")
                {
                    aString = Strings.Mid(theFullKey, I, 1) + aString;
                }
                else
                {
                    // The second backslash ends the scan. An input with fewer than two backslashes
                    // comes back whole.
                    if (E >= 1) break;
                    aString = "\\" + aString;
                    E = E + 1;
                }
            }
            return aString;
        }

        /// <summary>
        /// The fallback runs only when neither the model header nor the serial header matched any
        /// of the four descriptors.
        /// </summary>
        private void Get_EDID_Info_Strings(ref byte[] EDID_BYTE_ARRAY, ref string Model_Name, ref string Monitor_Serial_Number)
        {
            if (EDID_BYTE_ARRAY == null) return;
            Model_Name = "";
            Monitor_Serial_Number = "";

            //Get the Model_Name
            byte[] ModelHeader = { 0, 0, 0, 252, 0 };
            byte[] SerialNrHeader = { 0, 0, 0, 255, 0 };
            byte[] StrangeHeader = { 0, 0, 0, 254, 0 };
            Model_Name = Get_EDID_ASCII_Descriptor(ref EDID_BYTE_ARRAY, ref ModelHeader, -1);
            Monitor_Serial_Number = Get_EDID_ASCII_Descriptor(ref EDID_BYTE_ARRAY, ref SerialNrHeader, -1);
            if (Model_Name == "" && Monitor_Serial_Number == "")
            {
                //Model Name is not stored in the same order for each distributor - let's try elsewhere
                int A = 1;
                // A is shared by both loops. If the model is found at index 2, A leaves the first
                // loop as 3, and the serial search starts there. If nothing is found, A ends at 5
                // and the second loop never runs.
                for (; A <= 4 && Model_Name == ""; A++)
                {
                    Model_Name = Get_EDID_ASCII_Descriptor(ref EDID_BYTE_ARRAY, ref StrangeHeader, A);
                }
                for (; A <= 4 && Monitor_Serial_Number == ""; A++)
                {
                    Monitor_Serial_Number = Get_EDID_ASCII_Descriptor(ref EDID_BYTE_ARRAY, ref StrangeHeader, A);
                }
            }
        }

        /// <summary>
        /// A Declare_Descriptor_Index of 1 to 4 checks one 18-byte block. With -1, all four blocks
        /// are checked and the last match wins.
        /// </summary>
        private string Get_EDID_ASCII_Descriptor(ref byte[] EDID_BYTE_ARRAY, ref byte[] Header, int Declare_Descriptor_Index = -1)
        {
            int[] Descriptors = { 54, 72, 90, 108 };

            // ASCII decoding gives one character per byte, so string offsets line up with byte
            // offsets.
            string The_EDID_String = System.Text.Encoding.ASCII.GetString(EDID_BYTE_ARRAY);
            // Only 18 bytes are copied in, so the 19th byte stays zero.
            byte[] Current_Descriptor_Block = new byte[19];
            string The_Descriptor = "";
            int Position;
            int First_Try = 1, Last_Try = 4;
            if (Declare_Descriptor_Index != -1)
            {
                First_Try = Declare_Descriptor_Index;
                Last_Try = Declare_Descriptor_Index;
            }

            for (int I = First_Try; I <= Last_Try; I++)
            {
                // Reads up to byte 125, so an EDID array shorter than 126 bytes throws here.
                Array.Copy(EDID_BYTE_ARRAY, Descriptors[I - 1], Current_Descriptor_Block, 0, 18);
                //Compare the present Byte_Array with the identified Header
                Position = SearchArrayForAPatternArray(Current_Descriptor_Block, Header);
                if (Position > -1)
                {
                    // With the 5-byte header, this takes 13 characters. For the block at 72, that
                    // is characters 77 through 89, cut at the first newline.
                    The_Descriptor = The_EDID_String.Substring(Descriptors[I - 1] + Header.Length, 18 - Header.Length);
                    The_Descriptor = The_Descriptor.Split('\n')[0];
                }
            }

            return The_Descriptor;
        }

        // <summary>
        // Searching algorithm for byte[] Arrays
        // </summary>
        private int SearchArrayForAPatternArray(byte[] MainArray, byte[] PatternArray)
        {
            // Deviding the 8 bit byte in 256 single (0-255) bit 
            // and save it in an Array of integer with 256 elements
            int index, i;
            // Horspool skip table indexed by byte value. A byte that is absent from the pattern
            // shifts by the whole pattern length.
            int[] shiftTable = new int[256];
            byte j;

            for (i = 0; i <= shiftTable.Length - 1; i++)
            {
                shiftTable[i] = PatternArray.Length;
            }
            for (i = 0; i <= PatternArray.Length - 1; i++)
            {
                // Later occurrences overwrite earlier ones. For {0,0,0,252,0} this gives
                // shift[0]=0 and shift[252]=1, with every other byte at 5. The zero entry for the
                // last pattern byte is only read when the current byte differs from it.
                shiftTable[PatternArray[i]] = PatternArray.Length - i - 1;
            }

            // index marks the text position aligned with the pattern's last byte.
            index = PatternArray.Length - 1;
            j = PatternArray[PatternArray.Length - 1];

            while (index < MainArray.Length)
            {
                byte c = MainArray[index];
                if (MainArray[index] == j)
                {
                    bool found = true;
                    // The last byte already matched, so the rest of the pattern is compared
                    // backwards.
                    for (i = PatternArray.Length - 2; i >= 0; i--)
                    {
                        if (MainArray[index - PatternArray.Length + i + 1] != PatternArray[i])
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        return index - PatternArray.Length + 1;
                    }
                    else
                    {
                        // A partial match only advances by one, to avoid skipping an overlapping
                        // occurrence.
                        index += 1;
                    }
                }
                else
                {
                    index += shiftTable[c];
                }
            }
            return -1;
        }


        /// <summary>
        /// Fills both collections during construction: adapters first, then the monitors under each
        /// adapter.
        /// </summary>
        private class EnumDD
        {
            [DllImport("user32.dll", EntryPoint = "EnumDisplayDevices", CharSet = CharSet.Ansi)]
            private static extern bool EnumDisplayDevices(string lpDevice, int iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, int dwFlags);
            public Collection ActiveDevices;
            public Collection ActiveMonitors;

            public EnumDD()
            {
                ActiveDevices = new Collection();
                ActiveMonitors = new Collection();
                EnumDispDevs();
            }

            public void EnumDispDevs()
            {
                DISPLAY_DEVICE DD;
                int DevNum = 0;
                bool Found;

                do
                {
                    DD = NewDisplayDevice();
                    // A null device name lists adapters. The loop stops at the first index for
                    // which the call returns false.
                    Found = EnumDisplayDevices(null, DevNum, ref DD, 0);
                    if (Found)
                    {
                        ActiveDevices.Add(DD);
                        DevNum += 1;
                    }
                } while (Found);

                //Monitor Enumeration
                foreach (DISPLAY_DEVICE ThisDej in ActiveDevices)
                {
                    DevNum = 0;
                    do
                    {
                        DD = NewDisplayDevice();
                        // Passing an adapter's DeviceName lists the monitors attached to that
                        // adapter.
                        Found = EnumDisplayDevices(ThisDej.DeviceName, DevNum, ref DD, 0);
                        if (Found)
                        {
                            ActiveMonitors.Add(DD);
                            DevNum += 1;
                        }
                    } while (Found);
                }
            }

            private DISPLAY_DEVICE NewDisplayDevice()
            {
                DISPLAY_DEVICE NewDevice = new DISPLAY_DEVICE();
                NewDevice.cb = Marshal.SizeOf(typeof(DISPLAY_DEVICE));
                // Space-filled strings match each field's buffer size.
                NewDevice.DeviceName = new string(' ', 32);
                NewDevice.DeviceString = new string(' ', 128);
                NewDevice.DeviceID = new string(' ', 128);
                NewDevice.DeviceKey = new string(' ', 128);
                return NewDevice;
            }
        }

    }
}
