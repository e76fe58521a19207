/*
 * Appends one line per call to FIRMWAREUPGRADELOG.TXT in the user's Personal folder, creating the
 * file when absent.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace Utils
{
    public class LogWriter
    {
        public static string debug = "";
        public static TextWriterTraceListener asdf;
        public static string defaultLogFileFullFileName  = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\FIRMWAREUPGRADELOG.TXT";

        public static void WriteToApplicationLog(LOGTYPE type, string messageToLog)
        {
            // Line layout is timestamp, two spaces, user name, the type's text, a colon and the
            // message, ended by a bare \n.
            File.AppendAllText(defaultLogFileFullFileName, DateTime.Now.ToString("hh:mm:ss yyyy-MM-dd") + "  " + Environment.UserName + " " + type.ToString() + ":" + messageToLog + "\n");
        }

    }
}
