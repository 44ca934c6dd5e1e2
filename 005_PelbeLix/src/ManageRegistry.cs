/*
 * Opens the display driver's settings keys for writing and moves the state of the three display
 * modes between them and the controls. The constructor must succeed first. It opens the base key,
 * iDisplay and DeviceMap and throws when any is missing, then reads Quality and records whether
 * MDISPLAY and WDISPLAY exist. Save writes Quality, rebuilds DeviceMap from the iDisplay, MDisplay
 * and WDisplay screens in that order, and rewrites or clears the MDISPLAY and WDISPLAY keys. The
 * open key handles live in properties shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PelbeLix
{
    /// <summary>
    /// Reads and writes the machine-wide settings the display driver uses, under
    /// HKLM\SOFTWARE\ELDELIN.
    /// </summary>
    public class ManageRegistry
    {
        #region public members
        /// <summary>
        /// ELDELINRegKey, iDisplay and DeviceMap are non-null once the constructor returns.
        /// mDisplay and wDisplay may be null, and Save replaces them with created or reopened keys.
        /// </summary>
        public RegistryKey ELDELINRegKey { get; set; }
        public RegistryKey DeviceMap { get; set; }
        public RegistryKey mDisplay { get; set; }
        public RegistryKey wDisplay { get; set; }
        public RegistryKey iDisplay { get; set; }

        /// <summary>
        /// These flags record whether MDISPLAY and WDISPLAY existed at construction; Save does not
        /// update them, even when it creates those keys.
        /// </summary>
        public bool isWDisplayOn { get; set; }
        public bool isMDisplayOn { get; set; }

        /// <summary>
        /// Read from iDisplay at construction, 90 when absent; Save writes it back as its first
        /// step.
        /// </summary>
        public int Quality { get; set; }

        public const string RegKeyBase = @"SOFTWARE\ELDELIN";

        #endregion
        
        public ManageRegistry()
        {
            // Choosing the view by operating system bitness lets a 32-bit process on 64-bit
            // Windows reach the 64-bit hive instead of the redirected WOW6432Node branch.
            RegistryKey view;
            
            //for 64-bit system
            if (Environment.Is64BitOperatingSystem)
            {
                view = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                // Opening for writing needs rights to write to HKLM. Without them the open throws
                // rather than returning null, so the null checks below only catch keys that are
                // missing.
                ELDELINRegKey = view.OpenSubKey(RegKeyBase, true);
            }
            else //for 32-bit system
            {
                view = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                ELDELINRegKey = view.OpenSubKey(RegKeyBase, true);
            }

            if (this.ELDELINRegKey == null)
                throw new Exception("ELDELIN registry key is does not exist", new Exception());

            this.iDisplay = this.ELDELINRegKey.OpenSubKey("iDisplay", true);

            if (this.iDisplay == null)
                throw new Exception("iDisplay registry key is does not exist", new Exception());

            Quality = Convert.ToInt32(this.iDisplay.GetValue("Quality", 90));

            this.DeviceMap = this.iDisplay.OpenSubKey("DeviceMap", true);

            if (this.DeviceMap == null)
                throw new Exception("DeviceMap registry key is does not exist", new Exception());

            CheckIfWDisplayOn();
            CheckIfMDisplayOn();
        }

        /// <summary>
        /// Wipes all DeviceMap values, then every WDISPLAY subkey whose name starts with wall in
        /// any case, then every WDISPLAY value. The two blocks fail independently: an exception,
        /// such as the null reference from a missing WDISPLAY key, ends only its own block and
        /// keeps whatever that block already deleted.
        /// </summary>
        public void ResetOldVersionData()
        {
            #region reset DeviceMap
            try
            {
                var deviceMapValues = DeviceMap.GetValueNames();

                foreach (var item in deviceMapValues)
                {
                    DeviceMap.DeleteValue(item);
                }
            }
            catch (Exception)
            {
            }
            #endregion

            #region reset WDisplay
            try
            {
                var wDisplay = this.ELDELINRegKey.OpenSubKey("WDISPLAY", true);

                // Lower-casing matches Wall0, WALL1 and wall2 alike. DeleteSubKey throws if a wall
                // key has subkeys of its own, which ends this block and keeps the remaining
                // values.
                var walls = wDisplay.GetSubKeyNames().Where(s => s.ToLower().StartsWith("wall"));

                foreach (var item in walls)
                {
                    wDisplay.DeleteSubKey(item);
                }

                var wDisplayValues = wDisplay.GetValueNames();

                foreach (var item in wDisplayValues)
                {
                    wDisplay.DeleteValue(item);
                }

                wDisplay.Close();
            }
            catch (Exception)
            {
            }
            #endregion
        }        

        #region private functions

        private void CheckIfMDisplayOn()
        {
            this.mDisplay = this.ELDELINRegKey.OpenSubKey("MDISPLAY", true);

            if (this.mDisplay == null)
            {
                this.isMDisplayOn = false;
            }
            else
            {
                this.isMDisplayOn = true;
            }
        }

        private void CheckIfWDisplayOn()
        {
            this.wDisplay = this.ELDELINRegKey.OpenSubKey("WDISPLAY", true);

            if (this.wDisplay == null)
            {
                this.isWDisplayOn = false;
            }
            else
            {
                this.isWDisplayOn = true;
            }
        }

        /// <summary>
        /// Returns one dictionary per wall in Wall0, Wall1 order, each holding six keys: height,
        /// width, column, row and the two bezel sizes. Only WallCount walls are read, so with
        /// WallCount 2 just Wall0 and Wall1 are used even if more subkeys exist. A missing WDISPLAY
        /// key gives an empty list.
        /// </summary>
        public List<Dictionary<string, int>> GetWdisplayProperties()
        {
            List<Dictionary<string, int>> res = new List<Dictionary<string, int>>();

            int ScreenCount = 0;

            if (this.wDisplay != null)
            {
                // The text is parsed as hexadecimal, so "A" gives 10. If parsing fails,
                // ScreenCount stays 0 and no walls are read.
                Int32.TryParse(wDisplay.DwordToString("WallCount"), System.Globalization.NumberStyles.HexNumber, null, out ScreenCount);
            }

            for (int i = 0; i < ScreenCount; i++)
            {
                var subKeyName = string.Format("Wall{0}", i);
                var subKey = this.wDisplay.OpenSubKey(subKeyName);

                // A missing WallN subkey is only logged. The wall still gets a dictionary with all
                // six values at 0, so list positions keep matching wall numbers.
                if(subKey==null)
                {
                    Logger.WriteLog("Subkey " + subKeyName + " not exist!");
                }

                Dictionary<string, int> tmp = new Dictionary<string, int>();

                int wallHeight = 0;
                if (subKey != null)
                {
                    Int32.TryParse(subKey.DwordToString("WallDisplayHeight"), System.Globalization.NumberStyles.HexNumber, null, out wallHeight);
                }
                tmp.Add("WallDisplayHeight", wallHeight);

                int wallWidth = 0;
                if (subKey != null)
                {
                    Int32.TryParse(subKey.DwordToString("WallDisplayWidth"), System.Globalization.NumberStyles.HexNumber, null, out wallWidth);
                }
                tmp.Add("WallDisplayWidth", wallWidth);

                int wallCol = 0;
                if (subKey != null)
                {
                    Int32.TryParse(subKey.DwordToString("WallDisplayCol"), System.Globalization.NumberStyles.HexNumber, null, out wallCol);
                }
                tmp.Add("WallDisplayCol", wallCol);

                int wallRow = 0;
                if (subKey != null)
                {
                    Int32.TryParse(subKey.DwordToString("WallDisplayRow"), System.Globalization.NumberStyles.HexNumber, null, out wallRow);
                }
                tmp.Add("WallDisplayRow", wallRow);

                int BezelWidth = 0;
                if (subKey != null)
                {
                    Int32.TryParse(subKey.DwordToString("BezelWidth"), System.Globalization.NumberStyles.HexNumber, null, out BezelWidth);
                }
                tmp.Add("BezelWidth", BezelWidth);

                int BezelHeight = 0;
                if (subKey != null)
                {
                    Int32.TryParse(subKey.DwordToString("BezelHeight"), System.Globalization.NumberStyles.HexNumber, null, out BezelHeight);
                }
                tmp.Add("BezelHeight", BezelHeight);

                if (subKey != null)
                {
                    subKey.Close();
                }

                res.Add(tmp);
            }

            return res;
        }
        #endregion

        /// <summary>
        /// Saves all the settings to the system registry
        /// </summary>
        public void Save(bool mdisplayActvive, bool wdisplayActive, ref WDisplayCtrl wdisplayCtrl, ref MDisplayCtrl mdisplayCtrl, ref IDisplayCtrl idisplayCtrl)
        {
            // DeviceMap is cleared and refilled with iDisplay names first. MDisplay and WDisplay
            // entries are written after and overwrite any same name, so the last mode to write a
            // screen decides its value.
            this.iDisplay.SetValue("Quality", this.Quality);

            //clear device map
            string[] WDdeviceMapDword = DeviceMap.GetValueNames();
            foreach (var name in WDdeviceMapDword)
            {
                DeviceMap.DeleteValue(name);
            }
            if (idisplayCtrl.Screens.Any())
            {
                foreach (var item in idisplayCtrl.Screens)
                {
                    DeviceMap.SetValue(item.ScreenName, 0, RegistryValueKind.DWord);
                }
            }

            //clear empty groups if there is some
            mdisplayCtrl.ClearEmptyGroups();

            // Given that ScreensCount tracks Screens, Feature ends as 1 only when MDisplay is
            // active and iDisplay has no screens; the checks below leave it 0 in every other case.
            if (mdisplayActvive)
            {
                if (idisplayCtrl.Screens.Any())
                    iDisplay.SetValue("Feature", 0, RegistryValueKind.DWord);
                else
                    iDisplay.SetValue("Feature", 1, RegistryValueKind.DWord);

                #region save MDisplay
                if (mDisplay != null)
                {
                    mDisplay.Close();
                }
                // CreateSubKey opens MDISPLAY if it exists or creates it, returning a writable
                // handle either way. The old handle is closed first so it isn't left open.
                mDisplay = this.ELDELINRegKey.CreateSubKey("MDISPLAY");

                // ScreenCount holds the number of groups, not screens; empty groups were removed
                // just above, so they aren't counted.
                mDisplay.SetValue("ScreenCount", mdisplayCtrl.Groups.Count, RegistryValueKind.DWord);

                foreach (var item in mdisplayCtrl.Screens)
                {
                    // A screen in group "2" is stored as 1073741826, the fixed base plus the group
                    // number; an unparseable group id stores the base alone.
                    uint val = PelbeLix.mDisplay.SetGroupNumberFormat(item.GroupId);

                    DeviceMap.SetValue(item.ScreenName, val, RegistryValueKind.DWord);
                }
                #endregion
            }

            #region save WDisplay

            if (wdisplayActive)
            {

                var groupsWithScreens = wdisplayCtrl.Groups.Where(g => g.ScreensCount > 0);

                // If the helper returns null, nothing is written for walls: WDISPLAY keeps its
                // previous walls, and DeviceMap, already cleared, gets no wall entries.
                var prims = wDisplayCalcHelper.GetNamesForReg(ref wdisplayCtrl, groupsWithScreens);

                if (prims != null)
                {
                    if (wDisplay != null)
                    {
                        wDisplay.Close();
                    }
                    wDisplay = this.ELDELINRegKey.CreateSubKey("WDISPLAY");

                    int ScreenCount = groupsWithScreens.Count();
                    wDisplay.SetValue("WallCount", ScreenCount, RegistryValueKind.DWord);

                    foreach (var kv in prims)
                    {
                        // Entry i of prims is matched to the i-th group with screens and written
                        // as Wall{i}, so the helper's order must follow groupsWithScreens. With
                        // three such groups, Wall0 to Wall2 are written.
                        int indexOfCurrentWall = prims.IndexOf(kv);
                        string currentValueNameSpace = string.Format("Wall{0}", indexOfCurrentWall);

                        var group = groupsWithScreens.ElementAt(indexOfCurrentWall);

                        // Reusing an existing WallN subkey overwrites its six values. Subkeys
                        // beyond the new WallCount stay in place, and GetWdisplayProperties
                        // ignores them because it reads only WallCount walls.
                        var subKey = wDisplay.OpenSubKey(currentValueNameSpace, true);
                        if (subKey == null)
                        {
                            subKey = wDisplay.CreateSubKey(currentValueNameSpace, RegistryKeyPermissionCheck.ReadWriteSubTree);
                        }

                        subKey.SetValue("WallDisplayHeight", group.WallDisplayHeight, RegistryValueKind.DWord);
                        subKey.SetValue("WallDisplayWidth", group.WallDisplayWidth, RegistryValueKind.DWord);
                        subKey.SetValue("WallDisplayCol", group.WallDisplayCol, RegistryValueKind.DWord);
                        subKey.SetValue("WallDisplayRow", group.WallDisplayRow, RegistryValueKind.DWord);
                        subKey.SetValue("BezelWidth", group.BezelWidth, RegistryValueKind.DWord);
                        subKey.SetValue("BezelHeight", group.BezelHeight, RegistryValueKind.DWord);
                        subKey.Close();

                        foreach (var item in prims.ElementAt(indexOfCurrentWall))
                        {
                            DeviceMap.SetValue(item.Key, (int)item.Value, RegistryValueKind.DWord);
                        }
                    }
                }

            }
            #endregion   

            if (wdisplayActive && idisplayCtrl.ScreensCount > 0)
            {
                iDisplay.SetValue("Feature", 0, RegistryValueKind.DWord);
            }

            if (mdisplayActvive && idisplayCtrl.ScreensCount > 0)
            {
                iDisplay.SetValue("Feature", 0, RegistryValueKind.DWord);
            }

            // With MDisplay off, Feature becomes 0 and MDISPLAY's ScreenCount value is removed
            // while the key itself stays. DeleteValue throws on a missing value, and the empty
            // catch absorbs that.
            if (!mdisplayActvive)
            {
                try
                {
                    iDisplay.SetValue("Feature", 0, RegistryValueKind.DWord);
                    if (this.mDisplay != null)
                    {
                        var existingMDisplayReg = this.ELDELINRegKey.OpenSubKey("MDISPLAY", true);

                        existingMDisplayReg.DeleteValue("ScreenCount");
                        existingMDisplayReg.Close();
                    }
                }
                catch (Exception)
                {

                }
            }

            // With walls off, every Wall subkey is deleted and WallCount becomes 0 with them.
            if (!wdisplayActive)
            {
                try
                {
                    var existingWDisplayReg = this.ELDELINRegKey.OpenSubKey("WDISPLAY", true);

                    var walls = existingWDisplayReg.GetSubKeyNames().Where(s => s.ToLower().StartsWith("wall"));

                    foreach (var item in walls)
                    {
                        existingWDisplayReg.DeleteSubKey(item);
                    }

                    // SetValue with an int stores a DWORD. A missing WDISPLAY key makes the open
                    // return null, and the resulting throw is caught.
                    existingWDisplayReg.SetValue("WallCount", 0);
                    existingWDisplayReg.Close();

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads ScreenCount from MDISPLAY, creating the key when it was not already open; 0 when
        /// the value is missing.
        /// </summary>
        public int GetRegScreenCount()
        {
            int existingScreenCount = 0;

            if (this.mDisplay == null)
            {
                this.mDisplay = this.ELDELINRegKey.CreateSubKey("MDISPLAY", RegistryKeyPermissionCheck.ReadWriteSubTree);
            }
            Int32.TryParse(this.mDisplay.DwordToString("ScreenCount"), System.Globalization.NumberStyles.HexNumber, null, out existingScreenCount);

            return existingScreenCount;
        }
    }
}
