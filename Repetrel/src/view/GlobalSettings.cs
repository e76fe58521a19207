using System.IO;
using Utils;

namespace Repetrel.view
{
    /// <summary>
    /// The settings every part of the program shares: the work folder (registry value "workdir",
    /// default C:\Repetrel) and the print-history folder (value "printHistoryFolder", default
    /// C:\PrintHistory). The main window writes the print file and its temperature history there
    /// and watches the work folder for files handed over by a second start, so both folders are
    /// made when the settings are loaded.
    /// </summary>
    public class GlobalSettings
    {
        public string Workdir;
        public string PrintHistoryFolder;

        public GlobalSettings()
        {
            Workdir = RegMemory.GetString("workdir", "C:\\Repetrel");
            PrintHistoryFolder = RegMemory.GetString("printHistoryFolder", "C:\\PrintHistory");
            Directory.CreateDirectory(Workdir);
            Directory.CreateDirectory(PrintHistoryFolder);
        }
    }
}
