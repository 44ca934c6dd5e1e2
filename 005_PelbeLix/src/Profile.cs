using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using PelbeLix.Enums;

namespace PelbeLix
{
    /// <summary>
    /// A saved layout of the three panels, stored as one XML file.
    /// </summary>
    public class Profile
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Product { get; set; }
        public DateTime Created { get; set; }
        public List<ProfileGroupData> Groups { get; set; }
        public List<ProfileScreenData> Screens { get; set; }

        /// <summary>
        /// The file the profile was read from.
        /// </summary>
        [XmlIgnore]
        public string FileName { get; set; }

        /// <summary>
        /// Only a profile saved by this product at this version can be loaded.
        /// </summary>
        [XmlIgnore]
        public bool IsValid
        {
            get { return Product == Application.ProductName && Version == Application.ProductVersion; }
        }
    }

    /// <summary>
    /// One video wall of a profile.
    /// </summary>
    public class ProfileGroupData
    {
        public FunctionType FunctionType { get; set; }
        public string GroupName { get; set; }
        public string GroupText { get; set; }
        public int BezelHeight { get; set; }
        public int BezelWidth { get; set; }
        public int WallDisplayCol { get; set; }
        public int WallDisplayHeight { get; set; }
        public int WallDisplayRow { get; set; }
        public int WallDisplayWidth { get; set; }
        public bool IsCurrent { get; set; }
    }

    /// <summary>
    /// One screen of a profile and the panel it was in.
    /// </summary>
    public class ProfileScreenData
    {
        public FunctionType FunctionType { get; set; }
        public string IdMappingValue { get; set; }
        public string ScndText { get; set; }
        public string ScreenName { get; set; }
        public string ScreenNumber { get; set; }
        public string GroupId { get; set; }
        public string WinId { get; set; }
        public bool IsRotated { get; set; }
    }
}
