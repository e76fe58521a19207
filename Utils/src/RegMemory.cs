/*
 * Remembers recently opened files and folders per file type, and window placement and other small
 * values between sessions. Recent paths are stored in the application settings as one '|'-joined
 * string per type, and the type name picks which string. GetFilesHistoryList reads one of those
 * strings back and keeps only paths that still exist. SaveToRecentFileHistory rebuilds the string
 * with the new path first, then saves the settings and the file's folder in the registry. The
 * Populate methods turn these lists into menu items whose clicks go to shared static handlers. The
 * NEWCODE region reads and writes typed values under a "window" registry key opened once on first
 * use, and builds window position strings on top of them.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Linq;
using System.Globalization;

namespace Utils
{  
    public class RegMemory
    {
        #region CONSTRUCTORS
        public RegMemory() { }
        #endregion

        #region CUSTOM

        /// <summary>
        /// Goes three folders up from the executable's path and adds RepetrelProjects. For example,
        /// an executable at C:\A\B\C\bin\app.exe gives C:\A\B\RepetrelProjects\, because the first
        /// GetParent yields the bin folder itself.
        /// </summary>
        public static string projectFolderMainLocation = Directory.GetParent(Directory.GetParent(Directory.GetParent(Application.ExecutablePath).FullName).FullName).FullName + @"\RepetrelProjects\";
        public List<RecentFileList> supportedFileTypes = new List<RecentFileList>();

        /// <summary>
        /// One recent entry, holding the full path of a file or folder as it was stored.
        /// </summary>
        public class HistoryFile
        {
            public string file;
            public HistoryFile(string fname)
            {
                file = fname;
            }
            /// <summary>
            /// Shows only the last path segment. For example, "C:\a\b.dxf" finds its last separator
            /// before "b.dxf" and returns that; a path with no separator is returned whole.
            /// </summary>
            public override string ToString()
            {
                var pos = file.LastIndexOf(Path.DirectorySeparatorChar);
                if (pos < 0) return file;
                return file.Substring(pos+1);
            }
        }
        /// <summary>
        /// Builds a snapshot of the recent list for one type from the settings. The list is fixed
        /// when the constructor finishes, so later saves to the settings are not seen by an
        /// existing instance.
        /// </summary>
        public class GetFilesHistoryList
        {
            public string name;
            private int maxLength;
            public string getfileHistoryRegistryKey(string fileName)
            {
                return "";
            }
            /// <summary>
            /// Order follows the stored string. SaveToRecentFileHistory writes the newest path
            /// first, so the first node is the most recent one.
            /// </summary>
            public LinkedList<HistoryFile> fileHistoryList = new LinkedList<HistoryFile>();
            /// <summary>
            /// Schema: supportedfiletypes out of  DXF, STL, STP, GCODE, PCODE, GBR, PLY, HYPROJ, HYTXT, SMSTXT, SHELLTXT, HYBMP
            /// If not present in one of the above, it caputres all filetypes. For Eg - ".BIN"
            /// </summary>
            /// <param name="Extension"></param>
            public GetFilesHistoryList(string Extension, int max)
            {
                // The type name is compared in upper case, so "dxf", ".DXF" and "DXF" all select
                // the same settings string.
                name = Extension.ToUpper();
                maxLength = max;
                string registerdFilesFromHistory = ""; 
                // Strips one leading dot only after upper-casing, so ".stl" becomes "STL". A name
                // that matches no case, such as "OTHER" or "NONE", reads the shared unsupported
                // list.
                if (name.StartsWith(".")) name = name.Substring(1);
                switch (name)
                {
                    case "GCODE":
                        registerdFilesFromHistory = Settings1.Default.RecentGcodeFileNames;
                        break;
                    case "PCODE":
                        registerdFilesFromHistory = Settings1.Default.RecentPcodeFileNames;
                        break;
                    case "STL":
                        registerdFilesFromHistory = Settings1.Default.RecentStlFileNames;
                        break;
                    case "STEP":
                    case "STP":
                        registerdFilesFromHistory = Settings1.Default.RecentStepFileNames;
                        break;
                    case "SVG":
                    case "ICESVG":
                    case "PLT":
                    case "PRN":
                        registerdFilesFromHistory = Settings1.Default.RecentPlotFileNames;
                        break;
                    case "DXF":
                        registerdFilesFromHistory = Settings1.Default.RecentDxfFileNames;
                        break;
                    case "DRL":
                        registerdFilesFromHistory = Settings1.Default.RecentDrlFileNames;
                        break;
                    case "GBR":
                        registerdFilesFromHistory = Settings1.Default.RecentGbrFileNames;
                        break;
                    case "CNC":
                        registerdFilesFromHistory = Settings1.Default.RecentCNCFileNames;
                        break;
                    case "NC":
                        registerdFilesFromHistory = Settings1.Default.RecentNCFileNames;
                        break;
                    case "PLY":
                        registerdFilesFromHistory = Settings1.Default.RecentPlyFileNames;
                        break;
                    case "HYTXT":
                        registerdFilesFromHistory = Settings1.Default.RecentFontFileNames;
                        break;
                    case "SMSTXT":
                        registerdFilesFromHistory = Settings1.Default.RecentSMSFileNames;
                        break;
                    case "SHELLTXT":
                        registerdFilesFromHistory = Settings1.Default.RecentShellFileNames;
                        break;
                    case "HYPROJ":
                        registerdFilesFromHistory = Settings1.Default.RecentProjectFileNames;
                        break;
                    case "IMGFOLDER":
                        registerdFilesFromHistory = Settings1.Default.RecentImageSequenceFolders;
                        break;
                    case "GIF":
                    case "JPG":
                    case "JPEG":
                    case "TIF":
                    // All raster image names share one list.
                    case "PNG":
                    case "BMP":
                    case "HYBMP":
                    case "IMG":
                        registerdFilesFromHistory = Settings1.Default.RecentHyBitmapFileNames;
                        break;
                    case "PDF":
                        registerdFilesFromHistory = Settings1.Default.RecentPDFFileNames;
                        break;
                    case "PCD":
                        registerdFilesFromHistory = Settings1.Default.RecentPCDFileNames;
                        break;
                    case "CSV":
                        registerdFilesFromHistory = Settings1.Default.RecentCSVFileNames;
                        break;
                    default:
                        registerdFilesFromHistory = Settings1.Default.RecentUnsuportedFileNames;
                        break;
                }
                // The saved string begins with '|', so splitting "|C:\a.dxf|C:\b.dxf" gives an
                // empty first part followed by the two paths.
                var filesString = registerdFilesFromHistory.Split('|');
                foreach (var file in filesString)
                {
                    // Skips the empty parts that come from the leading '|' or from two '|' in a
                    // row.
                    if (file.Length > 0)
                    {
                        // Paths that no longer exist on disk are dropped here. Because saving
                        // rebuilds the string from this loaded list, such paths also leave the
                        // settings at the next save for that type.
                        if (File.Exists(file) || Directory.Exists(file))
                        {
                            FileAttributes fileAtt = File.GetAttributes(file);
                            if (File.Exists(file) || ((fileAtt & FileAttributes.Directory) == FileAttributes.Directory))
                            {
                                fileHistoryList.AddLast(new HistoryFile(file));
                                // Stops after max entries, so with 25 only the first 25 stored
                                // paths are ever loaded.
                                if (fileHistoryList.Count == max) return;
                            }
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// Static initializers run in textual order, so every list below is already built when
        /// supportedfiletypesHistoryArray is created. Each one reads the settings once, when the
        /// class is first used.
        /// </summary>
        public static GetFilesHistoryList DXFFileHistory = new GetFilesHistoryList("DXF", 25);
        public static GetFilesHistoryList DRLFileHistory = new GetFilesHistoryList("DRL", 25);
        public static GetFilesHistoryList STLFileHistory = new GetFilesHistoryList("STL", 25);
        public static GetFilesHistoryList STEPFileHistory = new GetFilesHistoryList("STP", 25);
        public static GetFilesHistoryList PLYFileHistory = new GetFilesHistoryList("PLY", 25);
        public static GetFilesHistoryList GCODEFileHistory = new GetFilesHistoryList("GCODE", 25);
        public static GetFilesHistoryList PCODEFileHistory = new GetFilesHistoryList("PCODE", 25);
        public static GetFilesHistoryList GerberFileHistory = new GetFilesHistoryList("GBR", 25);
        public static GetFilesHistoryList ProjectFileHistory = new GetFilesHistoryList("HYPROJ", 25);
        public static GetFilesHistoryList FontFileHistory = new GetFilesHistoryList("HYTXT", 25);
        public static GetFilesHistoryList SMSFileHistory = new GetFilesHistoryList("SMSTXT", 25);
        public static GetFilesHistoryList ShellFileHistory = new GetFilesHistoryList("SHELLTXT", 25);
        /// <summary>
        /// "BMP" selects the shared raster image list, so this list also holds PNG, JPG and the
        /// other image names.
        /// </summary>
        public static GetFilesHistoryList PictureFileHistory = new GetFilesHistoryList("BMP", 25);
        public static GetFilesHistoryList PCDFileHistory = new GetFilesHistoryList("PCD", 25);
        public static GetFilesHistoryList PDFFileHistory = new GetFilesHistoryList("PDF", 25);
        public static GetFilesHistoryList CNCFileHistory = new GetFilesHistoryList("CNC", 25);
        public static GetFilesHistoryList NCFileHistory = new GetFilesHistoryList("NC", 25);
        /// <summary>
        /// "OTHER" matches no case in the constructor, so this list reads the unsupported-types
        /// string.
        /// </summary>
        public static GetFilesHistoryList Generic = new GetFilesHistoryList("OTHER", 25);
        public static GetFilesHistoryList PlotFileHistory = new GetFilesHistoryList("PLT", 25);
        public static GetFilesHistoryList CSVFileHistory = new GetFilesHistoryList("CSV", 25);
        /// <summary>
        /// The order matters to PopulateRecentFiles, where the first list whose name occurs in a
        /// menu item's name wins. CNC comes before NC, so an item named with "CNC" takes the CNC
        /// list even though it also contains "NC".
        /// </summary>
        public static GetFilesHistoryList[] supportedfiletypesHistoryArray = new GetFilesHistoryList[] { DXFFileHistory, DRLFileHistory, STLFileHistory, STEPFileHistory, GCODEFileHistory, PCODEFileHistory, GerberFileHistory, PLYFileHistory, ProjectFileHistory, FontFileHistory, SMSFileHistory, ShellFileHistory, PictureFileHistory, PDFFileHistory, PCDFileHistory, CNCFileHistory, NCFileHistory, PlotFileHistory,CSVFileHistory, Generic };

        /// <summary>
        /// Shared click handlers attached to the items that the Populate methods build. When the
        /// handler a method needs is null, that method stops before adding the items that would use
        /// it.
        /// </summary>
        public static EventHandler OpenRecentFileHandler;
        public static EventHandler NewActionObjectHandler;
        public static EventHandler OpenFilesInDirectoryHandler;

        /// <summary>
        /// Fills each child of a toolbar drop-down from the static snapshot list whose type name
        /// occurs in the child's Name, ignoring case. Children whose Name matches no list are left
        /// as they are.
        /// </summary>
        public static void PopulateRecentFiles(ToolStripDropDownButton TSMIParent)
        {
            string name = "";
            foreach (ToolStripMenuItem tsmiChild in TSMIParent.DropDownItems)
            {
                name = tsmiChild.Name;
                foreach (GetFilesHistoryList ls in supportedfiletypesHistoryArray)
                {
                    if (name.ToUpper().Contains(ls.name.ToUpper()))
                    {
                        PopulateTSMIWithRecentFiles(tsmiChild, ls);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same matching as the drop-down button overload, for a menu item parent.
        /// </summary>
        public static void PopulateRecentFiles(ToolStripMenuItem TSMIParent)
        {
            string name = "";
            foreach (ToolStripMenuItem tsmiChild in TSMIParent.DropDownItems)
            {
                name = tsmiChild.Name;
                foreach (GetFilesHistoryList ls in supportedfiletypesHistoryArray)
                {
                    if (name.ToUpper().Contains(ls.name.ToUpper()))
                    {
                        PopulateTSMIWithRecentFiles(tsmiChild, ls);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Populate the recent files for the tsmisender and recentfileslist
        /// </summary>
        /// <param name="TSMISender"></param>
        /// <param name="RecentFilesHistoryList"></param>
        public static void PopulateTSMIWithRecentFiles(ToolStripMenuItem TSMISender, GetFilesHistoryList RecentFilesHistoryList, ActionFileTypes type)
        {
            // Keeps the type on the parent item before its children are rebuilt with the shared
            // open handler.
            TSMISender.Tag = type;
            PopulateTSMIWithRecentFiles(TSMISender, RecentFilesHistoryList, type, OpenRecentFileHandler);
        }

        /// <summary>
        /// Rebuilds the sub-menu from the settings on every call, so it shows paths saved since
        /// startup. The items are an optional New or Import entry, then an OPEN entry, then one
        /// entry per recent path. Each Tag is a dictionary with "actionType" and "path" keys.
        /// </summary>
        public static void PopulateTSMIWithRecentFiles(ToolStripMenuItem TSMISender, GetFilesHistoryList RecentFilesHistoryList, ActionFileTypes type, EventHandler OpenRecentFileHandler)
        {
            TSMISender.DropDownItems.Clear();
            // type.ToString() selects the settings string. For example, STEP reads the step list
            // and IMG reads the raster image list.
            GetFilesHistoryList fileList = new GetFilesHistoryList(type.ToString(), 25);
            int filecount = 0;
            ToolStripMenuItem TSMIchild = new ToolStripMenuItem();
            string name = type.ToString();
            //Add a new file entry
            if (type == ActionFileTypes.HYTXT)
            {
                TSMIchild = new ToolStripMenuItem();
                TSMIchild.Name = "NEW." + name;
                // For this New entry and the Open entry, "path" holds the type name rather than a
                // file path.
                TSMIchild.Tag = new Dictionary<string, object> { { "actionType",type }, { "path", name} };
                TSMIchild.Image = Utils.Properties.Resources.new_32x32;
                TSMIchild.ImageScaling = ToolStripItemImageScaling.None;
                TSMIchild.Text = "New " + name;
                TSMIchild.Click += NewActionObjectHandler;
                TSMISender.DropDownItems.Add(TSMIchild);
            }
            else if (name == "PLT")
            {
                TSMIchild = new ToolStripMenuItem();
                // The PLT list also stores SVG, ICESVG and PRN paths, so PLT gets an extra entry
                // for importing a folder of SVG files.
                TSMIchild.Name = "SVG-Folder";
                TSMIchild.Tag = new Dictionary<string, object> { { "actionType", type }, { "path", name } };
                TSMIchild.Image = Utils.Properties.Resources.open_32x32;
                TSMIchild.ImageScaling = ToolStripItemImageScaling.None;
                TSMIchild.Text =  "Import SVG Folder";
                TSMIchild.Click += NewActionObjectHandler;
                TSMISender.DropDownItems.Add(TSMIchild);

            }
            TSMIchild = new ToolStripMenuItem();
            TSMIchild.Name = "OPEN NEW." + name;
            TSMIchild.Tag = new Dictionary<string, object> { { "actionType", type }, { "path", name } };
            if (name == "IMGFOLDER")
            {
                TSMIchild.Text = "Open Image Sequence Folder";
            }
            else
            {
                // The label names both PLT and SVG because both kinds share this recent list.
                TSMIchild.Text = "OPEN " + (name == "PLT" ? "PLT, SVG" : name);
            }
            TSMIchild.Image = Utils.Properties.Resources.open_32x32;
            TSMIchild.ImageScaling = ToolStripItemImageScaling.None;
            // With no handler the method returns here, so the menu keeps only the optional New or
            // Import entry and is never shown.
            if (OpenRecentFileHandler == null) return;
            TSMIchild.Click += OpenRecentFileHandler;
            TSMISender.DropDownItems.Add(TSMIchild);
            
            // Paths come newest first, because the list was loaded from the stored order.
            foreach (var file in fileList.fileHistoryList)
            {
                TSMIchild = new ToolStripMenuItem();
                TSMIchild.Name = "filet" + filecount.ToString();
                TSMIchild.Tag = new Dictionary<string, object> { { "actionType", type }, { "path", file.file } };
                // Types without a mapped icon get null and show no image.
                TSMIchild.Image = getIconFromExtension(type);
                TSMIchild.ImageScaling = ToolStripItemImageScaling.None;
                TSMIchild.Text = file.ToString();
                if (OpenRecentFileHandler == null) return;
                TSMIchild.Click += OpenRecentFileHandler;
                TSMISender.DropDownItems.Add(TSMIchild);
            }
            // Opens the rebuilt sub-menu right away, so calling this also displays it.
            TSMISender.DropDown.Show();
        }

        /// <summary>
        /// Chooses a menu icon by type. PCODE reuses the G-code icon, IMG and IMGFOLDER share the
        /// bitmap icon, and any unlisted type returns null.
        /// </summary>
        public static Image getIconFromExtension(ActionFileTypes type)
        {
            Image im = null;
            switch (type)
            {
                case ActionFileTypes.HYPROJ:
                    im = Utils.Properties.Resources.file_project;
                    break;
                case ActionFileTypes.DXF:
                    im = Utils.Properties.Resources.file_dxf_highlight;
                    break;
                case ActionFileTypes.GCODE:
                    im = Utils.Properties.Resources.file_gcode_highlight;
                    break;
                case ActionFileTypes.PCODE:
                    im = Utils.Properties.Resources.file_gcode_highlight;
                    break;
                case ActionFileTypes.STL:
                    im = Utils.Properties.Resources.file_stl_highlight;
                    break;
                case ActionFileTypes.STEP:
                    im = Utils.Properties.Resources.file_step_highlight;
                    break;
                case ActionFileTypes.PCD:
                    im = Utils.Properties.Resources.file_pcd_highlight;
                    break;
                case ActionFileTypes.HYTXT:
                    im = Utils.Properties.Resources.file_txt_highlight;
                    break;
                case ActionFileTypes.IMG:
                    im = Utils.Properties.Resources.file_hybmp_highlight;
                    break;
                case ActionFileTypes.SVG:
                case ActionFileTypes.ICESVG:
                    im = Utils.Properties.Resources.file_svg_highlight;
                    break;
                case ActionFileTypes.GBR:
                    im = Utils.Properties.Resources.file_gbr_highlight;
                    break;
                case ActionFileTypes.DRL:
                    im = Utils.Properties.Resources.file_drill_highlight;
                    break;
                case ActionFileTypes.CSV:
                    im = Utils.Properties.Resources.file_csv_highlight;
                    break;
                case ActionFileTypes.IMGFOLDER:
                    im = Utils.Properties.Resources.file_hybmp_highlight;
                    break;
            }
            return im;
        }

        /// <summary>
        /// Context menu form of the recent list, keyed by a plain extension label such as "DXF".
        /// The labels go through the same upper-casing and dot stripping as other type names.
        /// Unlike the menu item version, these Tags are plain strings, so a handler attached here
        /// must read a string rather than a dictionary.
        /// </summary>
        public static void PopulateContextMenuWithRecentFiles(ContextMenuStrip CMSender, GetFilesHistoryList RecentFilesHistoryList, string extensionLabel, EventHandler OpenRecentFileHandler)
        {
            CMSender.Items.Clear();
            GetFilesHistoryList fileList = new GetFilesHistoryList(extensionLabel, 25);
            int filecount = 0;
            ToolStripDropDownButton TSMIchild = new ToolStripDropDownButton();
            TSMIchild = new ToolStripDropDownButton();
            TSMIchild.Name = "OPEN NEW." + extensionLabel;
            // For label "DXF" the Tag is "OPEN .DXF", while each file entry's Tag is its full
            // path.
            TSMIchild.Tag = "OPEN ." + extensionLabel;
            TSMIchild.Text = "OPEN " + extensionLabel;
            // Without a handler the cleared menu stays empty.
            if (OpenRecentFileHandler == null) return;
            TSMIchild.Click += OpenRecentFileHandler;
            CMSender.Items.Add(TSMIchild);

            foreach (var file in fileList.fileHistoryList)
            {
                TSMIchild = new ToolStripDropDownButton();
                TSMIchild.Name = "filet" + filecount.ToString();
                TSMIchild.Tag = file.file;
                TSMIchild.Text = file.ToString();
                if (OpenRecentFileHandler == null) return;
                TSMIchild.Click += OpenRecentFileHandler;
                CMSender.Items.Add(TSMIchild);
            }
        }

        /// <summary>
        /// Lists a folder's files using the shared folder handler.
        /// </summary>
        public static void PopulateTSMIWithFilesInFolder(ToolStripMenuItem TSMISender, string DirectoryPath, ActionFileTypes type)
        {
            PopulateTSMIWithFilesInFolder(TSMISender, DirectoryPath, type, OpenFilesInDirectoryHandler);
        }

        /// <summary>
        /// Shows every file directly inside the folder, without subfolders, as one item named by
        /// its file name without extension. The full path goes in the Tag dictionary. If the folder
        /// does not exist, the menu is left cleared and is not shown.
        /// </summary>
        public static void PopulateTSMIWithFilesInFolder(ToolStripMenuItem TSMISender, string DirectoryPath, ActionFileTypes type, EventHandler EventProccessor)
        {
            TSMISender.DropDownItems.Clear();
            if (!Directory.Exists(DirectoryPath))
            {
                return;
            }
            // Directory.GetFiles returns files in no guaranteed order, so the menu order can
            // differ between systems.
            string[] files = Directory.GetFiles(DirectoryPath);
            string name = "";
            ToolStripMenuItem TSMIchild = new ToolStripMenuItem();
            foreach (var file in files)
            {
                name = Path.GetFileNameWithoutExtension(file);
                TSMIchild = new ToolStripMenuItem();
                TSMIchild.Name = "TSMI" + name;
                TSMIchild.Tag = new Dictionary<string, object> { { "actionType", type}, { "path", file } };
                TSMIchild.Text = name;
                if (EventProccessor == null) return;
                TSMIchild.Click += EventProccessor;
                TSMISender.DropDownItems.Add(TSMIchild);
            }
            TSMISender.DropDown.Show();
        }
        
        /// <summary>
        /// Fills the item from the given list, usually one of the static snapshots taken at
        /// startup, so paths saved later do not appear here. Each Tag is the plain path string.
        /// </summary>
        public static void PopulateTSMIWithRecentFiles(ToolStripMenuItem tsmiChild, GetFilesHistoryList RecentFilesHistoryList)
        {
            tsmiChild.DropDownItems.Clear();
            int filecount = 0;
            ToolStripMenuItem TSMIchild = new ToolStripMenuItem();
            foreach (var file in RecentFilesHistoryList.fileHistoryList)
            {
                TSMIchild = new ToolStripMenuItem();
                TSMIchild.Name = "filet" + filecount.ToString();
                TSMIchild.Tag = file.file;
                TSMIchild.Text = file.ToString();
                if (OpenRecentFileHandler == null) return;
                TSMIchild.Click += OpenRecentFileHandler;
                tsmiChild.DropDownItems.Add(TSMIchild);
            }
        }
        #endregion

        /// <summary>
        /// Records a file or folder in the recent list for its type and returns false for a path
        /// that is not an existing file or folder.
        /// </summary>
        public static bool RegisterFileToOpen(string FileToRegeister, ActionFileTypes type = ActionFileTypes.NONE)
        {
            // Checked before File.GetAttributes, which throws for a path that does not exist.
            if (!File.Exists(FileToRegeister) && !Directory.Exists(FileToRegeister)) return false;
            FileAttributes fileAtt = File.GetAttributes(FileToRegeister);
            if ((fileAtt & FileAttributes.Directory) == FileAttributes.Directory)
            {
            }
            else
            {
                if (!File.Exists(FileToRegeister)) return false;
            }
            // With the default NONE the type name is "NONE", which the save switch sends to the
            // unsupported list and stores under the registry value "NONEDirectory".
            RegMemory.SaveToRecentFileHistory(FileToRegeister, type);
            return true;
        }

        #region SAVE
        /// <summary>
        /// Save the Max number of recent files opened into the settings
        /// </summary>
        /// <param name="FileNameToAddToRecentFileList"></param>
        /// <param name="type"></param>
        public static void SaveToRecentFileHistory(string FileNameToAddToRecentFileList, ActionFileTypes type)
        {
            // Reading back stops at max entries, so max limits how many old paths are kept before
            // the new one is added in front.
            int max = 25;
            // File.GetAttributes throws for a missing path. RegisterFileToOpen checks that the
            // path exists before calling this.
            FileAttributes fileAtt = File.GetAttributes(FileNameToAddToRecentFileList);
            bool isFolder = false;
            if ((fileAtt & FileAttributes.Directory) == FileAttributes.Directory)
            {
                isFolder = true;
            }
            else
            {
                if (!File.Exists(FileNameToAddToRecentFileList)) return;
            }
            string dirName = "";
            // The remembered folder is the path itself for a folder, or the containing folder for
            // a file.
            if (isFolder) dirName = FileNameToAddToRecentFileList;
            else
                dirName = Path.GetDirectoryName(FileNameToAddToRecentFileList);
            string supportedfiletypes = type.ToString();
            // Reloads the current list from the settings rather than using the static snapshots,
            // so earlier saves in this session are included.
            GetFilesHistoryList fileList = new GetFilesHistoryList(supportedfiletypes, max);
            LinkedList<HistoryFile> newList = new LinkedList<HistoryFile>();
            // If the path is already the newest entry, nothing is written, and that includes the
            // last directory.
            if (fileList.fileHistoryList.Count > 0 && fileList.fileHistoryList.First.Value.file == FileNameToAddToRecentFileList) return;
            while (fileList.fileHistoryList.Count > max)
            {
                fileList.fileHistoryList.RemoveLast();
            }
            GetFilesHistoryList someList = new GetFilesHistoryList("dUMMY", 25);
            // Removes every older copy of the path so it appears only once. For example, saving A
            // over [B, A] gives [B], then [A, B] below.
            foreach (var histFileName in fileList.fileHistoryList)
            {
                if(histFileName.file != FileNameToAddToRecentFileList)
                newList.AddLast(histFileName);
            }
            fileList.fileHistoryList = newList;
            // The new path goes in front, so the list is newest first. The stored string can then
            // hold max+1 paths, but only the first max are read back.
            fileList.fileHistoryList.AddFirst(new HistoryFile(FileNameToAddToRecentFileList));
            string fileString = "";
            foreach (HistoryFile hfile in fileList.fileHistoryList)
            {
                // Every path is preceded by '|', so [A, B] becomes "|A|B". The reader skips the
                // resulting empty first part.
                fileString = fileString + "|" + hfile.file;
            }
            // The registry value name uses the same type name as the settings key, for example
            // "DXFDirectory" for DXF.
            SaveLastdirectoryUsed(supportedfiletypes, dirName);
            // The cases match the reader's switch in GetFilesHistoryList, so a path saved under
            // one name is read back by every name sharing that settings string.
            switch (supportedfiletypes)
            {
                case "HYPROJ":
                    Settings1.Default.RecentProjectFileNames = fileString;
                    break;
                case "GCODE":
                    Settings1.Default.RecentGcodeFileNames = fileString;
                    break;
                case "PCODE":
                    Settings1.Default.RecentPcodeFileNames = fileString;
                    break;
                case "STL":
                    Settings1.Default.RecentStlFileNames = fileString;
                    break;
                case "STEP":
                case "STP":
                    Settings1.Default.RecentStepFileNames = fileString;
                    break;
                case "SVG":
                case "ICESVG":
                case "PLT":
                case "PRN":
                    Settings1.Default.RecentPlotFileNames = fileString;
                    break;
                case "GBR":
                    Settings1.Default.RecentGbrFileNames = fileString;
                    break;
                case "DXF":
                    Settings1.Default.RecentDxfFileNames = fileString;
                    break;
                case "DRL":
                    Settings1.Default.RecentDrlFileNames = fileString;
                    break;
                case "CNC":
                    Settings1.Default.RecentCNCFileNames = fileString;
                    break;
                case "NC":
                    Settings1.Default.RecentNCFileNames = fileString;
                    break;
                case "PLY":
                    Settings1.Default.RecentPlyFileNames = fileString;
                    break;
                case "HYTXT":
                    Settings1.Default.RecentFontFileNames = fileString;
                    break;
                case "SMSTXT":
                    Settings1.Default.RecentSMSFileNames = fileString;
                    break;
                case "SHELLTXT":
                    Settings1.Default.RecentShellFileNames = fileString;
                    break;
                case "GIF":
                case "JPG":
                case "JPEG":
                case "TIF":
                case "PNG":
                case "BMP":
                case "HYBMP":
                case "IMG":
                    Settings1.Default.RecentHyBitmapFileNames = fileString;
                    break;
                case "PCD":
                    Settings1.Default.RecentPCDFileNames = fileString;
                    break;
                case "PDF":
                    Settings1.Default.RecentPDFFileNames = fileString;
                    break;
                case "CSV":
                    Settings1.Default.RecentCSVFileNames = fileString;
                    break;
                case "IMGFOLDER":
                    Settings1.Default.RecentImageSequenceFolders = fileString;
                    break;
                default:
                    Settings1.Default.RecentUnsuportedFileNames = fileString;
                    break;
            }
            // Persists the settings on every change that reaches this point.
            Settings1.Default.Save();
            
        }

        /// <summary>
        /// Maps an extension, with or without a leading dot and in any case, to a type. For example
        /// ".stp" gives STEP and ".png" gives IMG. Unlisted extensions, such as JPEG or TIF, return
        /// NONE, which the save path stores in the unsupported list.
        /// </summary>
        public static ActionFileTypes GetActionFileTypeWithExtension(string extension)
        {
            ActionFileTypes type = ActionFileTypes.NONE;
            if (extension.StartsWith(".")) extension = extension.Substring(1);
            switch (extension.ToUpper())
            {
                case "DRL":
                    type = ActionFileTypes.DRL;
                    break;
                case "STL":
                    type = ActionFileTypes.STL;
                    break;
                case "OBJ":
                    type = ActionFileTypes.OBJ;
                    break;
                case "GCODE":
                    type = ActionFileTypes.GCODE;
                    break;
                case "PCODE":
                    type = ActionFileTypes.PCODE;
                    break;
                case "CSV":
                    type = ActionFileTypes.CSV;
                    break;
                case "CNC":
                    type = ActionFileTypes.CNC;
                    break;
                case "DXF":
                    type = ActionFileTypes.DXF;
                    break;
                case "PLY":
                    type = ActionFileTypes.PLY;
                    break;
                case "PRN":
                    type = ActionFileTypes.PRN;
                    break;
                case "PLT":
                    type = ActionFileTypes.PLT;
                    break;
                case "GBR":
                    type = ActionFileTypes.GBR;
                    break;
                case "STP":
                    type = ActionFileTypes.STEP;
                    break;
                case "TXT":
                    type = ActionFileTypes.TXT;
                    break;
                case "HYTXT":
                    type = ActionFileTypes.HYTXT;
                    break;
                case "SMSTXT":
                    type = ActionFileTypes.SMSTXT;
                    break;
                case "SHELLTXT":
                    type = ActionFileTypes.SHELLTXT;
                    break;
                case "HRPROJ":
                    type = ActionFileTypes.HRPROJ;
                    break;
                case "HYBMP":
                    type = ActionFileTypes.HYBMP;
                    break;
                case "PDF":
                    type = ActionFileTypes.PDF;
                    break;
                case "BMP":
                    type = ActionFileTypes.IMG;
                    break;
                case "JPG":
                    type = ActionFileTypes.IMG;
                    break;
                case "GIF":
                    type = ActionFileTypes.IMG;
                    break;
                case "PNG":
                    type = ActionFileTypes.IMG;
                    break;
                case "PING":
                    type = ActionFileTypes.PING;
                    break;
                case "HYACT":
                    type = ActionFileTypes.HYACT;
                    break;
                case "RCP":
                    type = ActionFileTypes.RCP;
                    break;
                case "PCD":
                    type = ActionFileTypes.PCD;
                    break;
                case "SVG":
                    type = ActionFileTypes.SVG;
                    break;
                case "ICESVG":
                    type = ActionFileTypes.ICESVG;
                    break;
                case "IMGFOLDER":
                    type = ActionFileTypes.IMGFOLDER;
                    break;
                case "HYPROJ":
                    type = ActionFileTypes.HYPROJ;
                    break;
                default:
                    break;
            }
            return type;
        }

        /// <summary>
        /// Stores a folder under HKCU\SOFTWARE\Repetrel as "&lt;type&gt;Directory". An empty folder
        /// string writes nothing.
        /// </summary>
        public static void SaveLastdirectoryUsed(string FileTypeExtension, string fileName)
        {
            string registryKeyName = FileTypeExtension + "Directory";
            string dirToSaveInRegistry = fileName;
            if (dirToSaveInRegistry == "") return;
            // CreateSubKey opens the key for writing, or creates it if it is absent.
            RegistryKey startupKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Repetrel");
            startupKey.SetValue(registryKeyName, dirToSaveInRegistry);
            startupKey.Close();
        }

        /// <summary>
        /// Reads the folder stored by SaveLastdirectoryUsed for the same type name. Returns "" if
        /// nothing has been stored for that type.
        /// </summary>
        public static string GetLastdirectoryUsed(ActionFileTypes fileType)
        {
            RegistryKey startupKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Repetrel");
            string registryKeyName = fileType.ToString() + "Directory";
            object dir = startupKey.GetValue(registryKeyName);
            if (dir == null)
            {
                return "";
            }
            return (string)dir;
        }
        #endregion

        #region NEWCODE
        /// <summary>
        /// Both keys are opened once and kept for the life of the process. All typed getters and
        /// setters below work only on windowKey.
        /// </summary>
        private static RegistryKey mainKey = null;
        private static RegistryKey windowKey = null;

        private static void initKeys()
        {
            // mainKey being set marks that the keys have been opened, so later calls return
            // immediately.
            if (mainKey != null) return;
            mainKey = Custom.BaseKey;
            // Opened with write access so the setters below can write through the same handle.
            windowKey = mainKey.OpenSubKey("window", true);
        }
        public static int GetInt(string r, int def)
        {
            initKeys();
            // Returns def when the value is absent. A stored value is cast directly, so it must
            // have been written as a 32-bit integer, as SetInt and SetBool do.
            return (int)windowKey.GetValue(r, def);
        }
        public static void SetInt(string r, int val)
        {
            initKeys();
            windowKey.SetValue(r, val);
        }
        public static long GetLong(string r, long def)
        {
            initKeys();
            // Longs are kept as decimal text. If the stored text does not parse, TryParse leaves 0
            // in vv, so the result is 0 rather than def.
            string v =
            (String)windowKey.GetValue(r, def.ToString());
            long vv = 0;
            Int64.TryParse(v, out vv);
            return vv;
        }
        public static void SetLong(string r, long val)
        {
            initKeys();
            windowKey.SetValue(r, val.ToString());
        }
        public static double GetDouble(string r, double def)
        {
            initKeys();
            // The same GCode.format provider is used for writing and reading, so the text parses
            // back the same regardless of the current culture. If the stored text does not parse,
            // TryParse overwrites dv with 0.
            string v = (String)windowKey.GetValue(r, def.ToString(GCode.format));
            double dv = def;
            Double.TryParse(v, NumberStyles.Float, GCode.format, out dv);
            return dv;
        }
        public static void SetDouble(string r, double val)
        {
            initKeys();
            windowKey.SetValue(r, val.ToString(GCode.format));
        }
        public static bool GetBool(string r, bool def)
        {
            initKeys();
            // Stored as 1 or 0, and any nonzero value reads back as true.
            return ((int)windowKey.GetValue(r, def ? 1 : 0)) != 0;
        }
        public static void SetBool(string r, bool val)
        {
            initKeys();
            windowKey.SetValue(r, (val ? 1 : 0));
        }
        public static string GetString(string r, string def)
        {
            initKeys();
            return (string)windowKey.GetValue(r, def);
        }
        public static void SetString(string r, string val)
        {
            initKeys();
            windowKey.SetValue(r, val);
        }
        public static Color GetColor(string r, Color def)
        {
            // The color is packed as a signed ARGB integer with alpha in the top byte, so opaque
            // colors are stored as negative numbers. Color.FromArgb restores the alpha as well.
            int v = GetInt(r, def.ToArgb());
            return Color.FromArgb(v);
        }
        public static void SetColor(string r, Color val)
        {
            SetInt(r, val.ToArgb());
        }

        /// <summary>
        /// Writes "X|Y", or "X|Y|State" when state is set, which gives 2 or 3 parts for
        /// StringToWindowPos.
        /// </summary>
        public static string WindowPosToString(Form f, bool state)
        {
            Rectangle r = f.DesktopBounds;
            return r.X.ToString() + "|" + r.Y.ToString() +
                (state ? "|" + f.WindowState.ToString() : "");
        }
        /// <summary>
        /// A maximized window saves its restore bounds, so un-maximizing returns to the last normal
        /// size. The trailing '|' is always written, so with state off the string has 5 parts and
        /// the last one is empty, which StringToWindowPos reads as Normal.
        /// </summary>
        public static string WindowPosSizeToString(Form f, bool state)
        {
            Rectangle r = f.DesktopBounds;
            if (f.WindowState == FormWindowState.Maximized)
            {
                r = f.RestoreBounds;
                return r.X.ToString() + "|" + r.Y.ToString() +
                    "|" + r.Width.ToString() + "|" + r.Height.ToString() +
                    "|" + (state ? f.WindowState.ToString() : "");
            }
            else
            return r.X.ToString() + "|" + r.Y.ToString() +
                "|" + r.Width.ToString() + "|" + r.Height.ToString() +
                "|" + (state ? FormWindowState.Normal.ToString() : "");
        }

        /// <summary>
        /// Checks against working areas, which exclude taskbars, so a window that overlaps only a
        /// taskbar counts as off-screen.
        /// </summary>
        static bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(rect))
                {
                    return true;
                }
            }
            return false;
        }
        static bool IsVisibleOnAnyScreen(Point pnt)
        {
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Contains(pnt))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts the 2, 3 and 5 part strings built above. int.Parse throws on a malformed number,
        /// and an empty string changes nothing.
        /// </summary>
        public static void StringToWindowPos(Form f, string pos, int screenId)
        {
            if (string.IsNullOrEmpty(pos)) return;

            // A stored screen index beyond the current screen count, for example after a monitor
            // is removed, falls back to the first screen.
            if (screenId >= Screen.AllScreens.Length)
                screenId = 0;
            Screen screen = Screen.AllScreens[screenId];

            string[] p = pos.Split('|');
            Point lt = new Point(
               int.Parse(p[0]),
               int.Parse(p[1]));
            Size size = f.Size;
            Rectangle r;
            // Strings with 4 or more parts carry a size. Shorter ones keep the form's current
            // size.
            if (p.Length >= 4)
            {
                size = new Size(
                    int.Parse(p[2]),
                    int.Parse(p[3]));
                r = new Rectangle(lt, size);
            }
            else r = new Rectangle(lt, f.Size);

            string state = "Normal";
            // State is taken only from a 3- or 5-part string with a non-empty last part. For
            // example, "10|20|800|600|" stays Normal and "10|20|800|600|Maximized" becomes
            // Maximized.
            if ((p.Length == 3 || p.Length == 5) && p[p.Length - 1] != "") state = p[p.Length - 1];

            if (state == "Normal")
            {
                bool isVisible = IsVisibleOnAnyScreen(lt);
                bool isVisible2 = IsVisibleOnAnyScreen(r);
                // The saved bounds are applied only if they overlap some screen's working area.
                // Otherwise the form keeps its own start position.
                if (isVisible2)
                {
                    f.StartPosition = FormStartPosition.Manual;
                    f.DesktopBounds = r;
                    f.WindowState = FormWindowState.Normal;
                }
            }
            else if (state == "Maximized")
            {
                // Setting the bounds before maximizing makes them the size the window returns to
                // when it is un-maximized. Any other state name, such as Minimized, leaves the
                // form unchanged.
                f.StartPosition = FormStartPosition.Manual;
                f.DesktopBounds = r;
                f.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Saves position, and optionally size and state, under name, then saves the index of the
        /// form's screen under name + "Screen". Both are skipped when the text has not changed.
        /// </summary>
        public static void StoreWindowPos(string name, Form f,
            bool storeSize, bool storeState)
        {
            string newPos = storeSize ?
                WindowPosSizeToString(f, storeState) : WindowPosToString(f, storeState);
            string oldPos = GetString(name, "");
            
            if (newPos == oldPos) return;

            SetString(name, newPos);

            Screen screen = Screen.FromControl(f);

            // The id is the form's screen's position in Screen.AllScreens, and it stays 0 if no
            // entry matches.
            int id = 0;
            int count = 0;
            foreach (Screen sr in Screen.AllScreens)
            {
                if (sr == screen) id = count;
                count++;
            }
            SetInt(name + "Screen", id);
        }

        /// <summary>
        /// Does nothing if no position was saved. A missing screen index defaults to 0, and
        /// StringToWindowPos treats an out-of-range index as 0.
        /// </summary>
        public static void RestoreWindowPos(string name, Form f)
        {
            string pos = GetString(name, "");
            if (pos == "") return;
            StringToWindowPos(f, pos, GetInt(name + "Screen", 0));
        }

        
        #endregion NEWCODE
    }
}
