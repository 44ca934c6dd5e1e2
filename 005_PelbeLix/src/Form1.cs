/*
 * Runs the display configuration window. In it, screens are dragged as CutsomCtrl tiles between
 * three panels: iDisplayCtrl, mDisplayCtrl with numbered groups, and wDisplayCtrl with grid-shaped
 * wall groups. The constructor reads the current layout from the registry through ManageRegistry,
 * and each screen's DeviceMap value decides its panel, group and label. Drop handlers move tiles
 * between panels and set WasChanged, which turns Apply and Ok on and off. Apply saves through
 * ManageRegistry and restarts a Windows service. A background thread then waits and refreshes the
 * labels on the UI thread. Profiles are saved from, or rebuilt into, all three panels through
 * ProfileManager, and identify splashes are closed through delegates kept in
 * activeIdSplashDelegates.
 */
namespace PelbeLix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.ServiceProcess;
    using System.Threading;
    using System.Windows.Forms;
    using System.Configuration;
    using Microsoft.VisualBasic;
    using System.Drawing.Imaging;
    using Microsoft.Win32;
    using PelbeLix.Enums;

    public partial class Form1 : Form
    {
        #region Constans

        /// <summary>
        /// Suffix that a screen name may carry in the DeviceMap value names. The constructor looks
        /// a screen up first under its plain name and then under its name with this suffix.
        /// </summary>
        private const string trailingZeros = "00000000";

        #endregion Constans

        #region Fields

        /// <summary>
        /// Auto-properties  wasChanged
        /// </summary>
        private bool wasChanged;

        /// <summary>
        /// Auto-properties  instance
        /// </summary>
        private static Form1 _instance;

        #endregion Fields

        /// <summary>
        /// Every move, quality change and profile load sets this to true. Apply and the constructor
        /// set it back to false. The setter ties the enabled state of Apply and Ok to the flag, so
        /// those buttons are active only while there is something unsaved.
        /// </summary>
        public bool WasChanged
        {
            get { return wasChanged; }
            set
            {
                wasChanged = value;
                if (wasChanged)
                {
                    BtnApply.Enabled = true;
                    BtnOk.Enabled = true;
                }
                else
                {
                    BtnApply.Enabled = false;
                    BtnOk.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Disables the identify screens button, by default only when there are pending changes
        /// </summary>
        public static void DisableIdentifyScreensButton(bool onlyIfChangesMade = true)
        {
            // This reads the static _instance, so it does nothing before the constructor has set
            // Instance. With the default argument the button is disabled only while WasChanged is
            // true. Passing false disables it whatever the state.
            if (_instance != null)
            {
                if (!onlyIfChangesMade || _instance.WasChanged)
                {
                    _instance.BtnIdentifyscreens.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Holds the optional translations passed to the constructor. Every user-visible string in
        /// this class first checks it for null and for an empty entry, then falls back to a
        /// built-in English text.
        /// </summary>
        public LocaleModel LocaleModel { get; private set; } = null;

        #region Properties

        /// <summary>
        /// Auto-properties  instance
        /// </summary>
        public static Form1 Instance
        {
            // Set by the constructor, so the static helpers reach the most recently constructed
            // window.
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// Auto-properties  manageRegistry
        /// </summary>
        public ManageRegistry manageRegistry { get; set; }

        /// <summary>
        /// Close callbacks for the identify splashes opened by BtnIdentifyscreens_Click.
        /// closeAllIdSplash calls each one with false and then empties the list.
        /// </summary>
        private List<CutsomCtrl.ShouldShowSplashDelegate> activeIdSplashDelegates = new List<CutsomCtrl.ShouldShowSplashDelegate>();

        #endregion Properties

        /// <summary>
        /// The constructor builds the whole starting layout. Locale fallbacks, a driver check,
        /// Init, an optional reset of old settings, wall groups from the registry, then each screen
        /// is sorted into a panel. Any exception is logged and ends the process with exit code 1.
        /// </summary>
        public Form1(LocaleModel lc = null)
        {
            try
            {
                Instance = this;
                LocaleModel = lc;

                InitializeComponent();

                // Fallback texts for wall group captions and for the rotate option on each tile,
                // used whenever the locale entry is missing or empty.
                var groupLocaleText = (lc != null && !string.IsNullOrEmpty(lc.Group)) ? lc.Group : "Group";
                var rotateLocaleText = (lc != null && !string.IsNullOrEmpty(lc.Rotate180)) ? lc.Rotate180 : "Rotate 180°";

                WasChanged = false;

                // The marker file lives in the temp folder. If it exists, the user must confirm a
                // reset of older settings before the tool continues.
                string deleteKeysPath = Path.Combine(Path.GetTempPath(), @"ZENLELINTempExportPath\delete.keys");
                var keysPathExists = File.Exists(deleteKeysPath);

                // A missing DriverVersion setting makes new Version(null) throw inside
                // DriverIsInstalled. The outer catch then logs the error and exits.
                var driverVersion = System.Configuration.ConfigurationManager.AppSettings["DriverVersion"];

                var driverCheck = System.Configuration.ConfigurationManager.AppSettings["CheckDriver"];
                // Only the exact string "False" skips the driver check. A missing CheckDriver
                // setting is null and still runs the check.
                if (driverCheck != "False" && !DriverIsInstalled(driverVersion))
                {
                    MessageBox.Show("ELDELIN setup tool will work only if the latest version of ELDELIN driver is installed. " +
                        "Please follow all the steps in our website: http://vendor.example/quick-installation-guide",
                        "Driver not Installed", MessageBoxButtons.OK);
                    Close();
                }
                else
                {
                    // Init has to run before anything below, because it creates manageRegistry and
                    // fills Base.ScreensList, and both are read from here on.
                    Init();

                    if (keysPathExists)
                    {
                        var keysRes = MessageBox.Show("It's required to clear all previous settings done in the Display configuration tool, please confirm.",
                            "Displays Configuration", MessageBoxButtons.OKCancel);
                        if (keysRes == DialogResult.OK)
                        {
                            // Reset order is: clear the old registry data, restart the service,
                            // wait two seconds, then delete the marker so the prompt does not
                            // return. After that, ManageRegistry and the screen list are rebuilt
                            // so they reflect the reset state.
                            manageRegistry.ResetOldVersionData();
                            RestartService();
                            Thread.Sleep(2000);
                            File.Delete(deleteKeysPath);
                            manageRegistry = new ManageRegistry();
                            Base.PopulateScreens();
                        }
                        else
                        {
                            Close();
                        }
                    }

                    // Built once here and rebuilt after each profile save or delete, so the Load
                    // and Delete submenus match ProfileManager.Profiles.
                    rebuildConfigContextMenu();

                    // Setting Checked fires the CheckedChanged handlers, which write the same
                    // value back into manageRegistry. This is why manageRegistry must already
                    // exist from Init.
                    cbMDisplay.Checked = manageRegistry.isMDisplayOn;
                    cbWDisplay.Checked = manageRegistry.isWDisplayOn;
                    // Value names of DeviceMap, in registry order. Index lookups below depend on
                    // this list lining up with the names passed to GetValue.
                    var regDevices = manageRegistry.DeviceMap.GetValueNames().ToList();
                    var wDisplayProperities = manageRegistry.GetWdisplayProperties();

                    int wallNums = wDisplayProperities.Count;
                    // When the registry holds no wall properties, the designer's WallCount of 1 is
                    // kept and no group is added here.
                    wDisplayCtrl.WallCount = wallNums == 0 ? wDisplayCtrl.WallCount : wallNums;
                    int WidthValue;
                    int HeighValue;
                    int RowVal;
                    int ColVal;
                    int bezelwidth;
                    int bezelheight;
                    if (wallNums > 0)
                    {
                        // The loop index doubles as the group's GroupName, so wall 0 is named "0".
                        // Screens later find their wall by matching this name with the group digit
                        // from their hex value.
                        for (int WallIndex = 0; WallIndex < wDisplayCtrl.WallCount; WallIndex++)
                        {

                            var itemDict = wDisplayProperities.ElementAt(WallIndex);

                            HeighValue = itemDict["WallDisplayHeight"];
                            WidthValue = itemDict["WallDisplayWidth"];
                            ColVal = itemDict["WallDisplayCol"];
                            RowVal = itemDict["WallDisplayRow"];
                            bezelwidth = itemDict["BezelWidth"];
                            bezelheight = itemDict["BezelHeight"];

                            // A stored zero falls back to 1920 by 1080 with one column and one
                            // row. For example, a wall saved with width 0 and 3 columns becomes
                            // 1920 wide with 3 columns. Bezel sizes are taken as stored.
                            var controlWall = new GroupLabel(wDisplayCtrl.MaxScreenwidth, wDisplayCtrl.MaxScreenHeight,
                                                             wDisplayCtrl.Panel.Width, groupLocaleText, 4)
                            {
                                ScreensCount = 0,
                                GroupName = WallIndex.ToString(),
                                WallDisplayWidth = (WidthValue == 0) ? 1920 : WidthValue,
                                WallDisplayHeight = (HeighValue == 0) ? 1080 : HeighValue,
                                WallDisplayCol = (ColVal == 0) ? 1 : ColVal,
                                WallDisplayRow = (RowVal == 0) ? 1 : RowVal,
                                BezelHeight = bezelheight,
                                BezelWidth = bezelwidth,
                            };

                            // The first flag is true only for wall 0.
                            wDisplayCtrl.AddGroup(controlWall, WallIndex == 0, false, false);
                        }
                    }

                    // Map from a device id string to a pair of screen rectangle and Windows ID. It
                    // is taken once here and used for every screen in the loop below.
                    var positionsDictionary = Win32ApiHelper.GetPositionsAndWindowsIdsByScreenNumber();
                    // Counts screens per mirror group in the order they are met. The count gives
                    // each tile its sequence number, and later sets the ScreensCount of any group
                    // label created after the loop.
                    var mDisplayCounter = new Dictionary<int, int>();

                    foreach (var screen in Base.ScreensList)
                    {
                        var screenName = screen.Value;
                        var windowNumber = screen.Key.ToString();

                        // A screen absent from DeviceMap under both names goes to iDisplay,
                        // labelled with its Base.ScreensList key, and gets no IdMappingValue.
                        if ((!regDevices.Contains(screenName) && !regDevices.Contains(screenName + trailingZeros)))
                        {
                            CutsomCtrl ScreenLabel;
                            ScreenLabel = new CutsomCtrl(windowNumber, screen.Key.ToString(), screenName, FunctionType.iDisplay, rotateLocaleText);
                            iDisplayCtrl.AddScreen(ScreenLabel, true);
                        }
                        else
                        {
                            // Prefers the plain name and falls back to the suffixed one. One of
                            // them is present, because the branch above caught the case where both
                            // are missing.
                            var index = regDevices.IndexOf(screenName);

                            if (index == -1)
                            {
                                index = regDevices.IndexOf(screenName + trailingZeros);
                            }

                            // The Windows Accosiate an Id to display using key value Ex.key name "\\.\DISPLAY4" and value = 12345
                            // The Id, which is the value, is represented in a hex array buy invert direction.
                            var currdeviceId = Convert.ToInt64(manageRegistry.DeviceMap.GetValue(regDevices[index])).ToString();
                            // When the device id is known, the tile shows the Windows ID instead
                            // of the list key. Otherwise the key stays as the label and only a log
                            // line records the miss.
                            if (positionsDictionary.ContainsKey(currdeviceId))
                            {
                                windowNumber = positionsDictionary[currdeviceId].Item2.ToString();
                                Logger.WriteLog($"Windows ID {windowNumber} is set for {currdeviceId}.");
                            }
                            else
                            {
                                Logger.WriteLog($"Windows ID not found for {currdeviceId}!");
                            }

                            // The value is cut to 32 bits before hex formatting, so a value with
                            // the top bit set formats as eight digits. For example, 0x80002051
                            // gives "80002051", and a value of 0x40000123 gives "40000123".
                            var hexStr = ((Int32)Convert.ToInt64(manageRegistry.DeviceMap.GetValue(regDevices[index]))).ToString("X");

                            // Values below 0x10 give a single digit, too short for the prefix
                            // checks below. Such screens go to iDisplay and keep their device id
                            // as IdMappingValue.
                            if (hexStr.Length < 2)
                            {
                                var label = new CutsomCtrl(windowNumber, screen.Key.ToString(), screenName, FunctionType.iDisplay, rotateLocaleText);
                                label.IdMappingValue = currdeviceId;
                                iDisplayCtrl.AddScreen(label, true);
                                continue;
                            }

                            // MDisplay Group labels
                            if (hexStr[0] == '4')
                            {
                                // GetGroupNumber returns a string. Only a numeric result renames
                                // the tile; otherwise it keeps windowNumber, but still joins the
                                // group under the raw string.
                                var groupIdRaw = mDisplay.GetGroupNumber(hexStr);
                                int groupIdForScreenNamesConvert = 0;
                                if (int.TryParse(groupIdRaw, out groupIdForScreenNamesConvert))
                                {
                                    if (!mDisplayCounter.ContainsKey(groupIdForScreenNamesConvert))
                                    {
                                        mDisplayCounter[groupIdForScreenNamesConvert] = 1;
                                    }
                                    else
                                    {
                                        mDisplayCounter[groupIdForScreenNamesConvert]++;
                                    }

                                    // Group number picks the letter and the running count picks
                                    // the digit. Group 2's first two screens become "M-C1" and
                                    // "M-C2". Because of % 26, group 27 wraps to letter B.
                                    windowNumber = $"M-{(char)('A' + (groupIdForScreenNamesConvert % 26))}{mDisplayCounter[groupIdForScreenNamesConvert]}";
                                }

                                var mScreen = new CutsomCtrl(windowNumber, screen.Key.ToString(), screenName, FunctionType.mDisplay, rotateLocaleText);
                                mScreen.GroupId = groupIdRaw;
                                mDisplayCtrl.AddScreen(mScreen, true);
                            }

                            // WDisplay Group labels
                            if (hexStr[0] == '8')
                            {
                                // For "80002051", the last digit gives wall group 1, the two
                                // digits before it give screen index 0x05 = 5, and digit 4 is '2',
                                // so the tile is rotated.
                                int groupIndex = Convert.ToInt32(hexStr.Substring(hexStr.Length - 1), 16);
                                int screenIndex = Convert.ToInt32(hexStr.Substring(hexStr.Length - 3, 2), 16);
                                bool isRotated = hexStr[4] == '2';

                                // A screen whose wall group was not created from the registry is
                                // logged and skipped, so it appears in no panel.
                                var wGroup = wDisplayCtrl.Groups.FirstOrDefault(g => g.GroupName == groupIndex.ToString());

                                if (wGroup == null)
                                {
                                    Logger.WriteLog($"wDisplay group ({groupIndex}) not found for screen index {screenIndex}!");
                                    continue;
                                }

                                // Row-major cell from the index. With 3 columns, index 5 gives x =
                                // 5 % 3 = 2 and y = ceil(6 / 3) - 1 = 1. That matches integer
                                // division 5 / 3.
                                int x = screenIndex % wGroup.WallDisplayCol;
                                int y = (int)Math.Ceiling((double)(screenIndex + 1) / wGroup.WallDisplayCol) - 1;

                                // 'wID' label Number on the control
                                windowNumber = $"W-{(char)('A' + (groupIndex % 26))}{(screenIndex + 1)}";
                                var wScreen = new CutsomCtrl(windowNumber, screenIndex.ToString(), screenName, FunctionType.wDisplay, rotateLocaleText);
                                wScreen.IsRotated = isRotated;
                                wScreen.GroupId = groupIndex.ToString();
                                // Offsets are cell times 60 pixels, which matches the 60 by 60
                                // CurrentSize and MaxScreen sizes set in the designer. Cell (2, 1)
                                // lands at (120, 60).
                                wDisplayCtrl.AddWScreen(
                                    wScreen,
                                    true,
                                    x * 60,
                                    y * 60,
                                    false,
                                    false,
                                    true);
                            }
                        }
                    }

                    // Group labels are made only when mirror mode is on. They are added in
                    // ascending group number, and a number already present in mDisplayCtrl.Groups
                    // is skipped.
                    if (manageRegistry.isMDisplayOn)
                    {
                        // The screen count comes from the registry, not from the tiles counted
                        // above.
                        mDisplayCtrl.ScreenCount = manageRegistry.GetRegScreenCount();
                        foreach (KeyValuePair<int, int> group in mDisplayCounter.OrderBy(m => m.Key))
                        {
                            if (!mDisplayCtrl.Groups.Any(g => g.GroupName == group.Key.ToString()))
                            {
                                GroupLabel mGroup = new GroupLabel("Group");
                                mDisplayCtrl.AddLabel(mGroup, false, false);
                                mGroup.ScreensCount = group.Value;
                                mGroup.GroupName = group.Key.ToString();
                            }
                        }
                    }

                    // Identify needs at least one iDisplay tile, because the click handler only
                    // walks iDisplayCtrl.Screens.
                    BtnIdentifyscreens.Enabled = (iDisplayCtrl.Screens != null && iDisplayCtrl.Screens.Any());
                    // Runs after every wall tile is added, so visibility reflects the final set of
                    // tiles.
                    wDisplayCtrl.SetCurrentGroupScreensVisibility();
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading ends the process after one message box, rather than
                // leaving a half-built window.
                Logger.WriteLog($"Form1 Constructor Error", ex);
                System.Windows.Forms.MessageBox.Show("Displays configuration error.");
                Environment.Exit(1);
            }

            // Clears the flag once more after loading, so Apply and Ok start disabled.
            WasChanged = false;

            if (lc != null)
            {
                setLocale();
            }
        }

        /// <summary>
        /// Each label or button keeps its designer text unless the locale supplies a non-empty
        /// replacement. The two group panels then apply their own texts.
        /// </summary>
        private void setLocale()
        {
            if(LocaleModel == null)
            {
                return;
            }

            // Drug and Drop
            if (!string.IsNullOrEmpty(LocaleModel.DragAndDrop))
            {
                lblDragAndDrop.Text = LocaleModel.DragAndDrop;
            }

            //Modes
            if (!string.IsNullOrEmpty(LocaleModel.ExMode))
            {
                lblExMode.Text = LocaleModel.ExMode;
            }
            if (!string.IsNullOrEmpty(LocaleModel.MirrorMode))
            {
                lblMirrorMode.Text = LocaleModel.MirrorMode;
            }
            if (!string.IsNullOrEmpty(LocaleModel.WallMode))
            {
                lblWallMode.Text = LocaleModel.WallMode;
            }
            if (!string.IsNullOrEmpty(LocaleModel.ExModeDesc))
            {
                lblExModeDesc.Text = LocaleModel.ExModeDesc;
            }
            if (!string.IsNullOrEmpty(LocaleModel.MirrorModeDesc))
            {
                lblMirrorModeDesc.Text = LocaleModel.MirrorModeDesc;
            }
            if (!string.IsNullOrEmpty(LocaleModel.WallModeDesc))
            {
                lblWallModeDesc.Text = LocaleModel.WallModeDesc;
            }

            // Buttons
            if (!string.IsNullOrEmpty(LocaleModel.Ok))
            {
                BtnOk.Text = LocaleModel.Ok;
            }
            if (!string.IsNullOrEmpty(LocaleModel.Cancel))
            {
                BtnCancel.Text = LocaleModel.Cancel;
            }
            if (!string.IsNullOrEmpty(LocaleModel.Apply))
            {
                BtnApply.Text = LocaleModel.Apply;
            }
            if (!string.IsNullOrEmpty(LocaleModel.DeleteGroup))
            {
                // Both panels share one translated text for their delete buttons.
                mDisplayCtrl.btnDelete.Text = LocaleModel.DeleteGroup;
                wDisplayCtrl.btnDelete.Text = LocaleModel.DeleteGroup;
            }

            // Labels
            if (!string.IsNullOrEmpty(LocaleModel.DeviceLimit))
            {
                lblDeviceLimit.Text = LocaleModel.DeviceLimit;
            }

            // Identify All Screens
            if (!string.IsNullOrEmpty(LocaleModel.Identify))
            {
                BtnIdentifyscreens.Text = LocaleModel.Identify;
            }

            // Form Title
            if (!string.IsNullOrEmpty(LocaleModel.Title))
            {
                // Replaces the window caption set in InitializeComponent.
                this.Text = LocaleModel.Title;
            }

            wDisplayCtrl.SetLocale(LocaleModel);
            mDisplayCtrl.SetLocale(LocaleModel);
        }
        /// <summary>
        /// True when the installed version is at least the given one in either the 32-bit or the
        /// 64-bit registry view. The 32-bit view is checked first.
        /// </summary>
        private bool DriverIsInstalled(string versionString)
        {
            Version expectedVersion = new Version(versionString);

            bool result = DriverIsInstalled(expectedVersion, RegistryView.Registry32) 
                || DriverIsInstalled(expectedVersion, RegistryView.Registry64);

            return result;
        }

        /// <summary>
        /// Walks the uninstall subkeys of the chosen view. The first entry whose DisplayName equals
        /// the hard-coded name decides the result by comparing Version objects. A missing key,
        /// unreadable value or unparsable version is swallowed and reads as not installed.
        /// </summary>
        private bool DriverIsInstalled(Version version, RegistryView view)
        {
            try
            {
                using (var uninstallKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view)
                .OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                {
                    foreach (var subKeyName in uninstallKey.GetSubKeyNames())
                    {
                        using (var key = uninstallKey.OpenSubKey(subKeyName))
                        {
                            if (key.GetValue("DisplayName") != null && key.GetValue("DisplayName").Equals("ELDELIN iDisplay"))
                            {
                                Version versionInstalled = new Version(key.GetValue("DisplayVersion").ToString());
                                // Version compares part by part, so "2.10" counts as newer than
                                // "2.9", unlike a plain string comparison.
                                return versionInstalled >= version;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Sets the fixed look of the window and the three panels, then creates ManageRegistry,
        /// hooks up drag and drop, and loads the screen list. The constructor depends on all of
        /// this before it reads any layout.
        /// </summary>
        private void Init()
        {
            ShowIcon = false;

            // Hide the MinimizeBox and MaximizeBox
            MinimizeBox = false;
            MaximizeBox = false;
            this.BackColor = Color.White;

            mDisplayCtrl.panel1.Height = 20;
            wDisplayCtrl.panel1.Height = 20;

            mDisplayCtrl.Panel.Height = 200;

            iDisplayCtrl.Panel.BackColor = Color.White;
            mDisplayCtrl.Panel.BackColor = Color.White;
            wDisplayCtrl.Panel.BackColor = Color.White;
            // Moves the iDisplay list up by 30 pixels from its designer position.
            iDisplayCtrl.Panel.Location = new Point(iDisplayCtrl.Panel.Location.X, iDisplayCtrl.Panel.Location.Y - 30);
            iDisplayCtrl.Panel.BorderStyle = BorderStyle.FixedSingle;
            mDisplayCtrl.Panel.BorderStyle = BorderStyle.FixedSingle;
            iDisplayCtrl.Panel.Height = 490;
            iDisplayCtrl.panel1.Height = -1;
            iDisplayCtrl.Panel.Width = iDisplayCtrl.Width;
            mDisplayCtrl.Panel.Width = mDisplayCtrl.Width;
            wDisplayCtrl.Panel.Width = wDisplayCtrl.Width - 5;

            mDisplayCtrl.panel1.BackColor = Color.White;
            wDisplayCtrl.panel1.BackColor = Color.White;
            iDisplayCtrl.BackColor = Color.White;
            mDisplayCtrl.BackColor = Color.White;
            wDisplayCtrl.BackColor = Color.White;

            // Keeps each delete button 15 pixels in from the right edge of its panel, measured
            // after the panel widths are set above.
            wDisplayCtrl.btnDelete.Left = wDisplayCtrl.Panel.Width - (wDisplayCtrl.btnDelete.Width + 15);
            mDisplayCtrl.btnDelete.Left = mDisplayCtrl.Panel.Width - (mDisplayCtrl.btnDelete.Width + 15);
            mDisplayCtrl.panel1.Width = mDisplayCtrl.Panel.Width;
            // Created here, so the constructor and every handler share this one instance until a
            // reset replaces it.
            manageRegistry = new ManageRegistry();


            iDisplayCtrl.Panel.FlowDirection = FlowDirection.LeftToRight;
            mDisplayCtrl.Panel.FlowDirection = FlowDirection.LeftToRight;

            // Subscribe Event
            iDisplayCtrl.Panel.DragEnter += IDisplayTbl_DragEnter;
            mDisplayCtrl.Panel.DragEnter += MDisplayTbl_DragEnter;
            wDisplayCtrl.Panel.DragEnter += WDisplaytbl_DragEnter;

            iDisplayCtrl.Panel.DragDrop += IDisplayTbl_DragDrop;
            mDisplayCtrl.Panel.DragDrop += MDisplayTbl_DragDrop;
            wDisplayCtrl.Panel.DragDrop += WDisplaytbl_DragDrop;
            // Fills Base.ScreensList, which the constructor walks to place each screen.
            Base.PopulateScreens();
            // Clears the change flag after setup, so the buttons start disabled.
            WasChanged = false;
        }

        #region Event handlers: DragDrop and DragEnter handlers

        /// <summary>
        /// WDisplaytbl_DragDrop
        /// </summary>
        private void WDisplaytbl_DragDrop(object sender, DragEventArgs e)
        {
            // All three drop handlers do the same thing. The highlight is cleared before the move,
            // so it goes away even if the move throws.
            ResetallPanelcolors();
            DragDropManager(sender, e);
        }

        /// <summary>
        /// MDisplayTbl_DragDrop
        /// </summary>
        private void MDisplayTbl_DragDrop(object sender, DragEventArgs e)
        {
            ResetallPanelcolors();
            DragDropManager(sender, e);
        }

        /// <summary>
        /// IDisplayTbl_DragDrop
        /// </summary>
        private void IDisplayTbl_DragDrop(object sender, DragEventArgs e)
        {
            ResetallPanelcolors();
            DragDropManager(sender, e);
        }

        /// <summary>
        /// ResetallPanelcolors
        /// </summary>
        private void ResetallPanelcolors()
        {
            // Undoes what the DragEnter handlers tinted, including the wall drop-zone highlight.
            iDisplayCtrl.Panel.BackColor = Color.White;
            mDisplayCtrl.Panel.BackColor = Color.White;
            wDisplayCtrl.Panel.BackColor = Color.White;
            wDisplayCtrl.HighLightPossibleDropZnes(false);
        }

        /// <summary>
        /// DragDropManager
        /// </summary>
        private void DragDropManager(object sender, DragEventArgs e)
        {
            try
            {
                // The dragged tile comes from the drag data. Its current Parent is the source
                // container, and sender is the container it was dropped on.
                var data = (CutsomCtrl)e.Data.GetData(typeof(CutsomCtrl));

                #region Destination - FlowLayoutPanel

                // Dispatch depends on container types. A FlowLayoutPanel target with a plain Panel
                // source goes to DDMFLMP, and a Panel target goes to SPDP or SPDFLP depending on
                // the source. Any other pairing falls through to the
                // FlowLayoutPanel-to-FlowLayoutPanel code below.
                if (sender.GetType() == typeof(FlowLayoutPanel))
                {
                    if (data.Parent.GetType() != typeof(FlowLayoutPanel))
                    {
                        if (data.Parent.GetType() == typeof(Panel))
                        {
                            var source = (FlowLayoutPanel)sender;
                            var destination = (Panel)data.Parent;
                            // The local names are reversed here: the drop target is passed as
                            // DDMFLMP's _destination and the tile's parent as its _source.
                            DDMFLMP(source, destination, data, new Point(e.X, e.Y));
                            return;
                        }
                    }
                }

                #endregion Destination - FlowLayoutPanel

                #region Destination - Panel

                if (sender.GetType() == typeof(Panel))
                {
                    if (data.Parent.GetType() == typeof(Panel))
                    {
                        var destination = (Panel)sender;
                        var source = (Panel)data.Parent;
                        SPDP(destination, source, data, new Point(e.X, e.Y));
                        WasChanged = true;
                        return;
                    }

                    if (data.Parent.GetType() == typeof(FlowLayoutPanel))
                    {
                        var destination = (Panel)sender;
                        var source = (FlowLayoutPanel)data.Parent;
                        SPDFLP(destination, source, data, new Point(e.X, e.Y));
                        WasChanged = true;
                        return;
                    }
                }

                #endregion Destination - Panel

                #region FlowLayoutPanel on FlowLayoutPanel

                // From here both containers are cast to FlowLayoutPanel. A cast that fails throws,
                // and the catch below shows the exception text.
                var destinationFLP = (FlowLayoutPanel)sender;
                var sourceFLP = (FlowLayoutPanel)data.Parent;


                // Dropping onto the same container only reorders the tile. A move to another
                // container updates both panels' screen lists and resets the tile's GroupId to
                // "0".
                if (sourceFLP != destinationFLP)
                {
                    WasChanged = true;
                    data.GroupId = "0";
                    #region Source - IdDisplayTable

                    // The source panel's owner control, found through Parent, tells which panel
                    // list loses the tile. Removal comes before the add so the screen is never
                    // listed twice.
                    if (sourceFLP.Parent.GetType() == typeof(IDisplayCtrl))
                    {
                        iDisplayCtrl.RemoveScreen(data);

                        #region Destination - MDisplayCounter

                        // Mirror mode is switched on as soon as its panel holds a tile, which in
                        // turn sets manageRegistry.isMDisplayOn.
                        if (destinationFLP.Parent.GetType() == typeof(MDisplayCtrl))
                        {
                            mDisplayCtrl.AddScreen(data, false);
                            if (mDisplayCtrl.Screens.Count > 0)
                            {
                                cbMDisplay.Checked = true;
                            }
                        }

                        #endregion Destination - MDisplayCounter

                        #region Destination - WallDisplayCounter

                        if (destinationFLP.Parent.GetType() == typeof(WDisplayCtrl))
                        {
                            wDisplayCtrl.AddScreen(data, false);
                            if (wDisplayCtrl.Screens.Count > 0)
                            {
                                cbWDisplay.Checked = true;
                            }
                        }

                        #endregion Destination - WallDisplayCounter
                    }

                    #endregion Source - IdDisplayTable

                    #region Source - MDisplayCounter

                    if (sourceFLP.Parent.GetType() == typeof(MDisplayCtrl))
                    {
                        mDisplayCtrl.RemoveScreen(data);

                        #region VisibilityManager mDisplayCounter

                        // Emptying the mirror panel switches mirror mode off. The wall branch
                        // below does the same for wall mode.
                        if (mDisplayCtrl.Screens.Count == 0)
                        {
                            cbMDisplay.Checked = false;
                        }

                        #endregion VisibilityManager mDisplayCounter

                        #region Destination - IdDisplayTable

                        if (destinationFLP.Parent.GetType() == typeof(IDisplayCtrl))
                        {
                            iDisplayCtrl.AddScreen(data, false);
                        }

                        #endregion Destination - IdDisplayTable

                        #region Destination - WallDisplayCounter

                        if (destinationFLP.Parent.GetType() == typeof(WDisplayCtrl))
                        {
                            wDisplayCtrl.AddScreen(data, false);

                            if (wDisplayCtrl.Screens.Count > 0)
                            {
                                cbWDisplay.Checked = true;
                            }
                        }

                        #endregion Destination - WallDisplayCounter
                    }

                    #endregion Source - MDisplayCounter

                    #region Source - WallDisplayCounter

                    if (sourceFLP.Parent.GetType() == typeof(WDisplayCtrl))
                    {
                        wDisplayCtrl.RemoveScreen(data);

                        #region VisibilityManager mDisplayCounter

                        if (wDisplayCtrl.Screens.Count == 0)
                        {
                            cbWDisplay.Checked = false;
                        }

                        #endregion VisibilityManager mDisplayCounter

                        #region Destination - IDisplayTable

                        if (destinationFLP.Parent.GetType() == typeof(IDisplayCtrl))
                        {
                            iDisplayCtrl.AddScreen(data, false);
                        }

                        #endregion Destination - IDisplayTable

                        #region Destination - MDisplayCounter

                        if (destinationFLP.Parent.GetType() == typeof(MDisplayCtrl))
                        {
                            mDisplayCtrl.AddScreen(data, false);
                        }

                        #endregion Destination - MDisplayCounter
                    }

                    #endregion Source - WallDisplayCounter

                    // Adding the tile to the target's Controls reparents it, which also takes it
                    // off the source container.
                    destinationFLP.Controls.Add(data);
                    var point = destinationFLP.PointToClient(new Point(e.X, e.Y));
                    var itemAtPoint = destinationFLP.GetChildAtPoint(point);
                    var itemIndex = destinationFLP.Controls.GetChildIndex(itemAtPoint, false);
                    // A drop on empty space finds no child, so GetChildIndex returns -1.
                    // That -1 stands for the end, since Mono's SetChildIndex does not take -1.
                    destinationFLP.Controls.SetChildIndex(data, itemIndex == -1 ? destinationFLP.Controls.Count - 1 : itemIndex);
                    destinationFLP.Invalidate();
                    // Both containers are redrawn, because one gained a tile and the other lost
                    // one.
                    sourceFLP.Invalidate();
                }
                else
                {
                    // Reorder within one container: the tile moves to the index of the child under
                    // the cursor, or to the end when the cursor is over empty space.
                    var point = destinationFLP.PointToClient(new Point(e.X, e.Y));
                    var itemAtPoint = destinationFLP.GetChildAtPoint(point);
                    var itemIndex = destinationFLP.Controls.GetChildIndex(itemAtPoint, false);
                    destinationFLP.Controls.SetChildIndex(data, itemIndex == -1 ? destinationFLP.Controls.Count - 1 : itemIndex);
                    destinationFLP.Invalidate();
                }

                #endregion FlowLayoutPanel on FlowLayoutPanel
            }
            catch (Exception ex)
            {
                // The full exception text is shown instead of being rethrown, so a failed drop
                // leaves the window open.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// SPDFLP
        /// </summary>
        private void SPDFLP(Panel _destination3, FlowLayoutPanel _source3, CutsomCtrl data, Point ep)
        {
            // Drop onto a plain Panel from a FlowLayoutPanel. Unlike the other movers, wall
            // targets go through AddWScreen with the drop point, and that call can refuse the
            // tile.
            if (_source3 != _destination3)
            {
                WasChanged = true;
                // Kept so a refused wall drop can put a mirror tile back into its original group.
                var sourceGroupId = data.GroupId;
                data.GroupId = "0";
                #region Source - IdDisplayTable

                if (_source3.Parent.GetType() == typeof(IDisplayCtrl))
                {
                    if (_destination3.Parent.GetType() == typeof(MDisplayCtrl))
                    {
                        iDisplayCtrl.RemoveScreen(data);

                        mDisplayCtrl.AddScreen(data, false);

                        if (mDisplayCtrl.Screens.Count > 0)
                        {
                            cbMDisplay.Checked = true;
                        }
                    }

                    if (_destination3.Parent.GetType() == typeof(WDisplayCtrl))
                    {
                        // The tile is offered to the wall before it leaves iDisplay. A refusal
                        // then leaves it in the iDisplay list, and the method returns before any
                        // reparenting.
                        bool placed = wDisplayCtrl.AddWScreen(data, false, ep.X, ep.Y, true, true, false);
                        if (placed)
                        {
                            iDisplayCtrl.RemoveScreen(data);
                        }
                        else
                        {
                            // After a refusal nothing has moved, so the change flag goes back to
                            // false and the GroupId set to "0" above is cleared to null.
                            WasChanged = false;
                            data.GroupId = null;
                            return;
                        }

                        if (wDisplayCtrl.Screens.Count > 0)
                        {
                            cbWDisplay.Checked = true;
                        }
                    }
                }

                #endregion Source - IdDisplayTable

                #region Source - MDisplayCounter

                if (_source3.Parent.GetType() == typeof(MDisplayCtrl))
                {
                    // The mirror tile is removed first. For a wall target, a refused AddWScreen
                    // below has to add it back.
                    mDisplayCtrl.RemoveScreen(data);

                    if (mDisplayCtrl.Screens.Count == 0)
                    {
                        cbMDisplay.Checked = false;
                    }

                    if (_destination3.Parent.GetType() == typeof(IDisplayCtrl))
                    {
                        iDisplayCtrl.AddScreen(data, false);
                    }

                    if (_destination3.Parent.GetType() == typeof(WDisplayCtrl))
                    {
                        // From mirror mode the screen goes to the wall's origin cell. A refused
                        // drop puts it back into its mirror group.
                        if (!wDisplayCtrl.AddWScreen(data, false, 0, 0, true, true, false))
                        {
                            // Restores the original group and re-adds the tile to the mirror
                            // panel, then turns mirror mode back on in case the removal above had
                            // turned it off.
                            data.GroupId = sourceGroupId;
                            mDisplayCtrl.AddScreen(data, true);
                            cbMDisplay.Checked = true;
                            return;
                        }

                        if (wDisplayCtrl.Screens.Count > 0)
                        {
                            cbWDisplay.Checked = true;
                        }
                    }
                }

                #endregion Source - MDisplayCounter

                #region Source - WallDisplayCounter

                if (_source3.Parent.GetType() == typeof(WDisplayCtrl))
                {
                    wDisplayCtrl.RemoveScreen(data);

                    #region VisibilityManager mDisplayCounter

                    if (wDisplayCtrl.Screens.Count == 0)
                    {
                        cbWDisplay.Checked = false;
                    }

                    #endregion VisibilityManager mDisplayCounter

                    #region Destination - IdDisplayTable

                    if (_destination3.Parent.GetType() == typeof(IDisplayCtrl))
                    {
                        iDisplayCtrl.AddScreen(data, false);
                    }

                    #endregion Destination - IdDisplayTable

                    #region Destination - MDisplayCounter

                    if (_destination3.Parent.GetType() == typeof(MDisplayCtrl))
                    {
                        mDisplayCtrl.AddScreen(data, false);
                    }

                    #endregion Destination - MDisplayCounter
                }

                #endregion Source - WallDisplayCounter

                // Same reparent-and-place steps as in DragDropManager, with the original drop
                // point ep used for the index.
                _destination3.Controls.Add(data);
                var point = _destination3.PointToClient(new Point(ep.X, ep.Y));
                var itemAtPoint = _destination3.GetChildAtPoint(point);
                var itemIndex = _destination3.Controls.GetChildIndex(itemAtPoint, false);
                _destination3.Controls.SetChildIndex(data, itemIndex == -1 ? _destination3.Controls.Count - 1 : itemIndex);
                _destination3.Invalidate();
                _source3.Invalidate();
            }
            else
            {
                var point = _destination3.PointToClient(new Point(ep.X, ep.Y));
                var itemAtPoint = _destination3.GetChildAtPoint(point);
                var itemIndex = _destination3.Controls.GetChildIndex(itemAtPoint, false);
                _destination3.Controls.SetChildIndex(data, itemIndex == -1 ? _destination3.Controls.Count - 1 : itemIndex);
                _destination3.Invalidate();
            }
        }

        /// <summary>
        /// SPDP
        /// </summary>
        private void SPDP(Panel _destination2, Panel _source2, CutsomCtrl data, Point ep)
        {
            // Panel to Panel move. The tables match DragDropManager: the source loses the tile and
            // the target gains it, GroupId becomes "0", and the mode checkboxes follow whether
            // each group panel is empty.
            if (_source2 != _destination2)
            {
                WasChanged = true;
                data.GroupId = "0";
                #region Source - IdDisplayTable

                if (_source2.Parent.GetType() == typeof(IDisplayCtrl))
                {
                    iDisplayCtrl.RemoveScreen(data);

                    if (_destination2.Parent.GetType() == typeof(MDisplayCtrl))
                    {
                        mDisplayCtrl.AddScreen(data, false);
                        if (mDisplayCtrl.Screens.Count > 0)
                        {
                            cbMDisplay.Checked = true;
                        }
                    }

                    if (_destination2.Parent.GetType() == typeof(WDisplayCtrl))
                    {
                        // In this path wall targets use AddScreen, not AddWScreen, so no grid
                        // position or refusal is involved.
                        wDisplayCtrl.AddScreen(data, false);
                        if (wDisplayCtrl.Screens.Count > 0)
                        {
                            cbWDisplay.Checked = true;
                        }
                    }
                }

                #endregion Source - IdDisplayTable

                #region Source - MDisplayCounter

                if (_source2.Parent.GetType() == typeof(MDisplayCtrl))
                {
                    mDisplayCtrl.RemoveScreen(data);

                    if (mDisplayCtrl.Screens.Count == 0)
                    {
                        cbMDisplay.Checked = false;
                    }

                    if (_destination2.Parent.GetType() == typeof(IDisplayCtrl))
                    {
                        iDisplayCtrl.AddScreen(data, false);
                    }

                    if (_destination2.Parent.GetType() == typeof(WDisplayCtrl))
                    {
                        wDisplayCtrl.AddScreen(data, false);

                        if (wDisplayCtrl.Screens.Count > 0)
                        {
                            cbWDisplay.Checked = true;
                        }
                    }
                }

                #endregion Source - MDisplayCounter

                #region Source - WallDisplayCounter

                if (_source2.Parent.GetType() == typeof(WDisplayCtrl))
                {
                    wDisplayCtrl.RemoveScreen(data);

                    #region VisibilityManager mDisplayCounter

                    if (wDisplayCtrl.Screens.Count == 0)
                    {
                        cbWDisplay.Checked = false;
                    }

                    #endregion VisibilityManager mDisplayCounter

                    #region Destination - IdDisplayTable

                    if (_destination2.Parent.GetType() == typeof(IDisplayCtrl))
                    {
                        iDisplayCtrl.AddScreen(data, false);
                    }

                    #endregion Destination - IdDisplayTable

                    #region Destination - MDisplayCounter

                    if (_destination2.Parent.GetType() == typeof(MDisplayCtrl))
                    {
                        mDisplayCtrl.AddScreen(data, false);
                    }

                    #endregion Destination - MDisplayCounter
                }

                #endregion Source - WallDisplayCounter

                // The tile goes to the index of the child under the drop point, or to the end over
                // empty space.
                _destination2.Controls.Add(data);
                var point = _destination2.PointToClient(new Point(ep.X, ep.Y));
                var itemAtPoint = _destination2.GetChildAtPoint(point);
                var itemIndex = _destination2.Controls.GetChildIndex(itemAtPoint, false);
                _destination2.Controls.SetChildIndex(data, itemIndex == -1 ? _destination2.Controls.Count - 1 : itemIndex);
                _destination2.Invalidate();
                _source2.Invalidate();
            }
            else
            {
                // Same container: only the z-order index changes, and no screen list is touched.
                var point = _destination2.PointToClient(new Point(ep.X, ep.Y));
                var itemAtPoint = _destination2.GetChildAtPoint(point);
                var itemIndex = _destination2.Controls.GetChildIndex(itemAtPoint, false);
                _destination2.Controls.SetChildIndex(data, itemIndex == -1 ? _destination2.Controls.Count - 1 : itemIndex);
                _destination2.Invalidate();
            }
        }

        /// <summary>
        /// DDMFLMP
        /// </summary>
        private void DDMFLMP(FlowLayoutPanel _destination, Panel _source, CutsomCtrl data, Point ep)
        {
            // Panel source and FlowLayoutPanel target, as sent by DragDropManager. The move table
            // matches SPDP, except that a wall-to-mirror move here also switches mirror mode on.
            if (_source != _destination)
            {
                WasChanged = true;
                data.GroupId = "0";
                #region Source - WallDisplayCounter

                if (_source.Parent.GetType() == typeof(IDisplayCtrl))
                {
                    iDisplayCtrl.RemoveScreen(data);
                    if (_destination.Parent.GetType() == typeof(MDisplayCtrl))
                    {
                        mDisplayCtrl.AddScreen(data, false);
                        if (mDisplayCtrl.Screens.Count > 0)
                        {
                            cbMDisplay.Checked = true;
                        }
                    }

                    if (_destination.Parent.GetType() == typeof(WDisplayCtrl))
                    {
                        wDisplayCtrl.AddScreen(data, false);
                        if (wDisplayCtrl.Screens.Count > 0)
                        {
                            cbWDisplay.Checked = true;
                        }
                    }
                }

                #endregion Source - WallDisplayCounter

                #region Source - MDisplayCounter

                if (_source.Parent.GetType() == typeof(MDisplayCtrl))
                {
                    mDisplayCtrl.RemoveScreen(data);

                    if (mDisplayCtrl.Screens.Count == 0)
                    {
                        cbMDisplay.Checked = false;
                    }

                    if (_destination.Parent.GetType() == typeof(IDisplayCtrl))
                    {
                        iDisplayCtrl.AddScreen(data, false);
                    }

                    if (_destination.Parent.GetType() == typeof(WDisplayCtrl))
                    {
                        wDisplayCtrl.AddScreen(data, false);

                        if (wDisplayCtrl.Screens.Count > 0)
                        {
                            cbWDisplay.Checked = true;
                        }
                    }
                }

                #endregion Source - MDisplayCounter

                #region Source - WallDisplayCounter

                if (_source.Parent.GetType() == typeof(WDisplayCtrl))
                {
                    wDisplayCtrl.RemoveScreen(data);

                    #region VisibilityManager mDisplayCounter

                    if (wDisplayCtrl.Screens.Count == 0)
                    {
                        cbWDisplay.Checked = false;
                    }

                    #endregion VisibilityManager mDisplayCounter

                    #region Destination - IdDisplayTable

                    if (_destination.Parent.GetType() == typeof(IDisplayCtrl))
                    {
                        iDisplayCtrl.AddScreen(data, false);
                    }

                    #endregion Destination - IdDisplayTable

                    #region Destination - MDisplayCounter

                    if (_destination.Parent.GetType() == typeof(MDisplayCtrl))
                    {
                        // Only this mover turns mirror mode on when a tile arrives from the wall
                        // panel.
                        mDisplayCtrl.AddScreen(data, false);

                        if (mDisplayCtrl.Screens.Count > 0)
                        {
                            cbMDisplay.Checked = true;
                        }
                    }

                    #endregion Destination - MDisplayCounter
                }

                #endregion Source - WallDisplayCounter

                // Reparents and places the tile at the drop point, as in the other movers.
                _destination.Controls.Add(data);
                var point = _destination.PointToClient(new Point(ep.X, ep.Y));
                var itemAtPoint = _destination.GetChildAtPoint(point);
                var itemIndex = _destination.Controls.GetChildIndex(itemAtPoint, false);
                _destination.Controls.SetChildIndex(data, itemIndex == -1 ? _destination.Controls.Count - 1 : itemIndex);
                _destination.Invalidate();
                _source.Invalidate();
            }
            else //Reorder drag drop
            {
                // Reorder only; the panels' screen lists are unchanged.
                var point = _destination.PointToClient(new Point(ep.X, ep.Y));
                var itemAtPoint = _destination.GetChildAtPoint(point);
                var itemIndex = _destination.Controls.GetChildIndex(itemAtPoint, false);
                _destination.Controls.SetChildIndex(data, itemIndex == -1 ? _destination.Controls.Count - 1 : itemIndex);
                _destination.Invalidate();
            }
        }

        #endregion Event handlers: DragDrop and DragEnter handlers

        #region EVent handlers: Drag enter

        /// <summary>
        /// WDisplaytbl_DragEnter
        /// </summary>
        private void WDisplaytbl_DragEnter(object sender, DragEventArgs e)
        {
            // Move is the only effect offered, so the drop handlers treat every drop as a move.
            // Dragging over the wall panel tints the other two panels and highlights the wall drop
            // zones.
            e.Effect = DragDropEffects.Move;
            var newcolor = ColorTranslator.FromHtml("#eaf5ff");
            iDisplayCtrl.Panel.BackColor = newcolor;
            mDisplayCtrl.Panel.BackColor = newcolor;
            wDisplayCtrl.HighLightPossibleDropZnes(true);
        }

        /// <summary>
        /// MDisplayTbl_DragEnter
        /// </summary>
        private void MDisplayTbl_DragEnter(object sender, DragEventArgs e)
        {
            // Over the mirror panel, the iDisplay panel is tinted and the wall drop zones are
            // highlighted.
            e.Effect = DragDropEffects.Move;
            var newcolor = ColorTranslator.FromHtml("#eaf5ff");
            iDisplayCtrl.Panel.BackColor = newcolor;
            wDisplayCtrl.HighLightPossibleDropZnes(true);
        }

        /// <summary>
        /// IDisplayTbl_DragEnter
        /// </summary>
        private void IDisplayTbl_DragEnter(object sender, DragEventArgs e)
        {
            // Over the iDisplay panel, the mirror panel is tinted and the wall drop zones are
            // highlighted.
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
            var newcolor = System.Drawing.ColorTranslator.FromHtml("#eaf5ff");
            mDisplayCtrl.Panel.BackColor = newcolor;
            wDisplayCtrl.HighLightPossibleDropZnes(true);
        }

        #endregion EVent handlers: Drag enter

        /// <summary>
        /// Toggles the splash flag on every iDisplay tile. Tiles turned on but without a known
        /// Windows ID are switched back off and listed in one warning. The others get a deferred
        /// splash on their screen's rectangle.
        /// </summary>
        private void BtnIdentifyscreens_Click(object sender, EventArgs e)
        {
            // Taken once per click. A tile counts as identifiable only when its IdMappingValue is
            // a key here.
            var positionsDictionary = Win32ApiHelper.GetPositionsAndWindowsIdsByScreenNumber();
            var controlsWithoutWindowsId = new List<string>();
            var splashes = new List<Tuple<string, Action>>();
            foreach (var scr in iDisplayCtrl.Screens)
            {
                string scrNum = scr.IdMappingValue;
                // Each click flips the tile's current state, so a second click switches every
                // splash off again.
                scr.ShouldShowSplash(!scr.ShouldShowSplash());

                if (scr.ShouldShowSplash())
                {
                    if (string.IsNullOrEmpty(scrNum) || !positionsDictionary.ContainsKey(scrNum))
                    {
                        controlsWithoutWindowsId.Add(scr.ScreenName);
                        scr.ShouldShowSplash(false);
                    }
                    else
                    {
                        // The delegate is kept so closeAllIdSplash can close this splash later.
                        CutsomCtrl.ShouldShowSplashDelegate threadShouldShowSplash = scr.ShouldShowSplash;
                        // Added only when a splash is about to open; closeAllIdSplash later calls
                        // each entry with false.
                        activeIdSplashDelegates.Add(threadShouldShowSplash);
                        // Each splash is shown without a modal loop on this form's thread, so the
                        // main form stays usable: under Mono, forms on several threads at once crash
                        // in the font and drawing libraries, and a modal loop disables every other
                        // form. scrNum is declared inside the loop body, so each splash reads its
                        // own screen's entry.
                        Action splashForScreen = () =>
                        {
                            var splash = new Splash(scr.ScreenName, positionsDictionary[scrNum].Item2.ToString(), positionsDictionary[scrNum].Item1, threadShouldShowSplash);
                            splash.Show();
                        };
                        splashes.Add(new Tuple<string, Action>(scr.ScreenName, splashForScreen));
                    }
                }
            }

            if (controlsWithoutWindowsId.Any())
            {
                // The tile names go directly after the message, one per line. The locale text
                // should end with its own separator, as the English default does.
                var message = LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.YouShouldApplyChanges) ? LocaleModel.YouShouldApplyChanges : "You should apply the new changes in IDisplay panel in order to retrieve the Windows ID for screens: ";
                MessageBox.Show($"{message}{string.Join(Environment.NewLine, controlsWithoutWindowsId)}",
                    "EldeLin Tool", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }

            // Splashes open only after the warning box closes, so they do not open behind or
            // around it.
            foreach (var splash in splashes)
            {
                // Each queued action creates a Splash with the tile name, Windows ID, rectangle
                // and close delegate, then shows it.
                splash.Item2();
            }
        }

        #region Apply changes buttons handlers: Cancel, Ok and Apply

        /// <summary>
        /// BtnCancel_Click
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving. Pending changes are dropped because nothing was written to
            // the registry.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// BtnOk_Click
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Ok is Apply followed by closing, which finalizeApply does on the UI thread once its
            // wait is over.
            apply(true);
        }

        /// <summary>
        /// Calls every stored close delegate with false and empties the list. The 200 ms sleep
        /// gives the splashes time to close before apply goes on to write settings.
        /// </summary>
        private void closeAllIdSplash()
        {
            if (activeIdSplashDelegates.Any())
            {
                foreach (var closeDelegate in activeIdSplashDelegates)
                {
                    closeDelegate(false);
                }

                activeIdSplashDelegates.Clear();

                // Each splash closes on its timer's next tick, once this form's thread is free.
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// RestartService
        /// </summary>
        private void RestartService()
        {
            // Wrapper with a fixed service name and a 50 second budget shared by the stop and the
            // start.
            RestartService("ddmgr", 50000);
        }

        /// <summary>
        /// Stops the service if needed, then starts it, and throws when either state is not reached
        /// in time. The start only gets what is left of the budget. With 50000 ms and a stop taking
        /// 12000 ms, the start waits at most 38000 ms.
        /// </summary>
        public static void RestartService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            int millisec1 = Environment.TickCount;
            TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

            // A service already stopped or stopping is not told to stop again.
            if ((!service.Status.Equals(ServiceControllerStatus.Stopped)) && (!service.Status.Equals(ServiceControllerStatus.StopPending)))
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                if (!service.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    throw new Exception("Failed to stop " + serviceName);
                }
            }

            // count the rest of the timeout
            int millisec2 = Environment.TickCount;
            // TickCount gives elapsed milliseconds, so this is the budget left after the stop
            // phase.
            timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

            // A service already running or starting is not started again.
            if ((!service.Status.Equals(ServiceControllerStatus.Running)) && (!service.Status.Equals(ServiceControllerStatus.StartPending)))
            {
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                if (!service.Status.Equals(ServiceControllerStatus.Running))
                {
                    throw new Exception("Failed to start " + serviceName);
                }
            }
        }

        /// <summary>
        /// Variant with no timeout: each wait lasts until the state is reached. Failures are shown
        /// in message boxes instead of thrown, so the caller always goes on.
        /// </summary>
        public static void RestartService(string serviceName)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            try
            {
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running);
            }
            catch
            {
                MessageBox.Show("ELDELIN service was unable to reboot. For the new setup to take place, please reboot your PC manually.");
            }
        }

        #endregion Apply changes buttons handlers: Cancel, Ok and Apply
        /// <summary>
        /// Mirror mode is saved as on only when the mirror panel has tiles and its checkbox is
        /// checked. Wall mode follows its checkbox alone. The three panels are passed by ref for
        /// Save to read.
        /// </summary>
        private void UpdateRegistry()
        {
            manageRegistry.Save(mDisplayCtrl != null && mDisplayCtrl.Screens != null && mDisplayCtrl.Screens.Any() && cbMDisplay.Checked, cbWDisplay.Checked, ref wDisplayCtrl, ref mDisplayCtrl, ref iDisplayCtrl);
        }

        /// <summary>
        /// Runs on the thread started by apply. It waits, reads the new screen positions, then does
        /// all control work inside Invoke on the UI thread. Every failure still clears
        /// Base.ShowProgressForm.
        /// </summary>
        private void finalizeApply(bool closeForm)
        {
            try
            {
                // The wait comes from the IdUpdateDelay setting, in milliseconds. It is 2000 when
                // that setting is missing or not an integer.
                var finalizeWait = 2000;
                if (!int.TryParse(System.Configuration.ConfigurationManager.AppSettings["IdUpdateDelay"], out finalizeWait))
                {
                    finalizeWait = 2000;
                }
                Thread.Sleep(finalizeWait);
                // Read after the wait and off the UI thread, so the Windows IDs reflect the
                // settings just applied.
                Dictionary<string, Tuple<System.Drawing.Rectangle, int>> scrPos = Win32ApiHelper.GetPositionsAndWindowsIdsByScreenNumber();
                // Invoke blocks this thread until the UI work finishes. Controls created on the UI
                // thread must not be touched from this background thread.
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        // Labels are refreshed only for Apply. Ok closes the window, so refreshed
                        // labels would never be seen.
                        if (!closeForm)
                        {
                            if (iDisplayCtrl != null && iDisplayCtrl.Screens != null)
                            {
                                foreach (var scr in iDisplayCtrl.Screens)
                                {
                                    // IdMappingValue is refreshed from DeviceMap. The label
                                    // changes only when the screen is in Base.ScreensList and its
                                    // id has a Windows ID.
                                    var dev = manageRegistry.DeviceMap.GetValue(scr.ScreenName);
                                    if (dev != null)
                                    {
                                        var scrNum = Convert.ToInt64(dev).ToString();
                                        scr.IdMappingValue = scrNum;
                                    }

                                    if (Base.ScreensList.Any(s => s.Value == scr.ScreenName))
                                    {
                                        scr.ScreenNumber = Base.ScreensList.First(s => s.Value == scr.ScreenName).Key.ToString();

                                        if (scr.IdMappingValue != null && scrPos.ContainsKey(scr.IdMappingValue))
                                        {
                                            scr.MainTextlbl.Text = scrPos[scr.IdMappingValue].Item2.ToString();
                                            scr.UpdateFont();
                                            scr.Invalidate();
                                        }
                                    }
                                }
                            }

                            if (mDisplayCtrl != null && mDisplayCtrl.Screens != null)
                            {
                                // Renumbers mirror labels per group in list order. Three tiles in
                                // group 0 become "M-A1", "M-A2" and "M-A3". Tiles whose GroupId is
                                // not numeric keep their label.
                                var groupCounter = new Dictionary<int, int>();
                                foreach (var screen in mDisplayCtrl.Screens)
                                {
                                    int GroupNumber = 0;
                                    if (int.TryParse(screen.GroupId, out GroupNumber))
                                    {
                                        if (!groupCounter.ContainsKey(GroupNumber))
                                        {
                                            groupCounter[GroupNumber] = 1;
                                        }
                                        screen.MainTextlbl.Text = $"M-{(char)('A' + (GroupNumber % 26))}{groupCounter[GroupNumber]}";
                                        groupCounter[GroupNumber]++;
                                        screen.UpdateFont();
                                        screen.Invalidate();
                                    }
                                }
                            }

                            if (wDisplayCtrl != null && wDisplayCtrl.Screens != null)
                            {
                                foreach (var scr in wDisplayCtrl.Screens)
                                {
                                    if (int.TryParse(scr.GroupId, out int groupNumber))
                                    {
                                        // First throws when no wall group has this GroupId, and
                                        // the catch inside Invoke then logs it.
                                        wDisplayCtrl.Groups.First(g => g.GroupName == scr.GroupId);
                                        var scrNumInt = Convert.ToInt32(scr.ScreenNumber);
                                        // ScreenNumber is a zero-based cell index, so a tile at
                                        // index 5 in group 1 is labelled "W-B6".
                                        scr.MainTextlbl.Text = $"W-{(char)('A' + (groupNumber % 26))}{(scrNumInt + 1)}";
                                        scr.Invalidate();
                                    }
                                }

                                // Resizes every wall tile and fires the zoom event, so the sizes
                                // match the current zoom.
                                wDisplayCtrl.SetAllScreensSize(false, 12f, new Point(4, 17));
                                wDisplayCtrl.TriggerZoomEvent();
                            }
                        }

                        if (Owner != null)
                        {
                            // The owner window is sized to the primary screen bounds through
                            // Win32ApiHelper, and this form is moved to the middle of the owner
                            // before being centered.
                            Win32ApiHelper.SetWindowPos(Owner.Handle, 0, 0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, 68);
                            Win32ApiHelper.ShowWindowAsync(Owner.Handle, 3);
                            Location = new Point(Owner.Width / 2, Owner.Height / 2);
                        }

                        CenterToScreen();

                        // Clears the progress flag that apply set before it saved.
                        Base.ShowProgressForm = false;
                        if(closeForm)
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors inside Invoke are logged and the progress flag is cleared. The
                        // window stays open even for Ok.
                        Logger.WriteLog("Exception in finalizeApply inside of Invoke.", ex);
                        Base.ShowProgressForm = false;
                    }
                }));
            }
            catch (Exception ex)
            {
                // Catches failures in the wait, the position query or Invoke itself.
                Logger.WriteLog("Exception in finalizeApply outside of Invoke.", ex);
                Base.ShowProgressForm = false;
            }
        }

        /// <summary>
        /// Save sequence: close splashes, save to the registry, restart the service, reset the
        /// position cache, then let finalizeApply wait and refresh on another thread. The flag and
        /// buttons are reset right away, before that thread finishes.
        /// </summary>
        private void apply(bool closeAfterApplay)
        {
            try
            {
                // Splashes are closed before the save and restart, and the identify toggle is
                // released to match.
                closeAllIdSplash();
                BtnIdentifyscreens.Checked = false;

                Base.ShowProgressForm = true;
                UpdateRegistry();
                RestartService();

                // Cleared so the GetPositionsAndWindowsIdsByScreenNumber call in finalizeApply
                // reads positions again.
                Win32ApiHelper.ResetDisplayPositionsCache();

                // Started on a new thread so the wait in finalizeApply does not block the window.
                new Thread(() => finalizeApply(closeAfterApplay)).Start();

                BtnIdentifyscreens.Enabled = (iDisplayCtrl.Screens != null && iDisplayCtrl.Screens.Any());
                WasChanged = false;
            }
            catch (Exception ex)
            {
                Base.ShowProgressForm = false;
                // A failed save or restart leaves WasChanged as it was, so Apply stays enabled for
                // another try.
                MessageBox.Show(ex.ToString() + "\n" + ex.StackTrace);
            }
        }

        private void BtnApply_Click(object sender, EventArgs e)
        {
            // Apply saves and keeps the window open so the labels can refresh.
            apply(false);
        }

        /// <summary>
        /// cbWDisplay_CheckedChanged
        /// </summary>
        private void cbWDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps manageRegistry.isWDisplayOn equal to the checkbox. The drop handlers and
            // profile loading drive it by setting Checked.
            if ((sender as CheckBox).Checked)
            {
                manageRegistry.isWDisplayOn = true;
                return;
            }

            manageRegistry.isWDisplayOn = false;
        }

        /// <summary>
        /// Builds the config button's menu: quality, add profile, and Load and Delete submenus with
        /// one item per stored profile. Each item's Tag holds the profile Guid for the click
        /// handlers.
        /// </summary>
        private void rebuildConfigContextMenu()
        {
            ContextMenu cm = new ContextMenu();
            MenuItem qcmi = cm.MenuItems.Add(LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.SetQuality) ? LocaleModel.SetQuality : "Set Quality...");
            qcmi.Click += qmi_Click;
            cm.MenuItems.Add("-");

            MenuItem amcmi = cm.MenuItems.Add(LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.AddProfile) ? LocaleModel.AddProfile : "Add Profile...");
            amcmi.Click += ami_Click;

            // Nested -> "Load Profile"
            MenuItem lpcmi = cm.MenuItems.Add(LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.LoadProfile) ? LocaleModel.LoadProfile : "Load Profile");
            lpcmi.MenuItems.AddRange(ProfileManager.Profiles.Select(p => new MenuItem(p.Name, ProfileMenuItem_Click) { Tag = p.Guid }).ToArray());
            // A submenu is disabled when there are no profiles.
            lpcmi.Enabled = lpcmi.MenuItems.Count > 0;            

            MenuItem dpcmi = cm.MenuItems.Add(LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.DeleteProfile) ? LocaleModel.DeleteProfile : "Delete Profile");
            dpcmi.MenuItems.AddRange(ProfileManager.Profiles.Select(p => new MenuItem(p.Name, DeleteProfileMenuItem_Click) { Tag = p.Guid }).ToArray());
            dpcmi.Enabled = dpcmi.MenuItems.Count > 0;            

            btnConfig.ContextMenu = cm;
        }

        /// <summary>
        /// Opens the quality dialog at the config button's screen position. Only OK stores the new
        /// value and marks the layout changed; the registry is written on Apply.
        /// </summary>
        private void qmi_Click(object sender, EventArgs e)
        {
            var qf = new SetQualityForm(this.manageRegistry.Quality, LocaleModel);

            qf.Location = btnConfig.Parent.PointToScreen(btnConfig.Location);

            var dRes = qf.ShowDialog();

            if (dRes == DialogResult.OK)
            {
                manageRegistry.Quality = qf.QualityValue;
                WasChanged = true;
            }
        }

        /// <summary>
        /// Prompts for a name, rejects an unchanged prompt and names over 20 characters, then saves
        /// a profile with every wall group and the tiles of all three panels.
        /// </summary>
        private void ami_Click(object sender, EventArgs e)
        {
            var enterProfileName = "Enter profile name";
            var saveProfile = "Save Profile";
            var profileNameNotSpecified = "Profile name has not been specified.";
            var profileNameShouldBeUpTo20Chars = "Profile name should be up to 20 chars length.";

            if (LocaleModel != null)
            {
                if (!string.IsNullOrEmpty(LocaleModel.EnterProfileName))
                {
                    enterProfileName = LocaleModel.EnterProfileName;
                }
                if (!string.IsNullOrEmpty(LocaleModel.SaveProfile))
                {
                    saveProfile = LocaleModel.SaveProfile;
                }
                if (!string.IsNullOrEmpty(LocaleModel.ProfileNameNotSpecified))
                {
                    profileNameNotSpecified = LocaleModel.ProfileNameNotSpecified;
                }
                if (!string.IsNullOrEmpty(LocaleModel.ProfileNameShouldBeUpTo20Chars))
                {
                    profileNameShouldBeUpTo20Chars = LocaleModel.ProfileNameShouldBeUpTo20Chars;
                }
            }

            // The prompt starts with a single space, so OK without typing returns " ". Cancel
            // returns an empty string and ends the handler.
            var profileName = Interaction.InputBox(enterProfileName, saveProfile, " ");
            if (!string.IsNullOrEmpty(profileName))
            {
                if (profileName == " ") 
                {
                    System.Windows.Forms.MessageBox.Show(profileNameNotSpecified, string.Empty
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Invalid input shows a warning and then prompts again by calling this handler
                    // recursively.
                    ami_Click(sender, e);
                    return;
                }
                if (profileName.Length > 20)
                {
                    System.Windows.Forms.MessageBox.Show(profileNameShouldBeUpTo20Chars, string.Empty
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ami_Click(sender, e);
                    return;
                }

                var groups = new List<ProfileGroupData>();
                if (wDisplayCtrl != null)
                {
                    // Stores each wall group's grid and bezel settings, plus which group is the
                    // current one, so loading can restore the selection data.
                    groups.AddRange(wDisplayCtrl.Groups.Select(g => new ProfileGroupData()
                    {
                        FunctionType = FunctionType.wDisplay,
                        GroupName = g.GroupName,
                        GroupText = g.GroupNameText,
                        BezelHeight = g.BezelHeight,
                        BezelWidth = g.BezelWidth,
                        WallDisplayCol = g.WallDisplayCol,
                        WallDisplayHeight = g.WallDisplayHeight,
                        WallDisplayRow = g.WallDisplayRow,
                        WallDisplayWidth = g.WallDisplayWidth,
                        IsCurrent = wDisplayCtrl.CurrentGroup != null && wDisplayCtrl.CurrentGroup.GroupName == g.GroupName
                    }));
                }

                var screens = new List<ProfileScreenData>();
                // iDisplay tiles keep no group. Mirror tiles keep GroupId, so their groups can be
                // rebuilt on load.
                screens.AddRange(iDisplayCtrl.Screens.Select(s => new ProfileScreenData()
                {
                    FunctionType = FunctionType.iDisplay,
                    IdMappingValue  = s.IdMappingValue,
                    ScndText = s.ScndText,
                    ScreenName = s.ScreenName,
                    ScreenNumber = s.ScreenNumber
                }));
                screens.AddRange(mDisplayCtrl.Screens.Select(s => new ProfileScreenData()
                {
                    FunctionType = FunctionType.mDisplay,
                    IdMappingValue = s.IdMappingValue,
                    ScndText = s.ScndText,
                    ScreenName = s.ScreenName,
                    ScreenNumber = s.ScreenNumber,
                    GroupId = s.GroupId
                }));
                screens.AddRange(wDisplayCtrl.Screens.Select(s => new ProfileScreenData()
                {
                    FunctionType = FunctionType.wDisplay,
                    IdMappingValue = s.IdMappingValue,
                    ScndText = s.ScndText,
                    ScreenName = s.ScreenName,
                    ScreenNumber = new Func<string>(() =>
                    {
                        // The screen number follows the screen's cell in its wall grid
                        uint columns = (uint)wDisplayCtrl.Groups.First(g => g.GroupName == s.GroupId).WallDisplayCol;
                        // The cell index comes from pixel position. With 60 pixel cells, a tile at
                        // (120, 60) in a 3-column group gives row 1 and column 2, so index 2 + 1 ×
                        // 3 = 5.
                        uint row = (uint)s.Location.Y / (uint)wDisplayCtrl.CurrentSize.Height;
                        uint column = (uint)s.Location.X / (uint)wDisplayCtrl.CurrentSize.Width;
                        return (column + row * columns).ToString();
                    }).Invoke(),
                    GroupId = s.GroupId,
                    WinId = s.MainTextlbl.Text,
                    IsRotated = s.IsRotated
                }));

                // A fresh Guid identifies the profile for the menu Tags, and the product name and
                // version are recorded with it.
                var profile = new Profile()
                {
                    Guid = Guid.NewGuid().ToString(),
                    Name = profileName,
                    Version = Application.ProductVersion,
                    Product = Application.ProductName,
                    Created = DateTime.Now,
                    Groups = groups,
                    Screens = screens
                };

                ProfileManager.SaveProfile(profile);

                // Rebuilt so the new profile shows up in the Load and Delete submenus.
                rebuildConfigContextMenu();
            }
        }

        /// <summary>
        /// cbMDisplay_CheckedChanged
        /// </summary>
        private void cbMDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps manageRegistry.isMDisplayOn equal to the checkbox state.
            if ((sender as System.Windows.Forms.CheckBox).Checked)
            {
                manageRegistry.isMDisplayOn = true;
                return;
            }

            manageRegistry.isMDisplayOn = false;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No splash can be open without iDisplay tiles, so there is nothing to switch off.
            if (iDisplayCtrl.Screens == null)
            {
                return;
            }

            foreach (var scr in iDisplayCtrl.Screens)
            {
                // Every splash is switched off on close so that it closes too.
                scr.ShouldShowSplash(false);
            }
        }

        private void BtnIdentifyscreens_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is drawn as a button and turns gray while checked.
            BtnIdentifyscreens.BackColor = BtnIdentifyscreens.Checked
                ? System.Drawing.Color.LightGray
                : System.Drawing.SystemColors.Control;
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            // The menu opens at a fixed 15 by 15 offset inside the button, on a normal left click.
            Button button = (Button)sender;
            button.ContextMenu.Show(button, new Point(15, 15));
        }

        private void DeleteProfileMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the Guid. Single throws if no profile, or more than one, has it.
            var guid = (sender as MenuItem).Tag.ToString();
            var profile = ProfileManager.Profiles.Single(p => p.Guid.Equals(guid));

            // The locale question may contain XXX, which is replaced with the profile name.
            var deleteQnString = LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.AreYouSureYouWantToDelete)
                ? LocaleModel.AreYouSureYouWantToDelete.Replace("XXX", profile.Name)
                : $"Are you sure you want to delete '{profile.Name}'?";

            var deleteProfileCaptiom = LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.DeleteProfile)
                ? LocaleModel.DeleteProfile
                : "Delete Profile";

            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(deleteQnString, deleteProfileCaptiom, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dialogResult == DialogResult.Yes)
            {
                // A false result is reported as access denied, and the menu is left unchanged.
                var result = ProfileManager.DeleteProfile(guid);
                if (result)
                {
                    MessageBox.Show(LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.DeletedSuccessfully) ? LocaleModel.DeletedSuccessfully : "Deleted successfully");
                    rebuildConfigContextMenu();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Access Denied", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads a stored profile: offers to delete an invalid one, otherwise empties all three
        /// panels and rebuilds their tiles and groups from the profile. The layout is marked
        /// changed, and Apply writes it to the registry.
        /// </summary>
        private void ProfileMenuItem_Click(object sender, EventArgs e)
        {
            var groupLocaleText = (LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.Group)) ? LocaleModel.Group : "Group";
            var rotateLocaleText = (LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.Rotate180)) ? LocaleModel.Rotate180 : "Rotate 180°";

            var guid = (sender as MenuItem).Tag.ToString();
            var profile = ProfileManager.Profiles.Single(p => p.Guid.Equals(guid));

            // An invalid profile is never loaded. The user may delete it, and the handler then
            // returns either way.
            if (!profile.IsValid)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Current version of the profile is not supported. Would you like to delete the profile?", "Obsolete version", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogResult == DialogResult.Yes)
                {
                    var result = ProfileManager.DeleteProfile(guid);
                    if (result)
                    {
                        MessageBox.Show(LocaleModel != null && !string.IsNullOrEmpty(LocaleModel.DeletedSuccessfully) ? LocaleModel.DeletedSuccessfully : "Deleted successfully");
                        rebuildConfigContextMenu();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Access Denied", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                return;
            }

            try
            {
                #region Clear iDisplay
                // The tile list and count are cleared, and the old tiles are disposed before the
                // panel's Controls are cleared.
                iDisplayCtrl.Screens.Clear();
                iDisplayCtrl.ScreensCount = 0;
                foreach (Control item in iDisplayCtrl.Panel.Controls.Cast<Control>().ToList())
                {
                    item.Dispose();
                }
                iDisplayCtrl.Panel.Controls.Clear();
                #endregion

                foreach (var screen in profile.Screens.Where(s => s.FunctionType == FunctionType.iDisplay))
                {
                    // The label is WinId when it was saved, else the screen number.
                    var wScreen = new CutsomCtrl(
                        string.IsNullOrEmpty(screen.WinId) ? screen.ScreenNumber : screen.WinId,
                        screen.ScreenNumber,
                        screen.ScndText,
                        FunctionType.iDisplay,
                        rotateLocaleText)
                    {
                        IdMappingValue = screen.IdMappingValue,
                        ScreenName = screen.ScreenName
                    };

                    iDisplayCtrl.AddScreen(wScreen, true);
                }
                iDisplayCtrl.Invalidate();

                #region Clear mDisplay
                // Every mirror group except "0" is removed, together with its GroupLabel control
                // named "lbl" plus the group name. The loop index steps back after each removal,
                // because the next control shifts into the freed slot.
                foreach (var group in mDisplayCtrl.Groups.ToList())
                {
                    if (group.GroupName != "0")
                    {
                        mDisplayCtrl.Groups.Remove(group);
                        for (int i = 0; i < mDisplayCtrl.panel1.Controls.Count; i++)
                        {
                            if (mDisplayCtrl.panel1.Controls[i].GetType() == typeof(GroupLabel) && 
                                ((mDisplayCtrl.panel1.Controls[i] as GroupLabel).Name == "lbl" + group.GroupName))
                            {
                                mDisplayCtrl.panel1.Controls.Remove(mDisplayCtrl.panel1.Controls[i]);
                                i--;
                            }
                        }
                    }
                    else
                    {
                        // Group "0" is kept, with its count reset.
                        group.ScreensCount = 0;
                    }
                }
                mDisplayCtrl.SetBtnAddLeft();

                mDisplayCtrl.Screens.Clear();
                mDisplayCtrl.ScreenCount = 0;
                foreach (Control item in mDisplayCtrl.Panel.Controls.Cast<Control>().ToList())
                {
                    item.Dispose();
                }
                mDisplayCtrl.Panel.Controls.Clear();
                #endregion

                // Counts the loaded tiles per GroupId, so any group label created below starts
                // with the right count.
                var groups = new Dictionary<string, int>();
                foreach (var screen in profile.Screens.Where(s => s.FunctionType == FunctionType.mDisplay))
                {
                    var mScreen = new CutsomCtrl(
                        string.IsNullOrEmpty(screen.WinId) ? screen.ScreenNumber : screen.WinId,
                        screen.ScreenNumber,
                        screen.ScndText,
                        FunctionType.mDisplay,
                        rotateLocaleText)
                    {
                        GroupId = screen.GroupId,
                        IdMappingValue = screen.IdMappingValue,
                        ScreenName = screen.ScreenName
                    };

                    mDisplayCtrl.AddScreen(mScreen, true);

                    if (!groups.ContainsKey(screen.GroupId))
                    {
                        groups.Add(screen.GroupId, 1);
                    }
                    else
                    {
                        groups[screen.GroupId]++;
                    }
                }

                // Group labels are added in key order for groups not already present, which
                // normally leaves only group "0" existing.
                foreach (var group in groups.OrderBy(m => m.Key))
                {
                    if (!mDisplayCtrl.Groups.Any(g => g.GroupName == group.Key.ToString()))
                    {
                        GroupLabel mGroup = new GroupLabel("Group");
                        mDisplayCtrl.AddLabel(mGroup, false, false);
                        mGroup.ScreensCount = group.Value;
                        mGroup.GroupName = group.Key.ToString();
                    }
                }
                #region Clear wDisplay
                // Clears the wall panel the same way, keeping group "0" and removing the others
                // and their labels.
                foreach (var group in wDisplayCtrl.Groups.ToList())
                {
                    if (group.GroupName != "0")
                    {
                        wDisplayCtrl.Groups.Remove(group);
                        for (int i = 0; i < wDisplayCtrl.panel1.Controls.Count; i++)
                        {
                            if (wDisplayCtrl.panel1.Controls[i].GetType() == typeof(GroupLabel) &&
                                ((wDisplayCtrl.panel1.Controls[i] as GroupLabel).Name == "lbl" + group.GroupName))
                            {
                                wDisplayCtrl.panel1.Controls.Remove(wDisplayCtrl.panel1.Controls[i]);
                                i--;
                            }
                        }
                    }
                    else
                    {
                        group.ScreensCount = 0;
                    }
                }
                // Resets this flag along with the groups.
                wDisplayCtrl.TemplateGroupwasDeleted = false;

                wDisplayCtrl.Screens.Clear();
                foreach (Control item in wDisplayCtrl.Panel.Controls.Cast<Control>().ToList())
                {
                    item.Dispose();
                }
                wDisplayCtrl.Panel.Controls.Clear();
                #endregion
                foreach (var group in profile.Groups.Where(g => g.FunctionType == FunctionType.wDisplay))
                {
                    var groupControl = new GroupLabel(wDisplayCtrl.MaxScreenwidth, wDisplayCtrl.MaxScreenHeight,
                                                     wDisplayCtrl.Panel.Width, groupLocaleText, 4)
                    {
                        BezelWidth = group.BezelWidth,
                        BezelHeight = group.BezelHeight,
                        WallDisplayCol = group.WallDisplayCol,
                        WallDisplayHeight = group.WallDisplayHeight,
                        WallDisplayRow = group.WallDisplayRow,
                        WallDisplayWidth = group.WallDisplayWidth,
                        GroupName = group.GroupName,
                        GroupNameText = group.GroupText,
                        ScreensCount = 0
                    };

                    // Only the group named "0" gets true for the first flag.
                    wDisplayCtrl.AddGroup(groupControl, groupControl.GroupName == "0", false, true);
                }

                foreach (var screen in profile.Screens.Where(s => s.FunctionType == FunctionType.wDisplay))
                {
                    var wScreen = new CutsomCtrl(
                        screen.WinId,
                        screen.ScreenNumber,
                        screen.ScndText,
                        FunctionType.wDisplay,
                        rotateLocaleText)
                    {
                        IdMappingValue = screen.IdMappingValue,
                        IsRotated = screen.IsRotated,
                        GroupId = screen.GroupId,
                        ScreenName = screen.ScreenName
                    };

                    // First throws when a tile's group is missing from the profile, and the catch
                    // below reports the load as failed.
                    var group = wDisplayCtrl.Groups.First(g => g.GroupName == screen.GroupId);

                    int scrNumInt = Convert.ToInt32(screen.ScreenNumber);

                    // Cell index back to pixels. Index 5 with 3 columns gives cell (2, 1), and
                    // with 60 pixel cells the tile is placed at (120, 60).
                    int x = scrNumInt % (group.WallDisplayCol);
                    int y;
                    y = (int)Math.Ceiling((double)(scrNumInt + 1) / group.WallDisplayCol) - 1;
                    wDisplayCtrl.AddWScreen(wScreen, true
                        , x * wDisplayCtrl.CurrentSize.Width
                        , y * wDisplayCtrl.CurrentSize.Height
                        , false
                        , false
                        , true);
                }

                // The first wall group becomes current and is marked pink with the "Selected" tag,
                // and only its tiles are shown.
                wDisplayCtrl.CurrentGroup = wDisplayCtrl.Groups.FirstOrDefault();
                if (wDisplayCtrl.CurrentGroup != null)
                {
                    wDisplayCtrl.CurrentGroup.BackColor = System.Drawing.Color.Pink;
                    wDisplayCtrl.CurrentGroup.Tag = "Selected";
                }
                wDisplayCtrl.SetCurrentGroupScreensVisibility();

                BtnIdentifyscreens.Enabled = (iDisplayCtrl.Screens != null && iDisplayCtrl.Screens.Any());
                // The modes follow the loaded panels, as after a drop, so Apply saves them.
                cbMDisplay.Checked = mDisplayCtrl.Screens.Any();
                cbWDisplay.Checked = wDisplayCtrl.Screens.Any();
                // Marked changed so Apply and Ok are enabled.
                WasChanged = true;
            }
            catch (Exception ex)
            {
                // A failure after the panels were cleared leaves them partly rebuilt. The error is
                // logged with the profile's file name.
                Logger.WriteLog("Unable to load profile from " + profile.FileName, ex);
                MessageBox.Show("Profile load failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Dispose method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when there is one, then the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose method

        #region InitializeComponent method

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnApply = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.cbWDisplay = new System.Windows.Forms.CheckBox();
            this.cbMDisplay = new System.Windows.Forms.CheckBox();
            this.lblDragAndDrop = new System.Windows.Forms.Label();
            this.lblMirrorModeDesc = new System.Windows.Forms.Label();
            this.lblWallModeDesc = new System.Windows.Forms.Label();
            this.lblExMode = new System.Windows.Forms.Label();
            this.lblExModeDesc = new System.Windows.Forms.Label();
            this.lblDeviceLimit = new System.Windows.Forms.Label();
            this.lblMirrorMode = new System.Windows.Forms.Label();
            this.lblWallMode = new System.Windows.Forms.Label();
            this.BtnIdentifyscreens = new System.Windows.Forms.CheckBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnConfig = new System.Windows.Forms.Button();
            this.wDisplayCtrl = new PelbeLix.WDisplayCtrl();
            this.iDisplayCtrl = new PelbeLix.IDisplayCtrl();
            this.mDisplayCtrl = new PelbeLix.MDisplayCtrl();
            this.SuspendLayout();
            // 
            // BtnApply
            // 
            this.BtnApply.Location = new System.Drawing.Point(665, 680);
            this.BtnApply.Name = "BtnApply";
            this.BtnApply.Size = new System.Drawing.Size(75, 23);
            this.BtnApply.TabIndex = 5;
            this.BtnApply.Text = "Apply";
            this.BtnApply.UseVisualStyleBackColor = true;
            this.BtnApply.Click += new System.EventHandler(this.BtnApply_Click);
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(746, 680);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 6;
            this.BtnOk.Text = "Ok";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(828, 680);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 7;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            //// 
            //// cbWDisplay
            //// 
            this.cbWDisplay.AutoSize = true;
            this.cbWDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cbWDisplay.Location = new System.Drawing.Point(383, 324);
            this.cbWDisplay.Name = "cbWDisplay";
            this.cbWDisplay.Size = new System.Drawing.Size(111, 17);
            this.cbWDisplay.TabIndex = 12;
            this.cbWDisplay.Text = "wDisplay Mode";
            this.cbWDisplay.UseVisualStyleBackColor = true;
            this.cbWDisplay.Visible = false;
            this.cbWDisplay.CheckedChanged += new System.EventHandler(this.cbWDisplay_CheckedChanged);
            //// 
            //// cbMDisplay
            //// 
            this.cbMDisplay.AutoSize = true;
            this.cbMDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cbMDisplay.Location = new System.Drawing.Point(382, 46);
            this.cbMDisplay.Name = "cbMDisplay";
            this.cbMDisplay.Size = new System.Drawing.Size(111, 17);
            this.cbMDisplay.TabIndex = 11;
            this.cbMDisplay.Text = "mDisplay Mode";
            this.cbMDisplay.UseVisualStyleBackColor = true;
            this.cbMDisplay.Visible = false;
            this.cbMDisplay.CheckedChanged += new System.EventHandler(this.cbMDisplay_CheckedChanged);
            //// 
            //// lblDragAndDrop
            //// 
            this.lblDragAndDrop.AutoSize = true;
            this.lblDragAndDrop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDragAndDrop.Location = new System.Drawing.Point(15, 8);
            this.lblDragAndDrop.Name = "lblDragAndDrop";
            this.lblDragAndDrop.Size = new System.Drawing.Size(424, 20);
            this.lblDragAndDrop.TabIndex = 13;
            this.lblDragAndDrop.Text = "Drag and Drop the displays to use in the different functions";
            //// 
            //// lblMirrorModeDesc
            //// 
            this.lblMirrorModeDesc.AutoSize = true;
            this.lblMirrorModeDesc.Location = new System.Drawing.Point(384, 59);
            this.lblMirrorModeDesc.Name = "lblMirrorModeDesc";
            this.lblMirrorModeDesc.Size = new System.Drawing.Size(202, 13);
            this.lblMirrorModeDesc.TabIndex = 14;
            this.lblMirrorModeDesc.Text = "Clone your content on a group of screens";
            //// 
            //// lblWallModeDesc
            //// 
            this.lblWallModeDesc.AutoSize = true;
            this.lblWallModeDesc.Location = new System.Drawing.Point(384, 347);
            this.lblWallModeDesc.Name = "lblWallModeDesc";
            this.lblWallModeDesc.Size = new System.Drawing.Size(135, 13);
            this.lblWallModeDesc.TabIndex = 15;
            this.lblWallModeDesc.Text = "Create multiple Video Walls";
            //// 
            //// lblExMode
            //// 
            this.lblExMode.AutoSize = true;
            this.lblExMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblExMode.Location = new System.Drawing.Point(14, 37);
            this.lblExMode.Name = "lblExMode";
            this.lblExMode.Size = new System.Drawing.Size(134, 20);
            this.lblExMode.TabIndex = 16;
            this.lblExMode.Text = "Extended Mode";
            //// 
            //// lblExModeDesc
            //// 
            this.lblExModeDesc.AutoSize = true;
            this.lblExModeDesc.Location = new System.Drawing.Point(16, 59);
            this.lblExModeDesc.Name = "lblExModeDesc";
            this.lblExModeDesc.Size = new System.Drawing.Size(256, 13);
            this.lblExModeDesc.TabIndex = 17;
            this.lblExModeDesc.Text = "Screens are set to work in extended Desktop Mode. ";
            //// 
            //// lblDeviceLimit
            //// 
            this.lblDeviceLimit.AutoSize = true;
            this.lblDeviceLimit.Location = new System.Drawing.Point(16, 75);
            this.lblDeviceLimit.Name = "lblDeviceLimit";
            this.lblDeviceLimit.Size = new System.Drawing.Size(94, 13);
            this.lblDeviceLimit.TabIndex = 18;
            this.lblDeviceLimit.Text = "[Up to 16 devices]";
            //// 
            //// lblMirrorMode
            //// 
            this.lblMirrorMode.AutoSize = true;
            this.lblMirrorMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblMirrorMode.Location = new System.Drawing.Point(382, 37);
            this.lblMirrorMode.Name = "lblMirrorMode";
            this.lblMirrorMode.Size = new System.Drawing.Size(104, 20);
            this.lblMirrorMode.TabIndex = 19;
            this.lblMirrorMode.Text = "Mirror Mode";
            //// 
            //// lblWallMode
            //// 
            this.lblWallMode.AutoSize = true;
            this.lblWallMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblWallMode.Location = new System.Drawing.Point(382, 327);
            this.lblWallMode.Name = "lblWallMode";
            this.lblWallMode.Size = new System.Drawing.Size(143, 20);
            this.lblWallMode.TabIndex = 20;
            this.lblWallMode.Text = "Video Wall Mode";
            ////
            ///// BtnIdentifyscreens
            /////
            this.BtnIdentifyscreens.Appearance = System.Windows.Forms.Appearance.Button;
            this.BtnIdentifyscreens.AutoSize = true;
            this.BtnIdentifyscreens.BackColor = System.Drawing.SystemColors.Control;
            this.BtnIdentifyscreens.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BtnIdentifyscreens.Location = new System.Drawing.Point(243, 88);
            this.BtnIdentifyscreens.Name = "BtnIdentifyscreens";
            this.BtnIdentifyscreens.Size = new System.Drawing.Size(107, 23);
            this.BtnIdentifyscreens.TabIndex = 21;
            this.BtnIdentifyscreens.Text = "Identify All Screens";
            this.BtnIdentifyscreens.UseVisualStyleBackColor = true;
            this.BtnIdentifyscreens.CheckedChanged += new System.EventHandler(this.BtnIdentifyscreens_CheckedChanged);
            this.BtnIdentifyscreens.Click += new System.EventHandler(this.BtnIdentifyscreens_Click);
            ////
            ///// lblVersion
            /////
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(28, 690);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(40, 13);
            this.lblVersion.TabIndex = 22;
            this.lblVersion.Text = "1.0.1.9";
            //// 
            //// btnConfig
            //// 
            this.btnConfig.Font = new System.Drawing.Font("Microsoft Sans Serif",5.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnConfig.Location = new System.Drawing.Point(884, 8);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(44, 35);
            this.btnConfig.TabIndex = 23;
            this.btnConfig.Text = "__\r\n__\r\n__";
            this.btnConfig.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            //// 
            //// wDisplayCtrl
            //// 
            this.wDisplayCtrl.AllowDrop = true;
            this.wDisplayCtrl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.wDisplayCtrl.BtnVisibile = true;
            this.wDisplayCtrl.CurrentSize = new System.Drawing.Size(60, 60);
            this.wDisplayCtrl.FunctionType = PelbeLix.Enums.FunctionType.wDisplay;
            this.wDisplayCtrl.isScreenDragOn = false;
            this.wDisplayCtrl.labelFontSize100 = 0;
            this.wDisplayCtrl.labelFontSize25 = 0;
            this.wDisplayCtrl.labelFontSize50 = 0;
            this.wDisplayCtrl.labelFontSize75 = 0;
            this.wDisplayCtrl.labelRatio100 = new System.Drawing.Point(0, 0);
            this.wDisplayCtrl.labelRatio25 = new System.Drawing.Point(0, 0);
            this.wDisplayCtrl.labelRatio50 = new System.Drawing.Point(0, 0);
            this.wDisplayCtrl.labelRatio75 = new System.Drawing.Point(0, 0);
            this.wDisplayCtrl.LocalizedGroupName = "Group";
            this.wDisplayCtrl.Location = new System.Drawing.Point(383, 360);
            this.wDisplayCtrl.MaxScreenHeight = 60;
            this.wDisplayCtrl.MaxScreenwidth = 60;
            this.wDisplayCtrl.Name = "wDisplayCtrl";
            this.wDisplayCtrl.screenRatio100 = new System.Drawing.Size(0, 0);
            this.wDisplayCtrl.screenRatio25 = new System.Drawing.Size(0, 0);
            this.wDisplayCtrl.screenRatio50 = new System.Drawing.Size(0, 0);
            this.wDisplayCtrl.screenRatio75 = new System.Drawing.Size(0, 0);
            this.wDisplayCtrl.Size = new System.Drawing.Size(520, 320);
            this.wDisplayCtrl.TabIndex = 10;
            this.wDisplayCtrl.TemplateGroupwasDeleted = false;
            this.wDisplayCtrl.WallCount = 1;
            //// 
            //// iDisplayCtrl
            //// 
            this.iDisplayCtrl.AllowDrop = true;
            this.iDisplayCtrl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.iDisplayCtrl.BtnVisibile = false;
            this.iDisplayCtrl.FunctionType = PelbeLix.Enums.FunctionType.iDisplay;
            this.iDisplayCtrl.Location = new System.Drawing.Point(18, 132);
            this.iDisplayCtrl.Name = "iDisplayCtrl";
            this.iDisplayCtrl.ScreensCount = 0;
            this.iDisplayCtrl.Size = new System.Drawing.Size(332, 559);
            this.iDisplayCtrl.TabIndex = 9;
            //// 
            //// mDisplayCtrl
            //// 
            this.mDisplayCtrl.AllowDrop = true;
            this.mDisplayCtrl.BackColor = System.Drawing.SystemColors.ControlDark;
            this.mDisplayCtrl.BtnVisibile = true;
            this.mDisplayCtrl.FeatureIsMdisplay = false;
            this.mDisplayCtrl.FunctionType = PelbeLix.Enums.FunctionType.mDisplay;
            this.mDisplayCtrl.Location = new System.Drawing.Point(383, 70);
            this.mDisplayCtrl.Name = "mDisplayCtrl";
            this.mDisplayCtrl.ScreenCount = 0;
            this.mDisplayCtrl.Size = new System.Drawing.Size(520, 253);
            this.mDisplayCtrl.TabIndex = 8;
            //// 
            //// Form1
            //// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(940, 720);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.BtnIdentifyscreens);
            this.Controls.Add(this.lblWallMode);
            this.Controls.Add(this.lblMirrorMode);
            this.Controls.Add(this.lblDeviceLimit);
            this.Controls.Add(this.lblExModeDesc);
            this.Controls.Add(this.lblExMode);
            this.Controls.Add(this.lblWallModeDesc);
            this.Controls.Add(this.lblMirrorModeDesc);
            this.Controls.Add(this.lblDragAndDrop);
            this.Controls.Add(this.cbWDisplay);
            this.Controls.Add(this.cbMDisplay);
            this.Controls.Add(this.wDisplayCtrl);
            this.Controls.Add(this.iDisplayCtrl);
            this.Controls.Add(this.mDisplayCtrl);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.BtnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Display Configuration Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Controls declaration

        /// <summary>
        /// Drops move tiles between these three panels. The Parent type of each container decides
        /// which branch of the drop handlers runs.
        /// </summary>
        public MDisplayCtrl mDisplayCtrl;
        public IDisplayCtrl iDisplayCtrl;
        public WDisplayCtrl wDisplayCtrl;
        public CheckBox cbWDisplay;
        public CheckBox cbMDisplay;
        private Label lblDragAndDrop;
        private Label lblMirrorModeDesc;
        private Label lblWallModeDesc;
        private Label lblExMode;
        private Label lblExModeDesc;
        private Label lblDeviceLimit;
        private Label lblMirrorMode;
        private Label lblWallMode;
        /// <summary>
        /// A CheckBox with button appearance, so it keeps a Checked state. apply clears that state,
        /// and its CheckedChanged handler sets the color.
        /// </summary>
        private CheckBox BtnIdentifyscreens;
        private Label lblVersion;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button BtnApply;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private Button btnConfig;
        #endregion Controls declaration
    }
}
