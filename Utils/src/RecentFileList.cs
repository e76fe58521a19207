/*
 * Holds a menu item and a RegMemory.GetFilesHistoryList given at construction; the constructor
 * only stores both references in fields.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Utils
{
    public class RecentFileList
    {
        private RegMemory.GetFilesHistoryList HistorylistinAscii;
        private ToolStripMenuItem TSMIToPopulate;

        public RecentFileList(ToolStripMenuItem TSMI, RegMemory.GetFilesHistoryList HistoryFileToadd)
        {
            HistorylistinAscii = HistoryFileToadd;
            TSMIToPopulate = TSMI;
        }

    }
}
