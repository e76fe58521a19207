namespace Utils
{
    /// <summary>
    /// The helper programs of the ecosystem page, stored as one text under the program root:
    /// one line per program, "path&lt;url&lt;label", in the page's slot order (0 Slic3r
    /// executable, 1 Slic3r configuration, 2 OpenSCAD, 3 FreeCAD, …).
    /// </summary>
    public class EcosystemConfiguration
    {
        public static EcosystemConfiguration ecosystemConf = new EcosystemConfiguration();

        public string EcosystemFileNames
        {
            get { return Custom.GetString("EcosystemFileNames", ""); }
            set { Custom.BaseKey.SetValue("EcosystemFileNames", value ?? ""); }
        }

        /// <summary>
        /// The path of slot index, or "" when the text has no such line.
        /// </summary>
        private string GetPath(int index)
        {
            string[] lines = EcosystemFileNames.Split('\n');
            if (index >= lines.Length) return "";
            return lines[index].Split('<')[0];
        }

        public string GetSlic3rEXEPath()
        {
            return GetPath(0);
        }

        public string GetSlic3rConfigPath()
        {
            return GetPath(1);
        }

        public string GetFreeCADPath()
        {
            return GetPath(3);
        }
    }
}
