using System;
using System.Diagnostics;
using System.IO;

namespace Repetrel
{
    /// <summary>
    /// A STEP (or IGES) model. It is meshed by FreeCAD, whose path is the FreeCAD entry of the
    /// ecosystem settings: a small FreeCAD script exports the model as an STL beside it (same
    /// name, extension .STL), and that mesh is loaded as an STL object. Afterwards FULLFILENAME
    /// names the STL, so a reload or a boolean operation reads the mesh. A file that already is
    /// an STL is loaded as it is.
    /// </summary>
    [Serializable]
    public class StepActionObject : STLActionObject
    {
        /// <summary>The longest wait for the converter.</summary>
        public const int ConvertTimeoutMs = 10 * 60 * 1000;

        public StepActionObject()
        {
            actionType = ActionType.STEPFIle;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (string.Equals(Path.GetExtension(filename), ".stl", StringComparison.OrdinalIgnoreCase))
                return base.LoadFile(filename, IsReload);
            if (!File.Exists(filename)) return false;

            string stlFile = Path.ChangeExtension(filename, ".STL");
            string log = ConvertToStl(filename, stlFile);
            if (RTBRawTextDisplay != null) RTBRawTextDisplay.Text = log;
            if (!File.Exists(stlFile))
            {
                LogMessage("STEP conversion failed: " + stlFile + " not found");
                return false;
            }
            return base.LoadFile(stlFile, IsReload);
        }

        /// <summary>
        /// Runs FreeCAD on a script that opens inFile and exports its first object as a mesh to
        /// outFile; waits for it and returns what it printed.
        /// </summary>
        public static string ConvertToStl(string inFile, string outFile)
        {
            string freeCad = Utils.EcosystemConfiguration.ecosystemConf.GetFreeCADPath();
            if (string.IsNullOrEmpty(freeCad)) return "FreeCAD path is not set.";
            string script = Path.Combine(Path.GetTempPath(), "RepetrelStepToStl.py");
            string inLiteral = inFile.Replace("\\", "\\\\").Replace("'", "\\'");
            string outLiteral = outFile.Replace("\\", "\\\\").Replace("'", "\\'");
            File.WriteAllText(script,
                "import FreeCAD\nimport sys\nimport Part\nimport Mesh\n\n" +
                "inFile, outFile = '" + inLiteral + "','" + outLiteral + "'\n\n" +
                "Part.open(inFile)\n" +
                "obj = [ FreeCAD.ActiveDocument.Objects[0] ]\n" +
                "Mesh.export(obj, outFile)\n");
            if (File.Exists(outFile)) File.Delete(outFile);
            ProcessStartInfo psi = new ProcessStartInfo(freeCad, "\"" + script + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            };
            try
            {
                using (Process p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit(ConvertTimeoutMs);
                    return output;
                }
            }
            catch (Exception e)
            {
                return "FreeCAD could not be started: " + e.Message;
            }
        }
    }
}
