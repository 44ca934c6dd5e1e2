/*
 * Appends one timestamped line per call to a text file in the user's local application data
 * folder. When an exception is passed, the line also gets its message, its stack trace and the
 * inner exception's message.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PelbeLix
{
    public static class Logger
    {
        public static void WriteLog(string text, Exception e = null)
        {
            // Any failure, such as a locked file, is swallowed, so logging never throws to the
            // caller.
            try
            {
                var fileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\zenlelin-eldelin-log.txt";

                if(e != null)
                {
                    text = string.Format("{0}. Exception Message: {1}. Stack trace: {2}. Inner Exception: {3}", text, e.Message, e.StackTrace, e.InnerException == null ? string.Empty : e.InnerException.Message);
                }

                var line = string.Format("{0} - {1}{2}", DateTime.Now, text, Environment.NewLine);

                File.AppendAllText(fileName, line);
            }
            catch (Exception)
            {
            }
        }
    }
}
