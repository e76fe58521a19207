using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Utils;

namespace Repetrel.view
{
    /// <summary>
    /// The slicer window: runs the external slicer program on an STL file with the chosen recipe
    /// folder (its print/, printer/ and filament/ settings) and reports the G-code file it wrote
    /// through GcodeWritten (the main window hands that on to the composer, which opens it). The
    /// slicer's own output is shown in the window. The program is the one set as the slicer
    /// executable (BasicConfiguration), else the first line of the ecosystem page.
    /// </summary>
    public class Slic3r : Form
    {
        /// <summary>The slicer window the main window made; Slicer runs its slices here.</summary>
        public static Slic3r slic3r;

        public delegate void GcodeWrittenDelegate(string gcodeFile);
        public GcodeWrittenDelegate GcodeWritten;

        public TextBox textBoxStlFile, textBoxRecipeFolder, textBoxOutput;
        /// <summary>The G-code file of the last slice that ended well, else "".</summary>
        public string LastGcodeFile = "";

        private Process sliceProcess;
        private List<Process> processes = new List<Process>();

        public Slic3r()
        {
            slic3r = this;
            Text = "Slicer";
            ClientSize = new Size(600, 400);
            textBoxStlFile = AddRow("STL file", 10, BrowseStl);
            textBoxRecipeFolder = AddRow("Recipe folder", 40, BrowseRecipe);
            textBoxRecipeFolder.Text = BasicConfiguration.basicConf.Slic3rConfigDir;
            Button slice = new Button { Text = "Slice", Location = new Point(420, 70) };
            Button kill = new Button { Text = "Kill", Location = new Point(505, 70) };
            slice.Click += (s, e) => RunSliceFile(textBoxStlFile.Text, textBoxRecipeFolder.Text);
            kill.Click += (s, e) => KillSlice();
            Controls.Add(slice);
            Controls.Add(kill);
            textBoxOutput = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(10, 100), Size = new Size(580, 290) };
            Controls.Add(textBoxOutput);
        }

        TextBox AddRow(string label, int y, EventHandler browse)
        {
            Controls.Add(new Label { Text = label, Location = new Point(10, y + 3), AutoSize = true });
            TextBox box = new TextBox { Location = new Point(110, y), Width = 390 };
            Button button = new Button { Text = "…", Location = new Point(505, y - 1), Width = 30 };
            button.Click += browse;
            Controls.Add(box);
            Controls.Add(button);
            return box;
        }

        void BrowseStl(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "STL files (*.stl)|*.stl|All Files (*.*)|*.*" })
                if (dialog.ShowDialog() == DialogResult.OK) textBoxStlFile.Text = dialog.FileName;
        }

        void BrowseRecipe(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = textBoxRecipeFolder.Text })
                if (dialog.ShowDialog() == DialogResult.OK) textBoxRecipeFolder.Text = dialog.SelectedPath;
        }

        /// <summary>The slicer program, or null when none of the configured paths exists.</summary>
        public string findSlic3rExecutable()
        {
            string exe = BasicConfiguration.basicConf.Slic3rExecutable;
            if (File.Exists(exe)) return exe;
            exe = EcosystemConfiguration.ecosystemConf.GetSlic3rEXEPath();
            if (File.Exists(exe)) return exe;
            return null;
        }

        /// <summary>
        /// Starts the slicer on stlFile with the recipe folder (none when it is empty); the G-code
        /// goes next to the STL with the extension .gcode. Returns at once; GcodeWritten follows
        /// when the slicer has written the file. False when no slicer is found or a slice runs.
        /// </summary>
        public bool RunSliceFile(string stlFile, string recipeFolder)
        {
            string exe = findSlic3rExecutable();
            if (exe == null)
            {
                AddOutput("error: no slicer program found (set the slicer executable on the ecosystem page)");
                return false;
            }
            if (sliceProcess != null && !sliceProcess.HasExited)
            {
                AddOutput("error: a slice is already running");
                return false;
            }
            string gcodeFile = Path.ChangeExtension(stlFile, ".gcode");
            string arguments = "--no-gui --export-gcode";
            if (!string.IsNullOrEmpty(recipeFolder)) arguments += " --load \"" + recipeFolder + "\"";
            arguments += " -o \"" + gcodeFile + "\" \"" + stlFile + "\"";

            Process process = new Process();
            process.StartInfo.FileName = exe;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.EnableRaisingEvents = true;
            process.OutputDataReceived += (s, e) => { if (e.Data != null) AddOutput(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) AddOutput(e.Data); };
            process.Exited += (s, e) => SliceExited(process, gcodeFile);
            AddOutput("slicing " + stlFile);
            LastGcodeFile = "";
            sliceProcess = process;
            lock (processes) processes.Add(process);
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return true;
        }

        void SliceExited(Process process, string gcodeFile)
        {
            // Exited can come before the last output lines; waiting again flushes them.
            process.WaitForExit();
            lock (processes) processes.Remove(process);
            if (process.ExitCode == 0 && File.Exists(gcodeFile))
            {
                LastGcodeFile = gcodeFile;
                AddOutput("G-code written: " + gcodeFile);
                if (GcodeWritten != null) GcodeWritten(gcodeFile);
            }
            else AddOutput("slice failed (exit code " + process.ExitCode + ")");
        }

        void AddOutput(string line)
        {
            if (textBoxOutput.IsHandleCreated)
                textBoxOutput.BeginInvoke((MethodInvoker)(() => textBoxOutput.AppendText(line + Environment.NewLine)));
            else
                textBoxOutput.AppendText(line + Environment.NewLine);
        }

        /// <summary>Stops the running slice, if any.</summary>
        public void KillSlice()
        {
            Process process = sliceProcess;
            if (process != null && !process.HasExited) process.Kill();
        }

        /// <summary>Stops every slicer program this window started (the main window does it when it closes).</summary>
        public void KillProcesses()
        {
            lock (processes)
            {
                foreach (Process process in processes)
                    if (!process.HasExited) process.Kill();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The main window keeps this window and shows it again from its menu.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
