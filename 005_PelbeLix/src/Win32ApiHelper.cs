using Microsoft.VisualBasic.ApplicationServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

using System.Drawing;
using System.Media;
using LicenseManagerLib;

using System.Security.Cryptography;

using System.Runtime.InteropServices;
using System.ComponentModel;
using DisplayDevInformation;


namespace PelbeLix
{
    public static class Win32ApiHelper
    {
        /// <summary>
        /// An adapter is identified only by LowPart and HighPart together.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LUID
        {
            public uint LowPart;
            public int HighPart;
        }

        /// <summary>
        /// Field order and sizes must match the native struct, since structs default to sequential
        /// layout.
        /// </summary>
        public struct DISPLAYCONFIG_PATH_INFO
        {
            public DISPLAYCONFIG_PATH_SOURCE_INFO sourceInfo;
            public DISPLAYCONFIG_PATH_TARGET_INFO targetInfo;
            public uint flags;
        }

        public struct DISPLAYCONFIG_PATH_SOURCE_INFO
        {
            public LUID adapterId;
            public uint id;
            public uint modeInfoIdx;
            public uint statusFlags;
        }

        public struct DISPLAYCONFIG_PATH_TARGET_INFO
        {
            public LUID adapterId;
            public uint id;
            public uint modeInfoIdx;
            /// <summary>
            /// Private fields are kept for layout only. Removing them would shift targetAvailable
            /// and statusFlags.
            /// </summary>
            private DISPLAYCONFIG_VIDEO_OUTPUT_TECHNOLOGY outputTechnology;
            private DISPLAYCONFIG_ROTATION rotation;
            private DISPLAYCONFIG_SCALING scaling;
            private DISPLAYCONFIG_RATIONAL refreshRate;
            private DISPLAYCONFIG_SCANLINE_ORDERING scanLineOrdering;
            /// <summary>
            /// A bool field marshals as a 4-byte Win32 BOOL by default.
            /// </summary>
            public bool targetAvailable;
            public uint statusFlags;
        }

        public enum DISPLAYCONFIG_VIDEO_OUTPUT_TECHNOLOGY : uint
        {
            /// <summary>
            /// OTHER and FORCE_UINT32 share 0xFFFFFFFF, so converting that value to a name gives
            /// either one.
            /// </summary>
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_OTHER = 0xffffffff,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_HD15 = 0,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_SVIDEO = 1,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_COMPOSITE_VIDEO = 2,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_COMPONENT_VIDEO = 3,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_DVI = 4,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_HDMI = 5,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_LVDS = 6,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_D_JPN = 8,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_SDI = 9,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_DISPLAYPORT_EXTERNAL = 10,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_DISPLAYPORT_EMBEDDED = 11,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_UDI_EXTERNAL = 12,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_UDI_EMBEDDED = 13,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_SDTVDONGLE = 14,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_MIRACAST = 15,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_INTERNAL = 0x80000000,
            DISPLAYCONFIG_OUTPUT_TECHNOLOGY_FORCE_UINT32 = 0xFFFFFFFF
        }



        public enum DISPLAYCONFIG_ROTATION : uint
        {
            DISPLAYCONFIG_ROTATION_IDENTITY = 1,
            DISPLAYCONFIG_ROTATION_ROTATE90 = 2,
            DISPLAYCONFIG_ROTATION_ROTATE180 = 3,
            DISPLAYCONFIG_ROTATION_ROTATE270 = 4,
            DISPLAYCONFIG_ROTATION_FORCE_UINT32 = 0xFFFFFFFF
        }

        public enum DISPLAYCONFIG_SCALING : uint
        {
            DISPLAYCONFIG_SCALING_IDENTITY = 1,
            DISPLAYCONFIG_SCALING_CENTERED = 2,
            DISPLAYCONFIG_SCALING_STRETCHED = 3,
            DISPLAYCONFIG_SCALING_ASPECTRATIOCENTEREDMAX = 4,
            DISPLAYCONFIG_SCALING_CUSTOM = 5,
            DISPLAYCONFIG_SCALING_PREFERRED = 128,
            DISPLAYCONFIG_SCALING_FORCE_UINT32 = 0xFFFFFFFF
        }



        public struct DISPLAYCONFIG_RATIONAL
        {
            public uint Numerator;
            public uint Denominator;
        }

        public enum DISPLAYCONFIG_SCANLINE_ORDERING : uint
        {
            DISPLAYCONFIG_SCANLINE_ORDERING_UNSPECIFIED = 0,
            DISPLAYCONFIG_SCANLINE_ORDERING_PROGRESSIVE = 1,
            DISPLAYCONFIG_SCANLINE_ORDERING_INTERLACED = 2,
            /// <summary>
            /// An alias of INTERLACED, so both names share the value 2.
            /// </summary>
            DISPLAYCONFIG_SCANLINE_ORDERING_INTERLACED_UPPERFIELDFIRST = DISPLAYCONFIG_SCANLINE_ORDERING_INTERLACED,
            DISPLAYCONFIG_SCANLINE_ORDERING_INTERLACED_LOWERFIELDFIRST = 3,
            DISPLAYCONFIG_SCANLINE_ORDERING_FORCE_UINT32 = 0xFFFFFFFF
        }

        public enum QUERY_DEVICE_CONFIG_FLAGS : uint
        {
            QDC_ALL_PATHS = 0x00000001,
            QDC_ONLY_ACTIVE_PATHS = 0x00000002,
            QDC_DATABASE_CURRENT = 0x00000004
        }

        public enum DISPLAYCONFIG_DEVICE_INFO_TYPE : uint
        {
            DISPLAYCONFIG_DEVICE_INFO_GET_SOURCE_NAME = 1,
            DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_NAME = 2,
            DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_PREFERRED_MODE = 3,
            DISPLAYCONFIG_DEVICE_INFO_GET_ADAPTER_NAME = 4,
            DISPLAYCONFIG_DEVICE_INFO_SET_TARGET_PERSISTENCE = 5,
            DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_BASE_TYPE = 6,
            DISPLAYCONFIG_DEVICE_INFO_FORCE_UINT32 = 0xFFFFFFFF
        }

        public struct DISPLAYCONFIG_DEVICE_INFO_HEADER
        {
            public DISPLAYCONFIG_DEVICE_INFO_TYPE type;
            public uint size;
            public LUID adapterId;
            public uint id;
        }

        public enum DISPLAYCONFIG_PIXELFORMAT : uint
        {
            DISPLAYCONFIG_PIXELFORMAT_8BPP = 1,
            DISPLAYCONFIG_PIXELFORMAT_16BPP = 2,
            DISPLAYCONFIG_PIXELFORMAT_24BPP = 3,
            DISPLAYCONFIG_PIXELFORMAT_32BPP = 4,
            DISPLAYCONFIG_PIXELFORMAT_NONGDI = 5,
            DISPLAYCONFIG_PIXELFORMAT_FORCE_UINT32 = 0xffffffff
        }

        public enum DISPLAYCONFIG_MODE_INFO_TYPE : uint
        {
            DISPLAYCONFIG_MODE_INFO_TYPE_SOURCE = 1,
            DISPLAYCONFIG_MODE_INFO_TYPE_TARGET = 2,
            DISPLAYCONFIG_MODE_INFO_TYPE_FORCE_UINT32 = 0xffffffff
        }



        /*
		This structure serves a dual purpose in the DISPLAYCONFIG API:

		When the infoType member of the DISPLAYCONFIG_MODE_INFO structure is DISPLAYCONFIG_MODE_INFO_TYPE_SOURCE, 
		or when the DISPLAYCONFIG_PATH_INFO structure is used in the display configuration validation APIs, 
		this structure populates the sourceMode member of the DISPLAYCONFIG_MODE_INFO structure 
		or the scanOutRoutes\scanOutRoute member of the DISPLAYCONFIG_PATH_INFO structure. 
		This occurs when all DISPLAYCONFIG_PATH_INFO structures are copies of the active or stored paths which were 
		returned by the QueryDisplayConfig function.

		When the infoType member of the DISPLAYCONFIG_MODE_INFO structure is DISPLAYCONFIG_MODE_INFO_TYPE_TARGET, 
		this structure populates the targetMode member.
		 */
        [StructLayout(LayoutKind.Explicit)]
        public struct DISPLAYCONFIG_MODE_INFO_UNION
        {
            //The targetMode member is used when the DISPLAYCONFIG_MODE_INFO structure which contains this structure is returned for a target. 
            //Otherwise, the mode is for a source and targetMode is not used.
            [FieldOffset(0)]
            public DISPLAYCONFIG_TARGET_MODE targetMode;

            //The sourceMode member is used when the DISPLAYCONFIG_MODE_INFO structure which contains this structure is returned for a source. 
            //Otherwise, the mode is for a target and sourceMode is not used.
            [FieldOffset(0)]
            public DISPLAYCONFIG_SOURCE_MODE sourceMode;
        }

        public struct DISPLAYCONFIG_TARGET_MODE
        {
            public DISPLAYCONFIG_VIDEO_SIGNAL_INFO targetVideoSignalInfo;
        }

        public struct POINTL
        {
            public int x;
            public int y;
        }

        public struct DISPLAYCONFIG_2DREGION
        {
            public uint cx;
            public uint cy;
        }

        public struct DISPLAYCONFIG_VIDEO_SIGNAL_INFO
        {
            public UInt64 pixelRate;
            //DISPLAYCONFIG_RATIONAL 
            public DISPLAYCONFIG_RATIONAL hSyncFreq;
            //DISPLAYCONFIG_RATIONAL 
            public DISPLAYCONFIG_RATIONAL vSyncFreq;
            //DISPLAYCONFIG_2DREGION 
            public DISPLAYCONFIG_2DREGION activeSize;
            //DISPLAYCONFIG_2DREGION 
            public DISPLAYCONFIG_2DREGION totalSize;

            public uint videoStandard;
            //DISPLAYCONFIG_SCANLINE_ORDERING 
            public DISPLAYCONFIG_SCANLINE_ORDERING scanLineOrdering;
        }

        public struct DISPLAYCONFIG_SOURCE_MODE
        {
            public uint width;
            public uint height;
            public DISPLAYCONFIG_PIXELFORMAT pixelFormat;
            //POINTL 
            public POINTL position;
        }



        public struct DISPLAYCONFIG_MODE_INFO
        {
            public DISPLAYCONFIG_MODE_INFO_TYPE infoType;
            public uint id;
            public LUID adapterId;
            public DISPLAYCONFIG_MODE_INFO_UNION modeInfo;
        }

        /// <summary>
        /// With Unicode, each ByValTStr SizeConst counts UTF-16 characters, not bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DISPLAYCONFIG_TARGET_DEVICE_NAME
        {
            /// <summary>
            /// Before calling DisplayConfigGetDeviceInfo, type must be GET_TARGET_NAME and size
            /// must be the marshaled size of this whole struct.
            /// </summary>
            public DISPLAYCONFIG_DEVICE_INFO_HEADER header;
            public DISPLAYCONFIG_TARGET_DEVICE_NAME_FLAGS flags;
            public DISPLAYCONFIG_VIDEO_OUTPUT_TECHNOLOGY outputTechnology;
            public ushort edidManufactureId;
            public ushort edidProductCodeId;
            public uint connectorInstance;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string monitorFriendlyDeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string monitorDevicePath;
        }

        /// <summary>
        /// Wraps the flags so the field takes exactly four bytes.
        /// </summary>
        public struct DISPLAYCONFIG_TARGET_DEVICE_NAME_FLAGS
        {
            public uint value;
        }


        /// <summary>
        /// Returns a Win32 error code, where 0 is ERROR_SUCCESS.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetDisplayConfigBufferSizes(QUERY_DEVICE_CONFIG_FLAGS Flags, out uint NumPathArrayElements, out uint NumModeInfoArrayElements);

        /// <summary>
        /// CurrentTopologyId must be IntPtr.Zero unless QDC_DATABASE_CURRENT is passed.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int QueryDisplayConfig(QUERY_DEVICE_CONFIG_FLAGS Flags, ref uint NumPathArrayElements,
                                                            [Out] DISPLAYCONFIG_PATH_INFO[] PathInfoArray, ref uint NumModeInfoArrayElements,
                                                            [Out] DISPLAYCONFIG_MODE_INFO[] ModeInfoArray, IntPtr CurrentTopologyId);             

        [DllImport("user32.dll")]
        public static extern int DisplayConfigGetDeviceInfo(ref DISPLAYCONFIG_TARGET_DEVICE_NAME deviceName);


        /// <summary>
        /// Maps each active source id, as a decimal string, to its screen Bounds and OS display
        /// number. Errors are logged and not thrown. The same cached instance is returned each
        /// time, so changes by callers alter the cache.
        /// </summary>
        public static Dictionary<string, Tuple<Rectangle, int>> GetPositionsAndWindowsIdsByScreenNumber()
        {
            // The cache is rebuilt when it is null or empty. An empty result is therefore
            // recomputed on every call rather than kept.
            if (_positionsAndWindowsIdsByScreenNumber == null || !_positionsAndWindowsIdsByScreenNumber.Any())
            {

                Logger.WriteLog("Starting init. of positionsAndWindowsIdsByScreenNumber");
                // Assigned before the try, so after a failure the caller still gets a dictionary,
                // possibly empty or partly filled.
                _positionsAndWindowsIdsByScreenNumber = new Dictionary<string, Tuple<Rectangle, int>>();

                try
                {
                    uint pathCount = 0;
                    uint modeCount = 0;
                    // Two-step query: the sizes are read first, then the arrays are allocated. A
                    // topology change between the two calls can make QueryDisplayConfig return an
                    // error, which is thrown and logged below.
                    int result = GetDisplayConfigBufferSizes(QUERY_DEVICE_CONFIG_FLAGS.QDC_ONLY_ACTIVE_PATHS, out pathCount, out modeCount);
                    if (result != ERROR_SUCCESS)
                    {
                        throw new Win32Exception(result);
                    }
                    Logger.WriteLog(string.Format("GetPositionsAndWindowsIdsByScreenNumber: PathCount is {0}. ModeCount is {1}.", pathCount, modeCount));

                    DISPLAYCONFIG_PATH_INFO[] displayPaths = new DISPLAYCONFIG_PATH_INFO[pathCount];
                    DISPLAYCONFIG_MODE_INFO[] modeInfos = new DISPLAYCONFIG_MODE_INFO[modeCount];
                    // On return the counts hold the number of entries actually filled, which may
                    // be fewer than the array lengths.
                    result = QueryDisplayConfig(QUERY_DEVICE_CONFIG_FLAGS.QDC_ONLY_ACTIVE_PATHS, ref pathCount, displayPaths, ref modeCount, modeInfos, IntPtr.Zero);
                    if (result != ERROR_SUCCESS)
                    {
                        throw new Win32Exception(result);
                    }
                    Logger.WriteLog(string.Format("GetPositionsAndWindowsIdsByScreenNumber, After QueryDisplayConfig: PathCount is {0}. ModeCount is {1}.", pathCount, modeCount));

                    var rectAndIds = windowsIdByScreenRectangle();
                    // Keeps only source modes whose id equals the source id of an active path;
                    // a source may have id 0. Unused array slots stay zeroed with no mode type,
                    // so the type test keeps them out. The rectangle is then read through the
                    // sourceMode view of the union.
                    var relevantModes = modeInfos.Where(d => displayPaths.Select(p => p.sourceInfo.id).Contains(d.id) && d.infoType == DISPLAYCONFIG_MODE_INFO_TYPE.DISPLAYCONFIG_MODE_INFO_TYPE_SOURCE);
                    Logger.WriteLog(string.Format("GetPositionsAndWindowsIdsByScreenNumber: Relevant modes count is {0}.", relevantModes.Count()));
                    foreach (var mode in relevantModes)
                    {
                        // Builds the rectangle from the source position and size. For example,
                        // position (1920, 0) with 1280x1024 gives Rectangle(1920, 0, 1280, 1024).
                        // The widths are cast from uint to int.
                        Rectangle rect = new Rectangle(mode.modeInfo.sourceMode.position.x, mode.modeInfo.sourceMode.position.y, (int)mode.modeInfo.sourceMode.width, (int)mode.modeInfo.sourceMode.height);
                        string key = mode.id.ToString();
                        // The match needs the exact Bounds, so position and size must both agree.
                        // With no match, FirstOrDefault returns null because Tuple is a reference
                        // type.
                        var rectAndId = rectAndIds.FirstOrDefault(p => p.Item1.Equals(rect));
                        if (rectAndId != null)
                        {
                            // Source ids count per adapter, so a second adapter can repeat a key;
                            // the first entry for a key is kept and the other screens still follow.
                            if (!_positionsAndWindowsIdsByScreenNumber.ContainsKey(key))
                            {
                                _positionsAndWindowsIdsByScreenNumber.Add(key, rectAndId);
                            }
                        }
                        else
                        {
                            Logger.WriteLog(string.Format("GetPositionsAndWindowsIdsByScreenNumber: rectAndId not found for key {0}.", key));
                        }
                    }

                }
                catch (Exception err)
                {
                    Logger.WriteLog("GetPositionsAndWindowsIdsByScreenNumber error", err);
                }

                Logger.WriteLog(string.Format("Init. of positionsAndWindowsIdsByScreenNumber finished. Returning {0} items.", _positionsAndWindowsIdsByScreenNumber.Count));
            }

            return _positionsAndWindowsIdsByScreenNumber;
        }

        /// <summary>
        /// All three caches must be cleared. Clearing only the outer one would rebuild it from
        /// stale screen and monitor lists.
        /// </summary>
        public static void ResetDisplayPositionsCache()
        {
            Logger.WriteLog("ResetDisplayPositionsCache() called.");

            _monitorsInfo = null;
            _rectangleByWindowsId = null;
            _positionsAndWindowsIdsByScreenNumber = null;
        }

        /// <summary>
        /// Returns one entry per Screen.AllScreens item, in that order, pairing its Bounds with the
        /// display number the OS shows.
        /// </summary>
        private static List<Tuple<Rectangle, int>> windowsIdByScreenRectangle()
        {
            if (_rectangleByWindowsId == null || !_rectangleByWindowsId.Any())
            {
                Logger.WriteLog("Starting init. of windowsIdByScreenRectangle");
                List<Tuple<Rectangle, int>> rectangleByWindowsId = new List<Tuple<Rectangle, int>>();

                var allScreens = System.Windows.Forms.Screen.AllScreens;

                for (int i = 0; i < allScreens.Count(); i++)
                {
                    int sameCardDisplayId = 0;

                    // With no monitor data, screens are numbered 1, 2, 3... in Screen.AllScreens
                    // order.
                    if (!monitorsInfo.Any())
                    {
                        sameCardDisplayId = i + 1;
                    }
                    else
                    {
                        // A primary screen at index 0 is always numbered 1, without consulting
                        // monitorsInfo.
                        if (i==0 && allScreens[i].Primary)
                        {
                            Logger.WriteLog("Function 'windowsIdByScreenRectangle', Rule exception - Id is set to 1.");
                            sameCardDisplayId = 1;
                        } 
                        else
                        {
                            int subLength = 0;
                            // Cuts the device name at the first space or NUL. The backslash added
                            // below makes "\\.\DISPLAY1" match "\\.\DISPLAY1\..." but not
                            // "\\.\DISPLAY10\...".
                            while (subLength < allScreens[i].DeviceName.Length && !(allScreens[i].DeviceName[subLength] == ' ' || allScreens[i].DeviceName[subLength] == '\0'))
                            {
                                subLength++;
                            }
                            // If several entries match, the last one wins. An unmatched screen
                            // gets IndexOf -1 and so id 0.
                            var matching = monitorsInfo.LastOrDefault(m => m.Device_Name.Contains(allScreens[i].DeviceName.Substring(0, subLength) + @"\"));
                            // The display number is the 1-based position in the ordered
                            // monitorsInfo list. For example, the third entry gives 3.
                            sameCardDisplayId = monitorsInfo.ToList().IndexOf(matching) + 1;
                        }


                    }

                    // Bounds is stored here because GetPositionsAndWindowsIdsByScreenNumber
                    // matches on it.
                    rectangleByWindowsId.Add(new Tuple<Rectangle, int>(allScreens[i].Bounds, sameCardDisplayId));
                }

                _rectangleByWindowsId = rectangleByWindowsId;

                Logger.WriteLog(string.Format("Init. of windowsIdByScreenRectangle finished. Returning {0} items: {1}", _rectangleByWindowsId.Count, string.Join(",", _rectangleByWindowsId.Select(w =>w.Item2))));
            }

            return _rectangleByWindowsId;
        }

        /// <summary>
        /// This method serves as an alternative option to take advantage of the Win32_DesktopMonitor WMI class.
        /// This is the only list that returns both the registry keys of monitors within the same display card unit and monitors out of the
        /// main display card unit. It has an "odd" behavior, which is comparing the relative order between the registry keys.
        /// Result order is monitor order considering visual monitor layout from the most left monitor screen (as they write the key as AAAAUID1, AAAAUID2, AAAAUID3, and
        /// in many tests performed, the AAAAUID1 phisically is the most left screen. This lead us to implement the
        /// additional conditions.
        /// </summary>
        private static List<DisplayDevInformation.DisplayDevInformation.MONITOR_INFORMATION> monitorsInfo
        {
            get
            {
                // Like the other caches, an empty list is not kept. After an old-OS result or a
                // failure, every access tries again, and windowsIdByScreenRectangle accesses this
                // property once per screen.
                if (_monitorsInfo == null || !_monitorsInfo.Any())
                {
                    Logger.WriteLog("Starting init. of monitorsInfo");
                    try
                    {
                        var osVer = Environment.OSVersion;

                        // Only this branch reads DisplayDevInformation. Other versions get an
                        // empty list, which makes callers fall back to screen order.
                        if (osVer.Platform == PlatformID.Win32NT && osVer.Version >= new Version(6, 1))
                        {
                            DisplayDevInformation.DisplayDevInformation displayDevInformation = new DisplayDevInformation.DisplayDevInformation();

                            // Entries whose Device_Name does not end in '0', one per Registry_Key.
                            var monitorsNo0 = displayDevInformation.AllMonitors.Where(m => m.Device_Name.Last() != '0')
                                    .GroupBy(m => m.Registry_Key)
                                    .Select(y => y.First());

                            // Entries ending in '0' are kept only when the number after "UID" is
                            // not already held by an entry in monitorsNo0. For example, a key
                            // ending "UID4354" yields 4354. A key without "UID" makes the
                            // conversion throw, which the catch turns into an empty list.
                            var monitors0 = displayDevInformation.AllMonitors.Where(m => m.Device_Name.Last() == '0')
                                   .Where(m => !monitorsNo0.Select(m0 => Convert.ToInt64(m0.Registry_Key.Substring(m0.Registry_Key.IndexOf("UID") + 3))).Contains(Convert.ToInt64(m.Registry_Key.Substring(m.Registry_Key.IndexOf("UID") + 3))))
                                   .GroupBy(m => m.Registry_Key)
                                   .Select(y => y.First());

                            // Itentionally Using ToList() below to instantiate a list that will not affect monitorsNo0 and monitors0 since they are IEnumerable.
                            _monitorsInfo = monitorsNo0.ToList();
                            _monitorsInfo.AddRange(monitors0);

                            // Check if _monitorsInfo has the same Registry_Key for different monitors (due to a bug in DisplayDevInformation.DisplayDevInformation() ).
                            // If there is a bug, don't use GetAllMonitors() to determine monitorsInfo order, otherwise, do this to force list using AAAAUID sequence.
                            if (_monitorsInfo.GroupBy(m => m.Registry_Key).Any(x => x.Count() > 1))
                            {
                                _monitorsInfo = _monitorsInfo.
                                OrderBy(m => Convert.ToInt32(m.Device_Name.Substring(m.Device_Name.IndexOf("DISPLAY") + "DISPLAY".Length).Split('\\')[0])).
                                ThenBy(monitor => Convert.ToInt64(monitor.Registry_Key.Substring(monitor.Registry_Key.IndexOf("UID") + 3))).ToList();
                            }
                            else
                            {
                                _monitorsInfo = _monitorsInfo.OrderBy(monitor => Convert.ToInt64(monitor.Registry_Key.Substring(monitor.Registry_Key.IndexOf("UID") + 3))).ToList();
                            }

                            //Below comes the code motivated by this situation: we have a PC with two display cards. The Windows screen 1 is Vertical RED monitor, from the screen number 2, everything is regular. That means the Winform screen order, differs from the normal operating system screen order (Win + P). Those ones should be the same:
                            //C# app reports the screens, in this order: 
                            //     2, RED, 4, 3, 
                            //     But the physical order wich defines the application's order and Windows 10 operating system window is: 
                            //     RED, 2, 3, 4 (red is screen 1 because it is the default screen).
                            //     Hence, due to this issue, we are exchanging the Registry_Key, so we can map properly the rectangle+position (screen number->id) in
                            //     the public function "GetPositionsAndWindowsIdsByScreenNumber()".
                            var vertical = _monitorsInfo.FirstOrDefault(m => m.Device_Name.Substring(m.Device_Name.IndexOf("DISPLAY") + "DISPLAY".Length, 2) == @"1\");
                            // Moves the "\\.\DISPLAY1\" entry to index 0, so the former first
                            // entry follows at index 1 and the rest keep their order. Screens are
                            // numbered from this order.
                            if (vertical.Device_Name != null && _monitorsInfo.First().Device_Name != vertical.Device_Name)
                            {
                                _monitorsInfo.Remove(vertical);
                                _monitorsInfo.Insert(0, vertical);
                            }
                        }
                        else
                        {
                            Logger.WriteLog("Property Get of 'monitorsInfo': Old OS detected.");
                            _monitorsInfo = new List<DisplayDevInformation.DisplayDevInformation.MONITOR_INFORMATION>();
                        }
                    }
                    catch (Exception monitorsInfoException)
                    {
                        Logger.WriteLog("Property Get of 'monitorsInfo' error.", monitorsInfoException);
                        // Any failure leaves an empty list, so screen numbering falls back to
                        // AllScreens order.
                        _monitorsInfo = new List<DisplayDevInformation.DisplayDevInformation.MONITOR_INFORMATION>();
                    }
                    Logger.WriteLog(string.Format("Init. of monitorsInfo finished. Returning {0} items.", _monitorsInfo.Count));
                }

                return _monitorsInfo;
            }
        }

        private static Dictionary<string, Tuple<Rectangle, int>> _positionsAndWindowsIdsByScreenNumber = null;
        private static List<Tuple<Rectangle, int>> _rectangleByWindowsId = null;
        private static List<DisplayDevInformation.DisplayDevInformation.MONITOR_INFORMATION> _monitorsInfo = null;
        private static object lockGetMonitorsInfo = new object();

        public const int SW_SHOW = 5;
        /// <summary>
        /// The SWP_ values are bit flags combined with | into wFlags.
        /// </summary>
        public const short SWP_NOMOVE = 0X2;
        public const short SWP_NOSIZE = 1;
        public const short SWP_NOZORDER = 0X4;
        public const short SWP_SHOWWINDOW = 0x0040;
        public const short SWP_HIDEWINDOW = 0x0080;
        public const int SW_SHOWMAXIMIZED = 3;

        public const int ERROR_SUCCESS = 0;

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int Y, int cx, int cy, int wFlags);

        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
    }
}
