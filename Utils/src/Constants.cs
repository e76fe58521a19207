namespace Utils
{
    /// <summary>
    /// Fixed folders and files of the program (Windows paths, as in the rest of the program).
    /// </summary>
    public static class Constants
    {
        /// <summary>Folder of the "Name = value" print-parameter files.</summary>
        public const string PRINT_PATH_PARAMETERS = "C:\\Repetrel\\Parameters";
        /// <summary>Default folder offered when a project is saved.</summary>
        public const string PRINT_PATH_PROJECTDEFAULTFOLDERPATH = "C:\\Repetrel\\Projects";
        /// <summary>The print file that the simulation view loads (the job last sent to print).</summary>
        public const string PRINT_PATH_SIMUATIONFILE = "c:\\PrintHistory\\ZalnotraPrintFile.Gcode";
        /// <summary>Output folder of mirrored and boolean-combined STL files; ends with a separator.</summary>
        public const string STL_COMPOSITON_DIR = "C:\\Repetrel\\Composition\\";
    }
}
