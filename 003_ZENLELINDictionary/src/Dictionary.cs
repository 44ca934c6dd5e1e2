/*
 * Provides the program's interface text and version strings through one shared object. The first
 * read of Instance builds that object, which opens a locale store from the machine-wide
 * application data folder. After that, each text property asks the store for one fixed numeric
 * string ID at the moment it is read, so a later SetLocale call changes what every property
 * returns without rebuilding anything. GetLocales lists the languages the store offers by pairing
 * its two parallel lists. The static version properties stand apart: verNumber rereads an XML
 * properties file on each access and falls back to a built-in string, while LicenseVerNumber
 * always returns that built-in string.
 */
#region Using Directives

using SSHLocaleNet;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;

#endregion

namespace ZENLELINDictionary
{
  /// <summary>
  /// Holds one locale store and maps each named property to a numeric string ID in it. The
  /// constructor is private, so the static Instance property is the only way to get an object, and
  /// every text property is an instance member reached through it. The ID, not the property name or
  /// its position in the class, decides which text comes back.
  /// </summary>
  public class Dictionary
  {
    /// <summary>
    /// Created and loaded once in the constructor and never reassigned. Every text property,
    /// SetLocale and GetLocales go through this one object, so the language chosen last applies to
    /// all later reads.
    /// </summary>
    IBLocale Locale;
    /// <summary>
    /// Stays null until the first read of Instance. If the constructor throws, the assignment never
    /// happens, the field stays null, and the next read of Instance tries to build the object
    /// again.
    /// </summary>
    static Dictionary instance;

    #region Properties

    /// <summary>
    /// Returns the Version element's text from the properties file, or an empty string when that
    /// file is absent. Every step, including building the folder path, sits inside the try. Any
    /// exception is caught and also becomes an empty string, so no exception leaves this method.
    /// That covers malformed XML, a denied file access, or a root with no Version child, where
    /// Element returns null and reading Value then throws.
    /// </summary>
    private static string GetCurrentVersion()
    {
      try
      {
        // Starts empty so that a missing file gives the same empty result as a failed read, and
        // verNumber handles both the same way.
        string temp_str = "";
        // The existence check and the load build the same path: SoftwareProperties.xml in the data
        // folder under CommonApplicationData, the file ClientProperties writes the version into.
        if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Bravavan Technologies\\SoftwareProperties.xml"))
        {
            XDocument doc = XDocument.Load(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Bravavan Technologies\\SoftwareProperties.xml");
          // Only a direct child of the root named Version is read. A Version element nested deeper
          // is not found, and that case ends in the catch below.
          XElement el = doc.Root.Element("Version");
          temp_str = el.Value;
        } 
        return temp_str;
      }
      catch (Exception e)
      {
        // The exception object is discarded. The empty string is the only sign of failure, and
        // verNumber cannot tell it apart from a missing file.
        return string.Empty;
      }
    }

    /// <summary>
    /// The application version number
    /// </summary>
    public static string verNumber
    {
      // Nothing is cached: each read calls GetCurrentVersion, which checks for the file and parses
      // it again. An edit to the properties file shows on the next read without a restart, and
      // every read costs a disk access.
      get
      {
        string current_ver = GetCurrentVersion();
        // An empty result covers three cases alike: no file, a failed read, or a Version element
        // whose text is empty. In each case the built-in string below is returned. For example,
        // with the file deleted, verNumber returns 3.0.0.46.
        if (current_ver != string.Empty)
          return current_ver;
        return "3.0.0.46";
      }
    }

    /// <summary>
    /// Never looks at the properties file, unlike verNumber. The two values differ whenever the
    /// file holds a Version other than the built-in string, and they match when the file is missing
    /// or unreadable.
    /// </summary>
    public static string LicenseVerNumber
    {
        get
        {
            return "3.0.0.46";
        }
    }

    #endregion

    #region Construction/Destruction

    /// <summary>
    /// Runs only from Instance. The store object is created first and then loaded from a fixed file
    /// name in the machine-wide application data folder, so every user and process on the machine
    /// reads the same locale file. If Load throws, the exception leaves this constructor and
    /// Instance stores nothing.
    /// </summary>
    Dictionary()
        {
            Locale = new IBLocale();
            // Built by joining strings with a backslash separator rather than Path.Combine, so the
            // path follows Windows path rules.
            string localeFullPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Bravavan Technologies\\BravavanLocale.db";
            Locale.Load(localeFullPath);
        }

        ~Dictionary()
        {
        }

        /// <summary>
        /// Releases the store through Unload. The method is private and does not clear the field,
        /// so Instance goes on handing out this same object afterwards.
        /// </summary>
        private void Close()
        {
            Locale.Unload();
        }

        /// <summary>
        /// Builds the single object on its first read and returns that same object on every later
        /// read. Building it loads the locale file, so the first read carries that cost and any
        /// exception the load raises.
        /// </summary>
        public static Dictionary Instance
        {
            get
            {
                if (instance == null)
                    instance = new Dictionary();
                return instance;
            }
        }

        #endregion

        #region Dictionary Properties

        /// <summary>
        /// Passes the language straight to the store. Every text property calls GetString on each
        /// read instead of caching, so the switch affects all strings read after this call,
        /// including ones a form already read once and reads again.
        /// </summary>
        public void SetLocale(string lang)
        {
            Locale.SetLocale(lang);
        }

        /// <summary>
        /// Turns the store's two parallel lists into LocaleType pairs by position: entry i of the
        /// ID list goes with entry i of the name list. The loop runs over the ID list's length, so
        /// the name list must be at least as long, or indexing throws ArgumentOutOfRangeException.
        /// Names beyond that length are ignored, and an empty store gives an empty list, not null.
        /// </summary>
        public List<LocaleType> GetLocales()
        {
            List<LocaleType> locales = new List<LocaleType>();
            List<string> lID = new List<string>();
            List<string> lName = new List<string>();
            // The store fills both lists in place. They start empty, so their contents come only
            // from this call.
            Locale.GetLocales(lID, lName);
            // The count is read before each pass, but nothing in the loop changes either list, so
            // the bound stays fixed.
            for (int i = 0; i < lID.Count; i++)
                locales.Add(new LocaleType(lID[i], lName[i]));
            return locales;
        }

    /// <summary>
    /// Like every text property below, this reads one fixed ID from the store on each access, here
    /// ID 1. The text therefore follows the language last given to SetLocale.
    /// </summary>
    public string LicenseMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(1);
        return temp_str;
      }
    }

    public string RefreshMonitorsMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(2);
        return temp_str;
      }
    }

    public string NoScreenSelectedMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(3);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 4. The next property reads ID 6, and no property in this class reads ID 5.
    /// </summary>
    public string PrimaryScreenConnectMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(4);
        return temp_str;
      }
    }

    public string PrimaryScreenBackgroundImageMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(6);
        return temp_str;
      }
    }

    public string ScreenIndexErrorMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(7);
        return temp_str;
      }
    }

    /// <summary>
    /// BackButtonTxt and BackEscButtonTxt read the neighbouring IDs 8 and 9 as separate entries, so
    /// each language has to supply both texts.
    /// </summary>
    public string BackButtonTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(8);
        return temp_str;
      }
    }

    public string BackEscButtonTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(9);
        return temp_str;
      }
    }

    public string SaveLayoutErrorMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(10);
        return temp_str;
      }
    }

    public string DataBaseExportMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(11);
        return temp_str;
      }
    }

    /// <summary>
    /// The import strings come in body-and-title pairs: IDs 12 and 13 here, and IDs 14 and 15 for
    /// the error case that follows.
    /// </summary>
    public string DataBaseImportMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(12);
        return temp_str;
      }
    }

    public string DataBaseImportMsgTitle
    {
      get
      {
        string temp_str = this.Locale.GetString(13);
        return temp_str;
      }
    }

    public string DataBaseImportErrorMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(14);
        return temp_str;
      }
    }

    public string DataBaseImportErrorMsgTitle
    {
      get
      {
        string temp_str = this.Locale.GetString(15);
        return temp_str;
      }
    }

    public string BackgroundImageFileLocationErrorMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(16);
        return temp_str;
      }
    }

    public string FileNotExistMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(17);
        return temp_str;
      }
    }

    public string ReinstallApplicationMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(18);
        return temp_str;
      }
    }

    public string ErrorTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(19);
        return temp_str;
      }
    }

    /// <summary>
    /// IDs 20 through 26 run in step with the next six properties, one ID higher each, ending at
    /// HelpTxt with ID 26.
    /// </summary>
    public string FileTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(20);
        return temp_str;
      }
    }

    public string ExportTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(21);
        return temp_str;
      }
    }

    public string ImportTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(22);
        return temp_str;
      }
    }

    public string ExitTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(23);
        return temp_str;
      }
    }

    public string OptionsTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(24);
        return temp_str;
      }
    }

    public string ViewTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(25);
        return temp_str;
      }
    }

    public string HelpTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(26);
        return temp_str;
      }
    }

    public string ConnectTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(27);
        return temp_str;
      }
    }

    public string RenameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(28);
        return temp_str;
      }
    }

    /// <summary>
    /// BackgroundImageTxt (29), SetBackgroundImageTxt (31), SetBackgroundTxt (37) and
    /// SetMainBackgroundImageTxt (38) are distinct IDs, so each language can word them differently.
    /// </summary>
    public string BackgroundImageTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(29);
        return temp_str;
      }
    }

    public string PropertiesTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(30);
        return temp_str;
      }
    }

    public string SetBackgroundImageTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(31);
        return temp_str;
      }
    }

    /// <summary>
    /// EnableBackgroundImageTxt reads ID 32, and EnableMainBackgroundImageTxt further down reads ID
    /// 39. The main-image variants sit seven IDs above their plain counterparts.
    /// </summary>
    public string EnableBackgroundImageTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(32);
        return temp_str;
      }
    }

    public string RefreshTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(33);
        return temp_str;
      }
    }

    public string ResizeScreenTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(34);
        return temp_str;
      }
    }

    public string SaveLayoutTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(35);
        return temp_str;
      }
    }

    public string ResetLayoutTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(36);
        return temp_str;
      }
    }

    public string SetBackgroundTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(37);
        return temp_str;
      }
    }

    public string SetMainBackgroundImageTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(38);
        return temp_str;
      }
    }

    public string EnableMainBackgroundImageTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(39);
        return temp_str;
      }
    }

    public string AboutTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(40);
        return temp_str;
      }
    }

    public string MonitorsAnyWhereHelpTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(41);
        return temp_str;
      }
    }

    /// <summary>
    /// NameTxt (42), Name_Txt (115) and Name (345) are three separate IDs. Using the wrong one of
    /// these similar names returns a different string.
    /// </summary>
    public string NameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(42);
        return temp_str;
      }
    }

    /// <summary>
    /// IDTxt reads ID 43, while ScreenIDTxt and ScreenIDMsg further down read IDs 114 and 124.
    /// </summary>
    public string IDTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(43);
        return temp_str;
      }
    }

    public string SelectMonitorTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(44);
        return temp_str;
      }
    }

    public string SelectApplicationToTransferTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(45);
        return temp_str;
      }
    }

    public string ListOfApplicationsForMonitorTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(46);
        return temp_str;
      }
    }
    /// <summary>
    /// Declared between the properties for IDs 46 and 47 but reads ID 256. That ID lies with the
    /// group strings near the end of the range, just after Confirmation's 255.
    /// </summary>
    public string ListOfApplicationsForGroupTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(256);
            return temp_str;
        }
    }
    /// <summary>
    /// PNameTxt, PTitleTxt and PIDTxt read IDs 47, 49 and 50. ScreenNameTxt takes ID 48 between
    /// them.
    /// </summary>
    public string PNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(47);
        return temp_str;
      }
    }

    public string ScreenNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(48);
        return temp_str;
      }
    }

    public string PTitleTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(49);
        return temp_str;
      }
    }

    public string PIDTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(50);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 51. The property fullPathTxt further down reads ID 305, and C# treats the two names
    /// as different members because it is case-sensitive.
    /// </summary>
    public string FullPathTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(51);
        return temp_str;
      }
    }

    public string ParametersTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(52);
        return temp_str;
      }
    }

    public string TitleTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(53);
        return temp_str;
      }
    }    

    public string MonitorUniqueNameMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(54);
        return temp_str;
      }
    }

    public string NamePrimaryScreenMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(55);
        return temp_str;
      }
    }

    public string ApplicationNotRunningMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(56);
        return temp_str;
      }
    }

    public string SelectScreenMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(57);
        return temp_str;
      }
    }

    public string SelectApplicationToSendMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(58);
        return temp_str;
      }
    }

    public string ApplicationEmptyFullPathMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(59);
        return temp_str;
      }
    }
    
    public string ProcessAlreadyRunningMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(60);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 61. The class adds nothing around this text; it is returned exactly as the store
    /// holds it.
    /// </summary>
    public string ZENLELINWindowSentMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(61);
        return temp_str;
      }
    }

    public string ScreenAndProcessSelectedMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(62);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 63 on each access, like its neighbours.
    /// </summary>
    public string STxt
    {
      get
      {
        string temp_str = this.Locale.GetString(63);
        return temp_str;
      }
    }

    public string EditRecordsForRunningApplicationsMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(64);
        return temp_str;
      }
    }

    public string InsertApplicationMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(65);
        return temp_str;
      }
    }

    public string NoApplicationIsSelectedMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(66);
        return temp_str;
      }
    }

    public string DoubleClickToConnectMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(67);
        return temp_str;
      }
    }

    public string IndicatesIfApplicationIsSavedOrNotMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(68);
        return temp_str;
      }
    }

    public string IndicatesIfApplicationIsCurrentlyRunningMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(69);
        return temp_str;
      }
    }

    public string SelectApplicationToOpenMonitordMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(70);
        return temp_str;
      }
    }

    public string SelectMonitorToConnectMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(71);
        return temp_str;
      }
    }

    public string SelectMonitorToRenameMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(72);
        return temp_str;
      }
    }

    public string ChooseOneScreenToSendApplicationMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(73);
        return temp_str;
      }
    }

    public string SelectMonitorToSetBackgroundImageMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(74);
        return temp_str;
      }
    }

    /// <summary>
    /// The terminate confirmation uses two strings, IDs 75 and 76. The delete-from-database
    /// confirmation further down follows the same pattern with IDs 242 and 243.
    /// </summary>
    public string OperationWillTerminateSelectedProcessesMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(75);
        return temp_str;
      }
    }

    public string KillSelectedProcessesMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(76);
        return temp_str;
      }
    }

    public string RenameDisplayTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(77);
        return temp_str;
      }
    }

    /// <summary>
    /// The send strings run from ID 78 to 82 in declaration order, through SendAndSaveTxt.
    /// SaveAndSendTxt further down is a separate entry, ID 246.
    /// </summary>
    public string SendToSelectedMonitorTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(78);
        return temp_str;
      }
    }

    public string SendToPrimaryScreenTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(79);
        return temp_str;
      }
    }

    public string SendToSelectedScreenTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(80);
        return temp_str;
      }
    }

    public string SendTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(81);
        return temp_str;
      }
    }

    public string SendAndSaveTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(82);
        return temp_str;
      }
    }
    
    public string SaveTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(83);
        return temp_str;
      }
    }

    public string DeleteTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(84);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 85. The later SendAll property reads ID 262 and SendAllSimplePlaylist reads ID 263,
    /// so each of the three has its own translation.
    /// </summary>
    public string SendAllTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(85);
        return temp_str;
      }
    }

    /// <summary>
    /// The tooltip strings run from ID 86 to 95 without gaps, in the same order as these
    /// properties.
    /// </summary>
    public string SelectMonitorFromListBelowToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(86);
        return temp_str;
      }
    }

    public string TransferCurrentlyRunningApplicationToSpecificMonitorToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(87);
        return temp_str;
      }
    }

    public string CurrentlyRunningApplicationOnSpecificMonitorToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(88);
        return temp_str;
      }
    }

    public string SendSelectedApplicationFromLisToCurrentSelectedScreenToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(89);
        return temp_str;
      }
    }

    public string RefreshApplicationsInformationToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(90);
        return temp_str;
      }
    }

    public string SendSelectedApplicationFromListToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(91);
        return temp_str;
      }
    }

    public string SendSelectedApplicationFromListAndSaveInDatabaseToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(92);
        return temp_str;
      }
    }

    public string SaveSelectedApplicationFromListInDatabaseToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(93);
        return temp_str;
      }
    }

    public string DeleteSelectedApplicationFromDatabaseToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(94);
        return temp_str;
      }
    }

    public string SendAllApplicationsInListAboveToolTip
    {
      get
      {
        string temp_str = this.Locale.GetString(95);
        return temp_str;
      }
    }

    public string ApplicationsToRunningTitle
    {
      get
      {
        string temp_str = this.Locale.GetString(96);
        return temp_str;
      }
    }

    public string SelectApplicationToRunTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(97);
        return temp_str;
      }
    }

    public string SelectApplicationToOpenTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(98);
        return temp_str;
      }
    }

    public string AddParametersOptTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(99);
        return temp_str;
      }
    }

    public string BrowseTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(100);
        return temp_str;
      }
    }

    /// <summary>
    /// OkTxt and CancelTxt read IDs 101 and 102. CloseTxt and ApplyTxt further down read IDs 201
    /// and 189.
    /// </summary>
    public string OkTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(101);
        return temp_str;
      }
    }

    public string CancelTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(102);
        return temp_str;
      }
    }

    public string RemoveFromCacheTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(103);
        return temp_str;
      }
    }

    public string ClearAllCacheTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(104);
        return temp_str;
      }
    }

    public string EnterNewNameForTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(105);
        return temp_str;
      }
    }

    public string NameRequiredMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(106);
        return temp_str;
      }
    }

    public string SelectedScreenTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(107);
        return temp_str;
      }
    }

    public string AboutBravavanTechnologiesZENLELINTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(108);
        return temp_str;
      }
    }

    public string ProductNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(109);
        return temp_str;
      }
    }

    public string VersionTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(110) + " " + Dictionary.verNumber;
        return temp_str;
      }
    }

    public string CopyrightTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(111);
        return temp_str;
      }
    }

    public string CompanyNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(112);
        return temp_str;
      }
    }

    public string PropertiesOfTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(113);
        return temp_str;
      }
    }

    public string ScreenIDTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(114);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 115, separate from NameTxt's 42. The trailing underscore is the only difference in
    /// the name.
    /// </summary>
    public string Name_Txt
    {
      get
      {
        string temp_str = this.Locale.GetString(115);
        return temp_str;
      }
    }

    /// <summary>
    /// The screen-detail labels run from ID 116 to 120 in order, ending with ScreenWorkingAreaTxt.
    /// </summary>
    public string ResolutionTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(116);
        return temp_str;
      }
    }

    public string WindowsScreenIndexTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(117);
        return temp_str;
      }
    }

    public string WindowsNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(118);
        return temp_str;
      }
    }

    public string ScreenBoundsTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(119);
        return temp_str;
      }
    }

    public string ScreenWorkingAreaTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(120);
        return temp_str;
      }
    }

    public string OpenFileTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(121);
        return temp_str;
      }
    }

    public string ScreenNameRequiredMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(122);
        return temp_str;
      }
    }

    public string DatabaseIsUpdatedMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(123);
        return temp_str;
      }
    }

    /// <summary>
    /// ScreenIDMsg (124) and DoesNotExistMsg (125) are returned as two separate strings. Any ID
    /// placed between them comes from the caller, not from this class.
    /// </summary>
    public string ScreenIDMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(124);
        return temp_str;
      }
    }

    public string DoesNotExistMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(125);
        return temp_str;
      }
    }

    public string TaskWasNoImplementedMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(126);
        return temp_str;
      }
    }

    public string CheckIfApplicationAlreadyRunningAndCanHaveMultipleInstancesMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(127);
        return temp_str;
      }
    }

    /// <summary>
    /// ProcessMsg (128) and IsNotRunningMsg (129) are also separate strings, and this class joins
    /// nothing between them.
    /// </summary>
    public string ProcessMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(128);
        return temp_str;
      }
    }

    public string IsNotRunningMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(129);
        return temp_str;
      }
    }

    public string DuplicateDeviceNameMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(130);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 131. LanguagesTxt reads ID 132, which is a plain label and is not tied to what
    /// GetLocales returns.
    /// </summary>
    public string DefaultSizeTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(131);
        return temp_str;
      }
    }

    public string LanguagesTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(132);
        return temp_str;
      }
    }

    public string LayoutSavedMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(133);
        return temp_str;
      }
    }

    public string PressOkToRefreshProcesses
    {
      get
      {
        string temp_str = this.Locale.GetString(134);
        return temp_str;
      }
    }

    public string CanNotKillProcessMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(135);
        return temp_str;
      }
    }
    
    public string CollapseTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(136);
        return temp_str;
      }
    }

    public string ExpandTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(137);
        return temp_str;
      }
    }

    public string HideIconInTaskbarTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(138);
        return temp_str;
      }
    }

    public string RegistrationMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(139);
        return temp_str;
      }
    }

    public string ProductRegistrationTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(140);
        return temp_str;
      }
    }

    public string SaveConfigurationFileTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(141);
        return temp_str;
      }
    }

    public string FileWasCreatedSuccessfullyInMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(142);
        return temp_str;
      }
    }

    public string SendFileToSupplierMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(143);
        return temp_str;
      }
    }

    /// <summary>
    /// LicenseFileDirMsg reads ID 144, while LicenseFileDirectoryTxt further down reads ID 171.
    /// They are separate entries despite the similar names.
    /// </summary>
    public string LicenseFileDirMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(144);
        return temp_str;
      }
    }

    public string NoOfMonitorsTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(145);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads the same ID 110 as VersionTxt but returns it unchanged, with no space or version
    /// number added. It also skips the file read that VersionTxt triggers.
    /// </summary>
    public string Version2Txt
    {
      get
      {
        string temp_str = this.Locale.GetString(110);
        return temp_str;
      }
    }

    /// <summary>
    /// The registration field labels run from ID 146 to 150. The matching prompts further down use
    /// IDs 155 to 158 and cover first name, last name, e-mail and telephone, but not the business
    /// name.
    /// </summary>
    public string FirstNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(146);
        return temp_str;
      }
    }

    public string LastNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(147);
        return temp_str;
      }
    }

    public string BusinessNameTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(148);
        return temp_str;
      }
    }

    public string EmailTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(149);
        return temp_str;
      }
    }

    public string TelNoTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(150);
        return temp_str;
      }
    }

    public string TypeOfLicenseTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(151);
        return temp_str;
      }
    }

    public string CurrentLicenseInfoTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(152);
        return temp_str;
      }
    }

    public string CreateLicenseRequestTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(153);
        return temp_str;
      }
    }

    public string LicenseRequestTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(154);
        return temp_str;
      }
    }

    public string EnterFirstNameMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(155);
        return temp_str;
      }
    }

    public string EnterLastNameMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(156);
        return temp_str;
      }
    }

    public string EnterYourEmailMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(157);
        return temp_str;
      }
    }

    public string EnterYourTelNumberMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(158);
        return temp_str;
      }
    }

    /// <summary>
    /// The license-state messages read IDs 159 to 161. The yearly and permanent labels read IDs 162
    /// and 163.
    /// </summary>
    public string YouHaveTriaVersionOfLicenseMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(159);
        return temp_str;
      }
    }

    public string YourLicenseIsPermanentMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(160);
        return temp_str;
      }
    }

    public string YourLicenseIsUptoMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(161);
        return temp_str;
      }
    }

    public string YearlyTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(162);
        return temp_str;
      }
    }

    public string PermanentTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(163);
        return temp_str;
      }
    }

    public string AdvancedOptionsTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(164);
        return temp_str;
      }
    }

    public string ToSaveChangesMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(165);
        return temp_str;
      }
    }

    public string LicensedToMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(166);
        return temp_str;
      }
    }

    public string NoOfExtendedMonitorsMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(167);
        return temp_str;
      }
    }

    public string ExpirationDateMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(168);
        return temp_str;
      }
    }

    public string YourLicenseHasExpiredMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(169);
        return temp_str;
      }
    }

    public string ThereIsNoLicenseMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(170);
        return temp_str;
      }
    }

    public string LicenseFileDirectoryTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(171);
        return temp_str;
      }
    }

    public string EvaluationMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(172);
        return temp_str;
      }
    }

    /// <summary>
    /// YouCurrentlyHaveMsg (173) and DaysLeftBeforeLicenseExpiresMsg (174) are returned as two
    /// separate strings. This class inserts no day count between them.
    /// </summary>
    public string YouCurrentlyHaveMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(173);
        return temp_str;
      }
    }

    public string DaysLeftBeforeLicenseExpiresMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(174);
        return temp_str;
      }
    }

    public string TheLicenseIsNotValidMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(175);
        return temp_str;
      }
    }

    /// <summary>
    /// Reads ID 176. The shorter Edit property near the end reads ID 347, so the two are not
    /// interchangeable.
    /// </summary>
    public string EditTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(176);
        return temp_str;
      }
    }

    public string SetToPersistenceModeTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(177);
        return temp_str;
      }
    }
    
    public string ProcessNotRunningPressOkToRefreshMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(178);
        return temp_str;
      }
    }

    public string SchedulerTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(179);
        return temp_str;
      }
    }

    public string EnableSchedulerTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(180);
        return temp_str;
      }
    }

    public string FirstlySaveApplicationInDBMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(181);
        return temp_str;
      }
    }

    public string PlayTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(182);
        return temp_str;
      }
    }

    public string StopTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(183);
        return temp_str;
      }
    }

    public string SelectedScreenLbl
    {
      get
      {
        string temp_str = this.Locale.GetString(184);
        return temp_str;
      }
    }

    /// <summary>
    /// HHLbl and MMLbl read the neighbouring IDs 185 and 186.
    /// </summary>
    public string HHLbl
    {
      get
      {
        string temp_str = this.Locale.GetString(185);
        return temp_str;
      }
    }

    public string MMLbl
    {
      get
      {
        string temp_str = this.Locale.GetString(186);
        return temp_str;
      }
    }

    public string ThereAreNoEnableSchedulerMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(187);
        return temp_str;
      }
    }

    public string PleaseEnableNetworkCardInOrderToContinueMsg
    {
      get
      {
        string temp_str = this.Locale.GetString(188);
        return temp_str;
      }
    }

    public string ApplyTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(189);
        return temp_str;
      }
    }

    public string PlaylistSettingsTxt
    {
      get
      {
        string temp_str = this.Locale.GetString(190);
        return temp_str;
      }
    }

    /// <summary>
    /// The explanation is split across three consecutive IDs, 191 to 193. Each property returns
    /// only its own part, and this class does no joining.
    /// </summary>
    public string SchedulerPlaylistExplanationPart1Txt
    {
      get
      {
        string temp_str = this.Locale.GetString(191);
        return temp_str;
      }
    }

    public string SchedulerPlaylistExplanationPart2Txt
    {
      get
      {
        string temp_str = this.Locale.GetString(192);
        return temp_str;
      }
    }

    public string SchedulerPlaylistExplanationPart3Txt
    {
      get
      {
        string temp_str = this.Locale.GetString(193);
        return temp_str;
      }
    }

    public string ApplicationHasNotBeenSentMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(194);
            return temp_str;
        }
    }

    /// <summary>
    /// Reads ID 195, separate from ApplicationHasNotBeenSentMsg's 194.
    /// </summary>
    public string WithPIDMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(195);
            return temp_str;
        }
    }

    public string SingleAppSchedulerIsRunningOnScreenMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(196);
            return temp_str;
        }
    }

    public string DoYouWantToStopSchedulerAndContinueMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(197);
            return temp_str;
        }
    }

    public string WrongInputDataMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(198);
            return temp_str;
        }
    }

    public string PlaylistAppSchedulerIsRunningOnScreenMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(199);
            return temp_str;
        }
    }

    /// <summary>
    /// Reads ID 200. The Calendar property further down reads ID 261, and the two are separate
    /// entries.
    /// </summary>
    public string CalendarTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(200);
            return temp_str;
        }
    }

    public string CloseTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(201);
            return temp_str;
        }
    }

    public string NewTaskTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(202);
            return temp_str;
        }
    }

    /// <summary>
    /// Daily, weekly and monthly read IDs 203, 204 and 205, in that order.
    /// </summary>
    public string DailyTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(203);
            return temp_str;
        }
    }

    public string WeeklyTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(204);
            return temp_str;
        }
    }
    
    public string MonthlyTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(205);
            return temp_str;
        }
    }
    
    public string SingleApplicationSchedulerTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(206);
            return temp_str;
        }
    }

    public string EventOccursTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(207);
            return temp_str;
        }
    }

    public string EveryDayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(208);
            return temp_str;
        }
    }

    public string SelectedDaysTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(209);
            return temp_str;
        }
    }

    public string DateRangeTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(210);
            return temp_str;
        }
    }

    public string EventDurationTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(211);
            return temp_str;
        }
    }
    
    public string AllDayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(212);
            return temp_str;
        }
    }

    public string SpecificTimeTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(213);
            return temp_str;
        }
    }

    public string DurationTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(214);
            return temp_str;
        }
    }

    /// <summary>
    /// ExactTimeTxt reads ID 215. Start and end times follow at 216 and 217, and the plain Start
    /// and End labels at 225 and 226.
    /// </summary>
    public string ExactTimeTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(215);
            return temp_str;
        }
    }

    public string StartTimeTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(216);
            return temp_str;
        }
    }

    public string EndTimeTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(217);
            return temp_str;
        }
    }
    
    /// <summary>
    /// The full day names read IDs 218 to 224, starting with Sunday. The abbreviations further down
    /// keep the same order at IDs 233 to 239, so each short form sits 15 IDs above its full name,
    /// for example Monday 219 and Mon 234.
    /// </summary>
    public string SundayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(218);
            return temp_str;
        }
    }

    public string MondayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(219);
            return temp_str;
        }
    }

    public string TuesdayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(220);
            return temp_str;
        }
    }

    public string WednesdayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(221);
            return temp_str;
        }
    }

    public string ThursdayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(222);
            return temp_str;
        }
    }

    public string FridayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(223);
            return temp_str;
        }
    }

    public string SaturdayTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(224);
            return temp_str;
        }
    }

    public string StartTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(225);
            return temp_str;
        }
    }

    public string EndTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(226);
            return temp_str;
        }
    }

    /// <summary>
    /// EnablePlaylistTxt reads ID 227 and EnableCalendarTxt reads ID 228. UsePlaylist and
    /// UseCalander further down read IDs 303 and 304.
    /// </summary>
    public string EnablePlaylistTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(227);
            return temp_str;
        }
    }
    
    public string EnableCalendarTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(228);
            return temp_str;
        }
    }

    public string KillOldProcessAfterNewProcessIsOpenedTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(229);
            return temp_str;
        }
    }

    public string OverridePlaylistSettingsTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(230);
            return temp_str;
        }
    }

    public string NewTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(231);
            return temp_str;
        }
    }

    public string AddTaskTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(232);
            return temp_str;
        }
    }
    
    /// <summary>
    /// Reads ID 233, which is 15 above SundayTxt's 218. The same offset holds through SatTxt at
    /// 239.
    /// </summary>
    public string SunTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(233);
            return temp_str;
        }
    }

    public string MonTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(234);
            return temp_str;
        }
    }

    public string TueTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(235);
            return temp_str;
        }
    }

    public string WedTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(236);
            return temp_str;
        }
    }

    public string ThuTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(237);
            return temp_str;
        }
    }

    public string FriTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(238);
            return temp_str;
        }
    }
    
    public string SatTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(239);
            return temp_str;
        }
    }

    /// <summary>
    /// Reads ID 240, right after the last abbreviation, SatTxt's 239.
    /// </summary>
    public string YouNeedToSelectDayMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(240);
            return temp_str;
        }
    }

    public string TaskWasNotCreatedMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(241);
            return temp_str;
        }
    }

    public string OperationWillDeleteSelectedProcessesFromDBMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(242);
            return temp_str;
        }
    }

    public string DeleteSelectedProcessesMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(243);
            return temp_str;
        }
    }

    /// <summary>
    /// RefreshWillStopPlaylistMsg (244) and RefreshWillStopPlaylistCalendarMsg (247) are separate
    /// entries, with IDs 245 and 246 between them.
    /// </summary>
    public string RefreshWillStopPlaylistMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(244);
            return temp_str;
        }
    }

    public string YouWillNeedActivateThemAgainMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(245);
            return temp_str;
        }
    }

    public string SaveAndSendTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(246);
            return temp_str;
        }
    }

    public string RefreshWillStopPlaylistCalendarMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(247);
            return temp_str;
        }
    }

    /// <summary>
    /// The group strings read IDs 248 to 255 in declaration order. ID 256 belongs to
    /// ListOfApplicationsForGroupTxt near the top of the class, and GroupNameExist picks up again
    /// at 257.
    /// </summary>
    public string AddToGroup
    {
        get
        {
            string temp_str = this.Locale.GetString(248);
            return temp_str;
        }
    }
    public string DeleteGroup
    {
        get
        {
            string temp_str = this.Locale.GetString(249);
            return temp_str;
        }
    }
    public string RemoveFromGroup
    {
        get
        {
            string temp_str = this.Locale.GetString(250);
            return temp_str;
        }
    }
    public string AddNewGroup
    {
        get
        {
            string temp_str = this.Locale.GetString(251);
            return temp_str;
        }
    }
    public string EditGroups
    {
        get
        {
            string temp_str = this.Locale.GetString(252);
            return temp_str;
        }
    }
    public string Monitors
    {
        get
        {
            string temp_str = this.Locale.GetString(253);
            return temp_str;
        }
    }
    public string SelectGroup
    {
        get
        {
            string temp_str = this.Locale.GetString(254);
            return temp_str;
        }
    }
    public string Confirmation
    {
        get
        {
            string temp_str = this.Locale.GetString(255);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 257, skipping 256, which another property near the top of the class reads.
    /// </summary>
    public string GroupNameExist
    {
        get
        {
            string temp_str = this.Locale.GetString(257);
            return temp_str;
        }
    }

    /// <summary>
    /// StartOptions reads ID 258, while StartOption, further down with no trailing s, reads ID 306.
    /// </summary>
    public string StartOptions
    {
        get
        {
            string temp_str = this.Locale.GetString(258);
            return temp_str;
        }
    }
    /// <summary>
    /// SendAll, Calendar, SimplePlaylist and None read IDs 262, 261, 260 and 259, the reverse of
    /// their order here. SendAllSimplePlaylist then continues at 263.
    /// </summary>
    public string SendAll
    {
        get
        {
            string temp_str = this.Locale.GetString(262);
            return temp_str;
        }
    }
    public string Calendar
    {
        get
        {
            string temp_str = this.Locale.GetString(261);
            return temp_str;
        }
    }
    public string SimplePlaylist
    {
        get
        {
            string temp_str = this.Locale.GetString(260);
            return temp_str;
        }
    }
    public string None
    {
        get
        {
            string temp_str = this.Locale.GetString(259);
            return temp_str;
        }
    }
    public string SendAllSimplePlaylist
    {
        get
        {
            string temp_str = this.Locale.GetString(263);
            return temp_str;
        }
    }
    public string StartOptionsFormDesc
    {
        get
        {
            string temp_str = this.Locale.GetString(264);
            return temp_str;
        }
    }
    /// <summary>
    /// The three colour strings read IDs 282 to 284, although they come before IdentifyScreen's 265
    /// in the class. The IDs between them appear further down.
    /// </summary>
    public string ScreenColorDialogText
    {
        get
        {
            string temp_str = this.Locale.GetString(282);
            return temp_str;
        }
    }
    public string colorIndicatorsText
    {
        get
        {
            string temp_str = this.Locale.GetString(283);
            return temp_str;
        }
    }
    public string colorIndicatorsEnableDisableText
    {
        get
        {
            string temp_str = this.Locale.GetString(284);
            return temp_str;
        }
    }
    /// <summary>
    /// The identify strings read IDs 265 to 268 as start/stop pairs, first for one screen and then
    /// for all screens. StartStopIdentifyallScreens is a separate entry, ID 286.
    /// </summary>
    public string IdentifyScreen
    {
        get
        {
            string temp_str = this.Locale.GetString(265);
            return temp_str;
        }
    }

    public string StopIdentifyScreen
    {
        get
        {
            string temp_str = this.Locale.GetString(266);
            return temp_str;
        }
    }

    public string IdentifyAllscreens
    {
        get
        {
            string temp_str = this.Locale.GetString(267);
            return temp_str;
        }
    }
    public string StopIdentifyAllscreens
    {
        get
        {
            string temp_str = this.Locale.GetString(268);
            return temp_str;
        }
    }
    /// <summary>
    /// The update strings read IDs 269 to 272. Later update messages continue from ID 289 to 301.
    /// </summary>
    public string Checkforupdates
    {
        get
        {
            string temp_str = this.Locale.GetString(269);
            return temp_str;
        }
    }

    public string Checkingforupdates
    {
        get
        {
            string temp_str = this.Locale.GetString(270);
            return temp_str;
        }
    }

    public string AutoUpdate
    {
        get
        {
            string temp_str = this.Locale.GetString(271);
            return temp_str;
        }
    }
    public string DownloadUpgradePackage
    {
        get
        {
            string temp_str = this.Locale.GetString(272);
            return temp_str;
        }
    }
    /// <summary>
    /// The window-state strings read IDs 273 to 275. Maxsimized keeps its name as declared.
    /// </summary>
    public string SelectWindowState
    {
        get
        {
            string temp_str = this.Locale.GetString(273);
            return temp_str;
        }
    }
    public string Regular
    {
        get
        {
            string temp_str = this.Locale.GetString(274);
            return temp_str;
        }
    }
    public string Maxsimized
    {
        get
        {
            string temp_str = this.Locale.GetString(275);
            return temp_str;
        }
    }
    public string NoSchedule
    {
        get
        {
            string temp_str = this.Locale.GetString(276);
            return temp_str;
        }
    }
    /// <summary>
    /// SchedulerSettings reads ID 277. SchedulerTxt, Showscheduleroptions and NoSchedule read IDs
    /// 179, 302 and 276.
    /// </summary>
    public string SchedulerSettings
    {
        get
        {
            string temp_str = this.Locale.GetString(277);
            return temp_str;
        }
    }
    public string ApplicationsInterval
    {
        get
        {
            string temp_str = this.Locale.GetString(278);
            return temp_str;
        }
    }
    public string SaveAndClose
    {
        get
        {
            string temp_str = this.Locale.GetString(279);
            return temp_str;
        }
    }

    /// <summary>
    /// StopSchedulerAndContinueToGroupsMsg (280) and
    /// StopSchedulerAndContinueToEnableDisableColorsMsg (285) are separate entries.
    /// DoYouWantToStopSchedulerAndContinueMsg further up reads ID 197.
    /// </summary>
    public string StopSchedulerAndContinueToGroupsMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(280);
            return temp_str;
        }
    }
    public string NotAutomaticSchedulerMustHaveAtLeastOneRunningApp
    {
        get
        {
            string temp_str = this.Locale.GetString(281);
            return temp_str;
        }
    }
    public string StopSchedulerAndContinueToEnableDisableColorsMsg
    {
        get
        {
            string temp_str = this.Locale.GetString(285);
            return temp_str;
        }
    }
    public string StartStopIdentifyallScreens
    {
        get
        {
            string temp_str = this.Locale.GetString(286);
            return temp_str;
        }
    }
    public string StopDuplication
    {
        get
        {
            string temp_str = this.Locale.GetString(287);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 288. The next property, NewVersionFound, continues at 289.
    /// </summary>
    public string GenerateReportPackage
    {
        get
        {
            string temp_str = this.Locale.GetString(288);
            return temp_str;
        }
    }
    public string NewVersionFound
    {
        get
        {
            string temp_str = this.Locale.GetString(289);
            return temp_str;
        }
    }
    public string VersionIsUpToDate
    {
        get
        {
            string temp_str = this.Locale.GetString(290);
            return temp_str;
        }
    }
    /// <summary>
    /// FailedCloseForUpdate through AppIsCurrentlyRunning read consecutive IDs 291 to 295. This
    /// class combines none of them.
    /// </summary>
    public string FailedCloseForUpdate
    {
        get
        {
            string temp_str = this.Locale.GetString(291);
            return temp_str;
        }
    }
    public string CanotUpdateWhileAppOpen
    {
        get
        {
            string temp_str = this.Locale.GetString(292);
            return temp_str;
        }
    }
    public string  IfToCloseProgram
    {
        get
        {
            string temp_str = this.Locale.GetString(293);
            return temp_str;
        }
    }
    public string PleaseCloseZENLELIN
    {
        get
        {
            string temp_str = this.Locale.GetString(294);
            return temp_str;
        }
    }
    public string AppIsCurrentlyRunning
    {
        get
        {
            string temp_str = this.Locale.GetString(295);
            return temp_str;
        }
    }
    public string CouldNotConnectToServer
    {
        get
        {
            string temp_str = this.Locale.GetString(296);
            return temp_str;
        }
    }
    public string CouldNotExportData
    {
        get
        {
            string temp_str = this.Locale.GetString(297);
            return temp_str;
        }
    }
    public string CouldnotclearTempfolder
    {
        get
        {
            string temp_str = this.Locale.GetString(298);
            return temp_str;
        }
    }
    public string couldeNotUpdateTheseFiles
    {
        get
        {
            string temp_str = this.Locale.GetString(299);
            return temp_str;
        }
    }
    public string Pleasewait
    {
        get
        {
            string temp_str = this.Locale.GetString(300);
            return temp_str;
        }
    }
    public string InstalationCurropt
    {
        get
        {
            string temp_str = this.Locale.GetString(301);
            return temp_str;
        }
    }
    public string Showscheduleroptions
    {
        get
        {
            string temp_str = this.Locale.GetString(302);
            return temp_str;
        }
    }
    public string UsePlaylist
    {
        get
        {
            string temp_str = this.Locale.GetString(303);
            return temp_str;
        }
    }
    public string UseCalander
    {
        get
        {
            string temp_str = this.Locale.GetString(304);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 305. FullPathTxt near the top reads ID 51, and C# keeps the two apart by case.
    /// </summary>
    public string fullPathTxt
    {
        get
        {
            string temp_str = this.Locale.GetString(305);
            return temp_str;
        }
    }
    public string StartOption
    {
        get
        {
            string temp_str = this.Locale.GetString(306);
            return temp_str;
        }
    }
    public string ShowHideLabels
    {
        get
        {
            string temp_str = this.Locale.GetString(307);
            return temp_str;
        }
    }
    /// <summary>
    /// The mode names read IDs 308 to 311. The descriptions read 312 to 314 and sit three IDs above
    /// their mode, for example EldeLinExMode 309 and EldeLinExModeDesc 312. EldeLinDragAndDrop at
    /// 308 has no description property.
    /// </summary>
    public string EldeLinDragAndDrop
    {
        get
        {
            string temp_str = this.Locale.GetString(308);
            return temp_str;
        }
    }
    public string EldeLinExMode
    {
        get
        {
            string temp_str = this.Locale.GetString(309);
            return temp_str;
        }
    }
    public string EldeLinMirrorMode
    {
        get
        {
            string temp_str = this.Locale.GetString(310);
            return temp_str;
        }
    }
    public string EldeLinWallMode
    {
        get
        {
            string temp_str = this.Locale.GetString(311);
            return temp_str;
        }
    }
    public string EldeLinExModeDesc
    {
        get
        {
            string temp_str = this.Locale.GetString(312);
            return temp_str;
        }
    }
    public string EldeLinMirrorModeDesc
    {
        get
        {
            string temp_str = this.Locale.GetString(313);
            return temp_str;
        }
    }
    public string EldeLinWallModeDesc
    {
        get
        {
            string temp_str = this.Locale.GetString(314);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 315. The next property, EldeLinIDeleteGroup, reads ID 317, and no property here
    /// reads 316.
    /// </summary>
    public string EldeLinDeviceLimit
    {
        get
        {
            string temp_str = this.Locale.GetString(315);
            return temp_str;
        }
    }
    public string EldeLinIDeleteGroup
    {
        get
        {
            string temp_str = this.Locale.GetString(317);
            return temp_str;
        }
    }

    /// <summary>
    /// The display-configuration strings read IDs 318 to 323. SaveProfile, at ID 334, is not next
    /// to AddProfile, LoadProfile and DeleteProfile.
    /// </summary>
    public string DisplaysConfiguration
    {
        get
        {
            string temp_str = this.Locale.GetString(318);
            return temp_str;
        }
    }
    public string DisplayConfigurationTool
    {
        get
        {
            string temp_str = this.Locale.GetString(319);
            return temp_str;
        }
    }
    public string SetQuality
    {
        get
        {
            string temp_str = this.Locale.GetString(320);
            return temp_str;
        }
    }
    public string AddProfile
    {
        get
        {
            string temp_str = this.Locale.GetString(321);
            return temp_str;
        }
    }
    public string LoadProfile
    {
        get
        {
            string temp_str = this.Locale.GetString(322);
            return temp_str;
        }
    }
    public string DeleteProfile
    {
        get
        {
            string temp_str = this.Locale.GetString(323);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 324, distinct from the group strings at 248 to 257.
    /// </summary>
    public string Group
    {
        get
        {
            string temp_str = this.Locale.GetString(324);
            return temp_str;
        }
    }
    public string Rows
    {
        get
        {
            string temp_str = this.Locale.GetString(325);
            return temp_str;
        }
    }
    public string Columns
    {
        get
        {
            string temp_str = this.Locale.GetString(326);
            return temp_str;
        }
    }
    public string ResolutionPerScreen
    {
        get
        {
            string temp_str = this.Locale.GetString(327);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 328 on each access.
    /// </summary>
    public string w
    {
        get
        {
            string temp_str = this.Locale.GetString(328);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 329 on each access.
    /// </summary>
    public string h
    {
        get
        {
            string temp_str = this.Locale.GetString(329);
            return temp_str;
        }
    }
    public string BezelCorrection
    {
        get
        {
            string temp_str = this.Locale.GetString(330);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 333. After BezelCorrection's 330, no property here reads IDs 331 or 332.
    /// </summary>
    public string Reset
    {
        get
        {
            string temp_str = this.Locale.GetString(333);
            return temp_str;
        }
    }
    public string SaveProfile
    {
        get
        {
            string temp_str = this.Locale.GetString(334);
            return temp_str;
        }
    }
    /// <summary>
    /// The profile prompts read IDs 335 to 338. The limit text is returned as stored, and this
    /// class does not check any length.
    /// </summary>
    public string EnterProfileName
    {
        get
        {
            string temp_str = this.Locale.GetString(335);
            return temp_str;
        }
    }
    public string ProfileNameNotSpecified
    {
        get
        {
            string temp_str = this.Locale.GetString(336);
            return temp_str;
        }
    }
    public string AreYouSureYouWantToDelete
    {
        get
        {
            string temp_str = this.Locale.GetString(337);
            return temp_str;
        }
    }
    public string ProfileLengthUpTo20Chars
    {
        get
        {
            string temp_str = this.Locale.GetString(338);
            return temp_str;
        }
    }
    public string Required
    {
        get
        {
            string temp_str = this.Locale.GetString(339);
            return temp_str;
        }
    }
    public string FunctionSelection
    {
        get
        {
            string temp_str = this.Locale.GetString(340);
            return temp_str;
        }
    }
    public string ContentMirroring
    {
        get
        {
            string temp_str = this.Locale.GetString(341);
            return temp_str;
        }
    }
    public string MirrorContentFromOneMonitorsToAllOtherScreensInTheGroup
    {
        get
        {
            string temp_str = this.Locale.GetString(342);
            return temp_str;
        }
    }
    public string VideoWall
    {
        get
        {
            string temp_str = this.Locale.GetString(343);
            return temp_str;
        }
    }
    public string SpanAnyApplication
    {
        get
        {
            string temp_str = this.Locale.GetString(344);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 345, the third of the name-like labels after NameTxt's 42 and Name_Txt's 115.
    /// </summary>
    public string Name
    {
        get
        {
            string temp_str = this.Locale.GetString(345);
            return temp_str;
        }
    }
    public string NoGroups
    {
        get
        {
            string temp_str = this.Locale.GetString(346);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 347. EditTxt further up reads ID 176.
    /// </summary>
    public string Edit
    {
        get
        {
            string temp_str = this.Locale.GetString(347);
            return temp_str;
        }
    }
    public string TimeLeft
    {
        get
        {
            string temp_str = this.Locale.GetString(348);
            return temp_str;
        }
    }
    public string YouShouldApplyChanges
    {
        get
        {
            string temp_str = this.Locale.GetString(349);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 350. The text is only returned here, and this class makes no check of its own.
    /// </summary>
    public string MustRunAsAdministrator
    {
        get
        {
            string temp_str = this.Locale.GetString(350);
            return temp_str;
        }
    }
    public string Rotate180
    {
        get
        {
            string temp_str = this.Locale.GetString(351);
            return temp_str;
        }
    }
    public string ApplyingNewSettings
    {
        get
        {
            string temp_str = this.Locale.GetString(352);
            return temp_str;
        }
    }
    public string OpenInFullScreen
    {
        get
        {
            string temp_str = this.Locale.GetString(353);
            return temp_str;
        }
    }
    /// <summary>
    /// Reads ID 354, the highest ID any property in this class reads.
    /// </summary>
    public string DeletedSuccessfully
    {
        get
        {
            string temp_str = this.Locale.GetString(354);
            return temp_str;
        }
    }
    #endregion
  }
}
