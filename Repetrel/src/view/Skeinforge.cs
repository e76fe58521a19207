using System.Diagnostics;
using System.IO;
using Utils;

namespace Repetrel.view
{
    /// <summary>
    /// The second slicer: runs the Skeinforge craft script with Python on an STL file
    /// (registry values "skeinforgePath", the Skeinforge folder, and "skeinforgePython", default
    /// "python"). Skeinforge writes "&lt;name&gt;_export.gcode" next to the STL; GcodeWritten
    /// reports it.
    /// </summary>
    public class Skeinforge
    {
        /// <summary>The Skeinforge driver the main window made; Slicer runs its slices here.</summary>
        public static Skeinforge skeinforge;

        public Slic3r.GcodeWrittenDelegate GcodeWritten;

        private Process process;

        public Skeinforge()
        {
            skeinforge = this;
        }

        /// <summary>Starts the slice; false when the craft script is not found or a slice runs.</summary>
        public bool RunSlice(string stlFile)
        {
            string craft = Path.Combine(RegMemory.GetString("skeinforgePath", ""), "skeinforge_application", "skeinforge_utilities", "skeinforge_craft.py");
            if (!File.Exists(craft) || (process != null && !process.HasExited)) return false;
            string gcodeFile = Path.Combine(Path.GetDirectoryName(stlFile), Path.GetFileNameWithoutExtension(stlFile) + "_export.gcode");
            Process started = new Process();
            started.StartInfo.FileName = RegMemory.GetString("skeinforgePython", "python");
            started.StartInfo.Arguments = "\"" + craft + "\" \"" + stlFile + "\"";
            started.StartInfo.UseShellExecute = false;
            started.StartInfo.CreateNoWindow = true;
            started.EnableRaisingEvents = true;
            started.Exited += (s, e) =>
            {
                if (started.ExitCode == 0 && File.Exists(gcodeFile) && GcodeWritten != null) GcodeWritten(gcodeFile);
            };
            process = started;
            started.Start();
            return true;
        }
    }
}
