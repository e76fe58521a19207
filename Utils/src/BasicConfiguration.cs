using System.Diagnostics;
using System.IO;

namespace Utils
{
    /// <summary>
    /// The slicer set-up: the Slic3r executable and its configuration folder, kept in the
    /// registry under the program root (Custom.BaseKey).
    /// </summary>
    public class BasicConfiguration
    {
        public static BasicConfiguration basicConf = new BasicConfiguration();

        public string Slic3rExecutable
        {
            get { return Custom.GetString("Slic3rExecutable", ""); }
            set { Custom.BaseKey.SetValue("Slic3rExecutable", value ?? ""); }
        }

        public string Slic3rConfigDir
        {
            get { return Custom.GetString("Slic3rConfigDir", ""); }
            set { Custom.BaseKey.SetValue("Slic3rConfigDir", value ?? ""); }
        }

        /// <summary>
        /// Major version of the Slic3r executable (1 for 1.x), read from its file version; 0 when
        /// the executable is unknown or carries no version.
        /// </summary>
        public int Slic3rVersionGroup
        {
            get
            {
                string exe = Slic3rExecutable;
                if (exe == "" || !File.Exists(exe)) return 0;
                return FileVersionInfo.GetVersionInfo(exe).FileMajorPart;
            }
        }
    }
}
