/*
 * Appends diagnostic lines to bootlog.txt in the current user's Personal (Documents) folder, one
 * line per LOG call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;
using System.Timers;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Utils
{
    public class BootLogWriter
    {

        public static string debug = "";
        public static TextWriterTraceListener asdf;
        public static string defaultLogFileFullFileName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\bootlog.txt";

        public static void LOG(LOGTYPE type, string messageToLog)
        {
            // Each line is the timestamp, two spaces, the user name, the type's text, a colon and
            // the message, ended by a bare \n; AppendAllText creates the file if it is missing.
            File.AppendAllText(defaultLogFileFullFileName, DateTime.Now.ToString("hh:mm:ss yyyy-MM-dd") + "  " + Environment.UserName + " " + type.ToString() + ":" + messageToLog + "\n");
        }
    }
}
