/*
 * Holds one string per piece of interface text: labels for the modes, buttons and profile fields,
 * plus the prompts and messages shown to the user. It has no logic of its own; whatever fills it
 * decides every value.
 */
namespace PelbeLix
{
    /// <summary>
    /// Every member is an auto-property with no initializer, so a text that is never assigned stays
    /// null. Nothing here checks that a message such as ProfileNameShouldBeUpTo20Chars matches any
    /// limit the application applies.
    /// </summary>
    public class LocaleModel
    {
        public string DragAndDrop { get; set; }
        public string ExMode { get; set; }
        public string MirrorMode { get; set; }

        public string WallMode { get; set; }
        public string ExModeDesc { get; set; }
        public string MirrorModeDesc { get; set; }

        public string WallModeDesc { get; set; }
        public string Ok { get; set; }
        public string Cancel { get; set; }
        public string Apply { get; set; }

        public string DeleteGroup { get; set; }
        public string DeviceLimit { get; set; }

        public string Identify { get; set; }
        public string Title { get; set; }
        public string Group { get; set; }
        public string SetQuality { get; set; }
        public string AddProfile { get; set; }

        public string LoadProfile { get; set; }
        public string DeleteProfile { get; set; }
        public string Rows { get; set; }
        public string Columns { get; set; }

        public string ResolutionPerScreen { get; set; }
        public string W { get; set; }
        public string H { get; set; }
        public string BezelCorrection { get; set; }

        public string Reset { get; set; }
        public string SaveProfile { get; set; }
        public string EnterProfileName { get; set; }
        public string ProfileNameNotSpecified { get; set; }
        public string AreYouSureYouWantToDelete { get; set; }
        public string ProfileNameShouldBeUpTo20Chars { get; set; }
        public string Rotate180 { get; set; }
        public string YouShouldApplyChanges { get; set; }
        public string MustRunAsAdministrator { get; set; }
        public string DeletedSuccessfully { get; set; }
        public string ApplyingNewSettings { get; set; }
    }

}
