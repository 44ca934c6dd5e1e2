using System;
using Microsoft.Win32;

namespace PelbeLix
{
    public static class RegistryExtensions
    {
        /// <summary>
        /// The DWORD value as hex text, so 26 gives "1A"; null when the value is missing.
        /// </summary>
        public static string DwordToString(this RegistryKey key, string name)
        {
            object value = key.GetValue(name);
            if (value == null)
            {
                return null;
            }

            return Convert.ToInt32(value).ToString("X");
        }
    }
}
