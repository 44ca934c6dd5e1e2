using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace PelbeLix
{
    /// <summary>
    /// Keeps the profiles as XML files, one per profile named by its Guid, in the ELDELIN folder
    /// under the machine-wide application data.
    /// </summary>
    public static class ProfileManager
    {
        private static readonly string profilesDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\ELDELIN\\Profiles";

        /// <summary>
        /// Read from the folder on every access, oldest first.
        /// </summary>
        public static List<Profile> Profiles
        {
            get
            {
                var profiles = new List<Profile>();
                if (!Directory.Exists(profilesDirectory))
                {
                    return profiles;
                }

                var serializer = new XmlSerializer(typeof(Profile));
                foreach (var file in Directory.GetFiles(profilesDirectory, "*.xml"))
                {
                    using (var reader = new StreamReader(file))
                    {
                        var profile = (Profile)serializer.Deserialize(reader);
                        profile.FileName = file;
                        profiles.Add(profile);
                    }
                }

                return profiles.OrderBy(p => p.Created).ToList();
            }
        }

        public static void SaveProfile(Profile profile)
        {
            Directory.CreateDirectory(profilesDirectory);
            profile.FileName = Path.Combine(profilesDirectory, profile.Guid + ".xml");
            using (var writer = new StreamWriter(profile.FileName))
            {
                new XmlSerializer(typeof(Profile)).Serialize(writer, profile);
            }
        }

        /// <summary>
        /// False when the profile's file can't be deleted.
        /// </summary>
        public static bool DeleteProfile(string guid)
        {
            try
            {
                File.Delete(Profiles.Single(p => p.Guid == guid).FileName);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteLog("Unable to delete profile " + guid, ex);
                return false;
            }
        }
    }
}
