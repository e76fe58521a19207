using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Repetrel
{
    /// <summary>
    /// Starts the main window. One instance runs at a time: it holds a lock on Repetrel.lock in
    /// the temporary folder (not in C:\Repetrel, which the support zip reads whole); a second
    /// instance writes its file arguments to
    /// C:\Repetrel\Args.txt, which the running window watches and opens, and exits.
    /// </summary>
    static class Program
    {
        private static FileStream instanceLock;

        [STAThread]
        static void Main(string[] args)
        {
            instanceLock = new FileStream(Path.Combine(Path.GetTempPath(), "Repetrel.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                instanceLock.Lock(0, 1);
            }
            catch (IOException)
            {
                File.WriteAllLines("C:\\Repetrel\\Args.txt", args.Where(File.Exists).Select(Path.GetFullPath));
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
