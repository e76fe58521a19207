using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using PelvaVo;

namespace Repetrel
{
    /// <summary>
    /// The main window's file tool: finds the first removable ("jump") drive, zips a folder with a
    /// progress bar (to a file, or onto the jump drive), backs up a file and copies a folder tree.
    /// Messages go to LogBox once the main window has set it.
    /// </summary>
    public class FileTool : UserControl
    {
        public LogMasterRichTextBox LogBox;

        private ProgressBar progressBar;

        public FileTool()
        {
            progressBar = new ProgressBar { Dock = DockStyle.Fill };
            Controls.Add(progressBar);
            Height = 20;
        }

        /// <summary>The first removable drive that is ready, or null when none is attached.</summary>
        public Drive FindFirstJumpDrive()
        {
            foreach (DriveInfo info in DriveInfo.GetDrives())
            {
                if (info.DriveType == DriveType.Removable && info.IsReady) return new Drive(info);
            }
            return null;
        }

        /// <summary>Zips srcFolder into zipName on the root of the first jump drive.</summary>
        public void zipAndShiptoJumpDrive(string srcFolder, string zipName)
        {
            Drive drive = FindFirstJumpDrive();
            if (drive == null)
            {
                Log("No USB drive found", Color.Red);
                MessageBox.Show("No USB drive found");
                return;
            }
            string zipPath = Path.Combine(drive.RootDirectory, zipName);
            if (File.Exists(zipPath)) File.Delete(zipPath);
            ZipWithProgress(srcFolder, zipPath);
        }

        /// <summary>
        /// Writes every file below srcFolder into the zip file zipPath (paths inside the zip are
        /// relative to srcFolder), moving the progress bar per file.
        /// </summary>
        public void ZipWithProgress(string srcFolder, string zipPath)
        {
            string[] files = Directory.GetFiles(srcFolder, "*", SearchOption.AllDirectories);
            progressBar.Maximum = Math.Max(1, files.Length);
            progressBar.Value = 0;
            string root = Path.GetFullPath(srcFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            using (ZipArchive archive = ZipFile.Open(zipPath, ZipArchiveMode.Create))
            {
                foreach (string file in files)
                {
                    string entryName = Path.GetFullPath(file).Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
                    archive.CreateEntryFromFile(file, entryName);
                    progressBar.Value++;
                    Application.DoEvents();
                }
            }
            Log("zipped " + files.Length + " files to " + zipPath, Color.Lime);
        }

        /// <summary>Copies path to path.bak (an older backup is replaced).</summary>
        public void backupFile(string path)
        {
            File.Copy(path, path + ".bak", true);
        }

        /// <summary>Copies every file and folder below src into dst, replacing existing files.</summary>
        public void ShellCopyAll(string src, string dst)
        {
            Directory.CreateDirectory(dst);
            foreach (string file in Directory.GetFiles(src))
                File.Copy(file, Path.Combine(dst, Path.GetFileName(file)), true);
            foreach (string folder in Directory.GetDirectories(src))
                ShellCopyAll(folder, Path.Combine(dst, Path.GetFileName(folder)));
        }

        void Log(string text, Color color)
        {
            if (LogBox != null) LogBox.addDataLogTD(text + "\n", color);
        }
    }
}
