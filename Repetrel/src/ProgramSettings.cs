using System.IO;

namespace Repetrel
{
    /// <summary>
    /// Reading of program files for the CNC loader.
    /// </summary>
    public static class ProgramSettings
    {
        /// <summary>
        /// The whole program file as one text; the caller splits it into lines at '\n' (a '\r'
        /// left by CR LF line ends is trimmed there).
        /// </summary>
        public static string loadGCodeArray(string file)
        {
            return File.ReadAllText(file);
        }
    }
}
