/*
 * Converts between group labels and stored group numbers. GetGroupNumber drops the first character
 * and any leading zeros, and SetGroupNumberFormat adds a group number to a fixed base.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.ServiceProcess;

namespace PelbeLix
{
    public static class mDisplay
    {
        public static string GetGroupNumber(string text)
        {
            // For "G007" this leaves "7". Text that doesn't parse to a nonzero number gives "0",
            // and an empty string throws on this first Remove.
            text = text.Remove(0, 1);
            int g = 0;
            Int32.TryParse(text, out g);
            if (g == 0) { text = "0"; }
            else
                for (int i = 0; i < text.Length; text = text.Remove(0, 1), i--, i++)
                {
                    if (text[i] != '0')
                        break;
                }
            return text;
        }

        public static uint SetGroupNumberFormat(string text)
        {
            uint val = 1073741824;
            int gr = 0;

            Int32.TryParse(text, out gr);

            val += (uint)gr;

            return val;
        }

    }
    
}
