/*
 * Handlers and helpers for the main form's menus and viewers: folder shortcuts, zip-and-email of
 * folders, screenshots, the recent-file list, G-code text edits, an image browser and the writer
 * for the combined print file. Settings changes go into Properties.Settings.Default and are saved
 * at once, so they persist between runs. The recent-file list is a comma-joined string:
 * UpdateRecentFileNameList builds it and ProcessOpenRecentFileMouseClick maps a clicked item back
 * into it. The image browser runs from CurrentPictureViewerDirectory through UpdateFileList into
 * JpgPictureViewerFileList, then a 1-based trackbar, then OpenImage. G-code view refreshes are
 * deferred by setting recalcJobPreviewRunFlag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Repetrel.View;

namespace Repetrel
{
    public partial class Main : Form
    {
        /// <summary>
        /// Copies the backing file of every action-object tree node into destinationDirectory,
        /// creating the directory first if needed. Any exception, from creating the directory or
        /// from any copy, ends the whole pass and shows a single message box. Files copied before
        /// the failure stay in place.
        /// </summary>
        public void CopyProjectFiles(string destinationDirectory)
        {
            try
            {
                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }

            // AllNodes walks every node of the composer tree, nested ones included. Nodes without
            // an ACTIONOBJECT, and objects whose file is not on disk, are skipped.
            foreach (ActionObjectTreeNode ao in AllNodes(ProjectComposerControl1.treeViewActionObjects.Nodes))
            {
                if (ao.ACTIONOBJECT == null) continue;

                if (!File.Exists(ao.ACTIONOBJECT.fullFileName)) continue;

                // The path is built by plain concatenation, so destinationDirectory needs a
                // trailing separator to land the file inside it. For example "d:\\out\\" +
                // "part.gcode" gives "d:\\out\\part.gcode".
                string outPath = destinationDirectory + Path.GetFileName(ao.ACTIONOBJECT.fullFileName);

                if (File.Exists(ao.ACTIONOBJECT.fullFileName))
                {
                    // Skips a file that is already at its destination, because copying a file onto
                    // itself would throw. Otherwise the copy overwrites any file of the same name.
                    if(ao.ACTIONOBJECT.fullFileName==outPath) continue;
                    File.Copy(ao.ACTIONOBJECT.fullFileName, outPath, true);
                }
            }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error occured writing project files: " + ex.ToString());
            }
        }

     

        private void toolStripMenuItem12_Click_1(object sender, EventArgs e)
        {
            string outPath = "c:\\Repetrel";
            // Zips the fixed install folder under a name that carries ShortVersion, for example
            // "Repetrel Rev 1.2.zip" when ShortVersion is "1.2".
            ZipandShiptoUSB(outPath, "Repetrel Rev " + ShortVersion + ".zip");
        }

        /// <summary>
        /// Checks only that the source folder exists, logs in lime, and passes both strings
        /// unchanged to fileTool1.zipAndShiptoJumpDrive. The second argument comes from the caller
        /// as a zip file name.
        /// </summary>
        public void ZipandShiptoUSB(string Sourcefolder, string DestinationFolder)
        {
            if (!Directory.Exists(Sourcefolder))
            {
                MessageBox.Show("Could not find directory   " + Sourcefolder);
            }
            else
            {
                LogBox.addDataLogTD("zipping up " + Sourcefolder, Color.Lime);
                fileTool1.zipAndShiptoJumpDrive(Sourcefolder, DestinationFolder);
            }

        }

        private void setNetwroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens on the stored network folder only when that folder still exists.
            // The setting is changed and saved only when the user presses OK, and the dialog is
            // disposed on either outcome.
            FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
            if (Directory.Exists(Repetrel.Properties.Settings.Default.NetworkAddress))
            {
                openFileDialog.SelectedPath = Repetrel.Properties.Settings.Default.NetworkAddress;
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Repetrel.Properties.Settings.Default.NetworkAddress = openFileDialog.SelectedPath;
                Repetrel.Properties.Settings.Default.Save();
            }
            openFileDialog.Dispose();
        }

        private void setWorkingBinDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same pattern as the network-folder picker, but for BinFolderAddress. A
            // cancelled dialog leaves the stored value untouched.
            FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
            if (Directory.Exists(Repetrel.Properties.Settings.Default.BinFolderAddress))
            {
                openFileDialog.SelectedPath = Repetrel.Properties.Settings.Default.BinFolderAddress;
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Repetrel.Properties.Settings.Default.BinFolderAddress = openFileDialog.SelectedPath;
                Repetrel.Properties.Settings.Default.Save();
            }
            openFileDialog.Dispose();
        }

        private void currentPartFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks that the file itself still exists, not only its folder. The folder of the
            // last opened G-code file is then opened in Explorer.
            if (File.Exists(Repetrel.Properties.Settings.Default.lastGcodeFileOpened))
            {
                OpenWindowsExplorer(Path.GetDirectoryName(Repetrel.Properties.Settings.Default.lastGcodeFileOpened));
            }
            else System.Windows.Forms.MessageBox.Show(Repetrel.Properties.Settings.Default.lastGcodeFileOpened + " Not a found ");
        }

        private void lastPartSTLFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same check-then-open pattern as the G-code folder item, using the last
            // STL path stored in settings.
            if (File.Exists(Repetrel.Properties.Settings.Default.lastStlFileOpened))
            {
                OpenWindowsExplorer(Path.GetDirectoryName(Repetrel.Properties.Settings.Default.lastStlFileOpened));
            }
            else System.Windows.Forms.MessageBox.Show(Repetrel.Properties.Settings.Default.lastStlFileOpened+" Not a found ");

        }

        private void repetrelBinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWindowsExplorer(Repetrel.Properties.Settings.Default.BinFolderAddress);
        }

        private void defaultNetworkLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenWindowsExplorer(Repetrel.Properties.Settings.Default.NetworkAddress);
        }

        private void startTeamViewerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Process.Start("C:\\Program Files\\TeamViewer\\Version9\\TeamViewer.exe");
        }
        public void LaunchWebPage(String URLAddress)
        {
            // Switches to the browser tab first so the navigation is visible. The other link items
            // further down navigate without changing the tab.
            tabControlView.SelectedTab = TPWebBrowser;
            BrowserForm.getCurrentBrowser().Navigate(URLAddress);
        }
        private void wikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LaunchWebPage("http://printer-maker.example/wiki");
        }

        private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LaunchWebPage("printer-maker-home.example");
        }

        private void downLoadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrowserForm.getCurrentBrowser().Navigate("http://printer-maker.example/wiki");
        }

        private void videosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrowserForm.getCurrentBrowser().Navigate("http://printer-maker.example/wiki");
        }

        private void modelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrowserForm.getCurrentBrowser().Navigate("http://printer-maker.example/wiki");
        }

        private void TSMISlic3rPrintRecipies_Click(object sender, EventArgs e)
        {
            OpenWindowsExplorer(ProjectComposerControl1.printFolder);
        }

        private void TSMISlic3rPrinterRecipies_Click(object sender, EventArgs e)
        {
            OpenWindowsExplorer(ProjectComposerControl1.printerFolder);
        }

        private void TSMISlic3rfilamentRecipies_Click(object sender, EventArgs e)
        {
            OpenWindowsExplorer(ProjectComposerControl1.filamentFolder);
        }

        /// <summary>
        /// Every folder shortcut in this form goes through this method. A path that does not exist
        /// gives a message box instead of starting Explorer.
        /// </summary>
        public void OpenWindowsExplorer(string DirectoryToOpen)
        {
            if (Directory.Exists(DirectoryToOpen))
            {
                Process.Start("explorer.exe", DirectoryToOpen);
            }
            else MessageBox.Show(DirectoryToOpen + " Not a found ");
        }

        private void makeRepetrelSizableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles between two window modes. Borderless becomes a sizable, maximized,
            // non-topmost window capped at 2460x1600. Otherwise it becomes a borderless, topmost,
            // maximized window capped at 1280x800 and pinned to the screen origin.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                this.MaximumSize = new System.Drawing.Size(2460, 1600);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Maximized;
                this.TopMost = false;
            }
            else
            {
                // The smaller MaximumSize is set before maximizing, so the maximized window is
                // held to 1280x800.
                this.MaximumSize = new System.Drawing.Size(1280, 800);
                this.WindowState = FormWindowState.Maximized;
                this.TopMost = true;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Location = new System.Drawing.Point(0, 0);
            }
        }

        private void TSMISendFileToNetworkFolder_Click(object sender, EventArgs e)
        {
          
        }

        private void RTBGCodeEditor_TextChanged(object sender, EventArgs e)
        {

        }
        public void UpdateGCodeView()
        {
            // Only raises the flag. The preview is rebuilt later by whatever code polls
            // recalcJobPreviewRunFlag, not inside this call.
            recalcJobPreviewRunFlag = true;
        }
        public void RefreshGcodeView()
        {
            // With no visual model built yet, the refresh is deferred through the flag. Otherwise
            // the model is reduced first, and only then are its printing time and statistics read
            // and the 3D view updated.
            if (main.newVisual == null)
            {
                UpdateGCodeView();
            }
            else
            {
                main.newVisual.Reduce();
                main.gcodePrintingTime = main.newVisual.ana.printingTime;
                main.newVisual.stats();
                threedview.UpdateChanges();
            }
        }

        public void SetPlotColor(int HeadAddress, Color NewMaterialColor)
        {

            // Head addresses 11 to 15 map to filament swatches 1 to 5 and settings Extruder1Color
            // to Extruder5Color. Addresses 21 to 25 map to swatches 6 to 10 and settings
            // Extruder21Color to Extruder25Color. Any other address changes no colour, but the
            // save and refresh below still run.
            switch (HeadAddress)
            {
                case 11:
                    // The chained assignment stores the colour in settings and then gives the same
                    // value to the swatch's BackColor.
                    printerSettings.filament1.BackColor = Repetrel.Properties.Settings.Default.Extruder1Color = NewMaterialColor;
                    break;

                case 12:
                    printerSettings.filament2.BackColor = Repetrel.Properties.Settings.Default.Extruder2Color = NewMaterialColor;
                    break;
                case 13:
                    printerSettings.filament3.BackColor = Repetrel.Properties.Settings.Default.Extruder3Color = NewMaterialColor;
                    break;
                case 14:
                    printerSettings.filament4.BackColor = Repetrel.Properties.Settings.Default.Extruder4Color = NewMaterialColor;
                    break;
                case 15:
                    printerSettings.filament5.BackColor = Repetrel.Properties.Settings.Default.Extruder5Color = NewMaterialColor;
                    break;

                case 21:
                    printerSettings.filament6.BackColor = Repetrel.Properties.Settings.Default.Extruder21Color = NewMaterialColor;
                    break;

                case 22:
                    printerSettings.filament7.BackColor = Repetrel.Properties.Settings.Default.Extruder22Color = NewMaterialColor;
                    break;

                case 23:
                    printerSettings.filament8.BackColor = Repetrel.Properties.Settings.Default.Extruder23Color = NewMaterialColor;
                    break;
                case 24:
                    printerSettings.filament9.BackColor = Repetrel.Properties.Settings.Default.Extruder24Color = NewMaterialColor;
                    break;
                case 25:
                    printerSettings.filament10.BackColor = Repetrel.Properties.Settings.Default.Extruder25Color = NewMaterialColor;
                    break;
            }
            // Runs after the switch on every call: settings are saved, the swatches are repainted
            // from settings and the G-code is analyzed again so the new colours are used.
            Repetrel.Properties.Settings.Default.Save();
            printerSettings.SetFilamentColors();
            ProjectComposerControl1.ReAnalyzeGcode();
        }

        private void rEPETRELToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Zips the whole install folder into a versioned zip at the drive root, then opens an
            // email form with it attached. The form is shown only if the zip file exists
            // afterwards.
            string inputPath = "c:\\repetrel";
            string outPath = "c:\\Repetrel Rev " + ShortVersion + ".zip";
            fileTool1.ZipWithProgress(inputPath, outPath);

            EmailForm exsitingemailform = new EmailForm();
            if (File.Exists(outPath))
            {
                exsitingemailform.txtSendFrom.Text = Repetrel.Properties.Settings.Default.MyEmailAddress;
                exsitingemailform.txtSubjectLine.Text = "zipped reptrel, install on c:\\ and extract there";
                exsitingemailform.attachments.Add(outPath);
                exsitingemailform.listBoxAttachments.Items.Add(outPath);
                exsitingemailform.ShowDialog();
            }
            else MessageBox.Show("Cannot find " + outPath + " zip might have failed");
        }

        private void screenShotToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Closes the menu and repaints before the capture, so the open drop-down is not in the
            // picture.
            toolStripDropDownButton2.DropDown.Close();
            this.Refresh();

            Point ptLowerLeft = new Point(0, 0);
            // The capture origin is the client-area corner in screen coordinates. The size is the
            // full window Bounds.
            ptLowerLeft = this.PointToScreen(ptLowerLeft);

            System.Drawing.Rectangle bounds = this.Bounds;
            Graphics graphicimage;

            Bitmap desktopBitmap = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
            graphicimage = Graphics.FromImage(desktopBitmap);
            graphicimage.CopyFromScreen(ptLowerLeft.X, ptLowerLeft.Y, 0, 0, bounds.Size, CopyPixelOperation.SourceCopy);
            if (!Directory.Exists("c:\\repetrel\\ScreenShots")) Directory.CreateDirectory("c:\\repetrel\\ScreenShots");
            this.Refresh();
            // One fixed file is reused, so each screenshot replaces the previous one.
            if (File.Exists("c:\\repetrel\\ScreenShots\\Screenshot.bmp")) File.Delete("c:\\repetrel\\ScreenShots\\Screenshot.bmp");
            desktopBitmap.Save("c:\\repetrel\\ScreenShots\\Screenshot.bmp", ImageFormat.Bmp);
            // The Graphics and Bitmap are disposed after saving. The email form below only gets
            // the file path.
            graphicimage.Dispose();
            desktopBitmap.Dispose();
            EmailForm exsitingemailform = new EmailForm();
            string outPath = "c:\\repetrel\\ScreenShots\\Screenshot.bmp";
            string[] pathParts = outPath.Split('\\');
            if (pathParts.Length < 2) return;
            string baseFileName = pathParts[pathParts.Length - 1];
            if (File.Exists(outPath))
            {
                exsitingemailform.txtSendFrom.Text = Repetrel.Properties.Settings.Default.MyEmailAddress;
                exsitingemailform.txtSubjectLine.Text = "Screenshot from 3D Printer";
                exsitingemailform.attachments.Add(outPath);
                exsitingemailform.listBoxAttachments.Items.Add(outPath);
                exsitingemailform.ShowDialog();
            }
        }
        private void dXFFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void tabControlView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void printSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the selected text of the editor is sent as the job, not the whole file.
            StartZalnotraPrintJob(RTBGCodeEditor.SelectedText);
        }

        /// <summary>
        /// Splits on the last backslash only. "c:\\a\\b.txt" gives "b.txt", while "b.txt" with no
        /// backslash gives an empty string.
        /// </summary>
        public string ExtractFileNameFromFullPath(string FUllPath)
        {
            int LastBackSlash = FUllPath.LastIndexOf('\\');
            if (LastBackSlash < 0) return "";
            return FUllPath.Substring(LastBackSlash + 1);
        }

        /// <summary>
        /// Moves fileNameToAdd to the front of a comma-joined list. With list "a,b,c" and name "b",
        /// the name is found at index 2. Two characters ("b,") are removed, leaving "a,c", so the
        /// result is "b,a,c".
        /// </summary>
        public string UpdateRecentFileNameList(string RawFileList, string fileNameToAdd)
        {
            string[] fileNames;
            // Contains and IndexOf match substrings, so the first place where the name's text
            // appears is the part removed.
            if (RawFileList.Contains(fileNameToAdd))
            {
                int IndexInTheString = RawFileList.IndexOf(fileNameToAdd);
                // Removes the name plus its trailing comma. Math.Min stops the removal at the end
                // of the string when the name is the last entry, so no comma follows it.
                RawFileList = RawFileList.Remove(IndexInTheString, Math.Min(fileNameToAdd.Length + 1, RawFileList.Length - IndexInTheString));
            }
            // An empty list splits into one empty entry, so adding "x" to "" gives "x,".
            fileNames = RawFileList.Split(',');
            for (int i = 0; i < fileNames.Length; i++)
            {
                fileNameToAdd = fileNameToAdd + "," + fileNames[i];
                // The break comes after appending, so entries 0 to 25 are kept. The result holds
                // at most 27 names: the new one plus 26 older ones.
                if (i > 24)
                {
                    break;
                }
            }
            return fileNameToAdd;
        }

        public void UpdateDxfFileDefaults(string DXFFileName)
        {
            // A missing file leaves the stored folder and recent list unchanged. Otherwise both
            // are updated and saved together.
            if (!File.Exists(DXFFileName)) return;
            Repetrel.Properties.Settings.Default.DxfDefaultDirectory = Path.GetDirectoryName(DXFFileName);
            Repetrel.Properties.Settings.Default.RecentDxfFileNAMES = UpdateRecentFileNameList(Repetrel.Properties.Settings.Default.RecentDxfFileNAMES, DXFFileName);
            Repetrel.Properties.Settings.Default.Save();

        }
       
        /// <summary>
        /// Rebuilds the drop-down from a '|'-separated string and skips paths that no longer exist
        /// on disk. Items are named TSMIRECENTFILES1, 2 and so on, counting only the files that
        /// were kept.
        /// </summary>
        public void PopulateRecentFileNameMenuItems(ToolStripMenuItem ToolStripToPopulate, String FileNames, EventHandler ClickHandler)
        {
            String PartialName = "";
            string[] FileList = FileNames.Split('|');
            ToolStripToPopulate.DropDownItems.Clear();
            ToolStripMenuItem DropDown1 = new ToolStripMenuItem();
            int MenuItemIndex = 1;

            foreach (string a in FileList)
            {
                if (!File.Exists(a))
                {
                    continue;
                }
                PartialName = Path.GetFileName(a);
                DropDown1 = new ToolStripMenuItem();
                DropDown1.Name = "TSMIRECENTFILES" + MenuItemIndex.ToString();

                // Long names keep their last 30 characters, so the extension stays visible. The
                // full path is kept in Tag.
                if (PartialName.Length > 30)
                {
                    PartialName = PartialName.Substring(PartialName.Length - 30);
                }

                DropDown1.Text = PartialName;
                DropDown1.Tag = a;
                // The extension is the text after the first dot of the possibly shortened name,
                // upper-cased. "part.gcode" gives "GCODE".
                string extensionType = PartialName.Split(new char[] { '.' })[1].ToUpper();
              
                // these assignments are hard wired to the recent dropdowns
                // if you add any dropdowns, you will have to add the correct mouse handlers
                if(extensionType=="GCODE")
                {
                    DropDown1.Click += new System.EventHandler(MouseClickHandlerOpenRecentGcodeFile);
                }

                // Every item gets the caller's handler. GCODE items also get the G-code handler,
                // which was attached first and so runs first.
                DropDown1.Click += ClickHandler.Invoke;
                ToolStripToPopulate.DropDownItems.Add(DropDown1);

                MenuItemIndex++;
            }
        }

        private void MouseClickHandlerOpenRecentStlFile(object sender, EventArgs e)
        {
        }

        private void MouseClickHandlerOpenRecentGcodeFile(object sender, EventArgs e)

        {
        }

        private void MouseClickHandlerOpenRecentDxfFile(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finds the clicked item's Tag path in the comma-separated list, or else maps its position
        /// in its parent drop-down to the same index. If the sender is not a menu item, position 0
        /// (the first name) is used.
        /// </summary>
        public string ProcessOpenRecentFileMouseClick(object sender, EventArgs e, string RecentFileNamestring)
        {
            int clickedmenuposition = 0;
            string[] RecentFileNames = RecentFileNamestring.Split(',');
            ToolStripMenuItem dd = sender as ToolStripMenuItem;
            if (dd != null)
            {
                int tagIndex = Array.IndexOf(RecentFileNames, dd.Tag as string);
                clickedmenuposition = tagIndex >= 0 ? tagIndex : ((ToolStripMenuItem)dd.OwnerItem).DropDownItems.IndexOf(dd);
            }

            // An index outside the split list means the menu and the stored string are out of
            // step. A message box is shown and the empty string is returned.
            if (clickedmenuposition >= RecentFileNames.Length)
            {
                System.Windows.Forms.MessageBox.Show("Recent File List Corrupted, please report bug to support via email ");
                return "";
            }
            // A file deleted since it was listed also returns an empty string, so callers must
            // treat "" as "nothing to open".
            if (!File.Exists(RecentFileNames[clickedmenuposition]))
            {
                System.Windows.Forms.MessageBox.Show("File no longer exist " + RecentFileNames[clickedmenuposition]);
                return "";
            }

            return RecentFileNames[clickedmenuposition];
        }

        private void RTBSubRoutine1_TextChanged(object sender, EventArgs e)
        {
            // Marks the G-code for redraw and processes it again on every text change of the
            // subroutine box.
            redrawGcode = true;
            ProcessAndDisplayGcode();
        }

        /// <summary>
        /// Shifts the X value of the first G92 line by BumpAmount. "G92 X10 Y5" with a bump of 1
        /// becomes "G92 X11 Y5;new offset ". Nothing changes if there is no G92, or if that line
        /// lacks an X or a Y.
        /// </summary>
        public void bumpXOffsetonRTB(RichTextBox WorkingBox,float BumpAmount)
        {
            // RichTextBox.Find selects the match, so SelectionStart below points at this first
            // G92.
            int FoundCommandWorkspace = WorkingBox.Find("G92", RichTextBoxFinds.None);
            if (FoundCommandWorkspace < 0) return;
            float OldX = 0;
            float OldY = 0;
            // Word wrap is turned off so GetLineFromCharIndex counts real lines and its result
            // indexes the Lines array correctly.
            WorkingBox.WordWrap = false;
            int CharacterIndex = WorkingBox.SelectionStart;
            int lineIndex = WorkingBox.GetLineFromCharIndex(CharacterIndex);
            string currentLine = WorkingBox.Lines[lineIndex];


            // -99999 is passed as the fallback and compared against afterwards to detect a missing
            // X or Y.
            OldX = getValueFor("X", -99999, currentLine);
            if (OldX == -99999) return;
            OldX += BumpAmount;
            OldY = getValueFor("Y", -99999, currentLine);
            if (OldY == -99999) return;
            // Selecting the line's own text and assigning SelectedText replaces that line in
            // place. The first match of the line text is the one replaced.
            WorkingBox.Find(currentLine, RichTextBoxFinds.None);
            WorkingBox.SelectedText = "G92 X" + OldX.ToString() + " Y" + OldY.ToString() + ";new offset ";
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        private void CBEnableStepandRepeat_CheckedChanged(object sender, EventArgs e)
        {
            ProcessAndDisplayGcode();
        }

        public void MoveGcodeObjectViaG92(float amountToMove)
        {
        }

        private void buttonBump10mmXLeft_Click(object sender, EventArgs e)
        {
            MoveGcodeObjectViaG92(10);
        }

        private void buttonBump1mmXLeft_Click(object sender, EventArgs e)
        {
            MoveGcodeObjectViaG92(1);
        }

        private void buttonBump1mmXRight_Click(object sender, EventArgs e)
        {
            MoveGcodeObjectViaG92(-1);
        }

        private void buttonBump10mmXRight_Click(object sender, EventArgs e)
        {
            MoveGcodeObjectViaG92(-10);
        }


        private void slic3rSettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var config = Utils.BasicConfiguration.basicConf;
            string outPath=config.Slic3rConfigDir;
            if (!Directory.Exists(outPath))
            {
                MessageBox.Show("could not find slic3r settings folder " + outPath);
                return;
            }
            string inputPath=outPath;
            outPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Slic3rRecipies.zip";
                if (File.Exists(outPath))
                {
                    fileTool1.backupFile(outPath);
                    File.Delete(outPath);
                }
                    fileTool1.ZipWithProgress(inputPath, outPath);
                EmailForm exsitingemailform = new EmailForm();
                if (File.Exists(outPath))
                {
                    exsitingemailform.txtSendFrom.Text = Repetrel.Properties.Settings.Default.MyEmailAddress;
                    exsitingemailform.txtSubjectLine.Text ="zipped Slic3r Settings, install on Slic3r settings folder";
                    exsitingemailform.attachments.Add(outPath);
                    exsitingemailform.listBoxAttachments.Items.Add(outPath);
                    exsitingemailform.ShowDialog();
                }
                else MessageBox.Show("Cannot find " + outPath + " zip might have failed");
            
        }

        private void slicerSettingsToolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// The trackbar is 1-based: value 0 means no image, and value n opens list entry n-1.
        /// </summary>
        private void filesListTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (filesListTrackBar.Value < 1) return;
            if (JpgPictureViewerFileList == null) return;
            OpenImage(JpgPictureViewerFileList[filesListTrackBar.Value - 1]);
        }
        /// <summary>
        /// Loads the file into the picture box and, when the flip box is checked, applies
        /// Rotate180FlipX, which mirrors the image top to bottom. Any exception, whatever its
        /// cause, is reported as an unsupported image format.
        /// </summary>
        private void OpenImage(string fileName)
        {
            _fileName = fileName;
            try
            {
                int i = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                pictureBoxAutoViewer.Image = Image.FromFile(_fileName);
                if (CBFlipImageVertical.Checked) pictureBoxAutoViewer.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                // The caption takes the text from the last separator on, so it starts with the
                // separator character.
                fileListGroupBox.Text = fileName.Substring(i);
                fileListGroupBox.Refresh();
                PictureViewerEditor.Refresh();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("Image '{0}' has unsupported format.", Path.GetFileName(_fileName)), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void UpdateFileListText()
        {
            // With no current file name the caption shows only the count. Otherwise it shows the
            // 1-based position, for example "File 3 of 12".
            if (_currentFileName == null)
                fileListGroupBox.Text = string.Format("{0} files", filesListTrackBar.Maximum);
            else
                fileListGroupBox.Text = string.Format(
                    "File {0} of {1}", filesListTrackBar.Value, filesListTrackBar.Maximum);
        }

        private void UpdateFileList()
        {
            // An empty or missing directory leaves the list and the trackbar as they were.
            if ((CurrentPictureViewerDirectory == "") || !Directory.Exists(CurrentPictureViewerDirectory)) return;
            fileListGroupBox.Visible = true;
            JpgPictureViewerFileList = FindFiles.Find(CurrentPictureViewerDirectory, FindFiles.GRAPHIC_FILES); 
            // disableFilesListEventHandler is raised only while Maximum and Value are changed by
            // code, and lowered again before the caption and image are refreshed.
            disableFilesListEventHandler = true;
            filesListTrackBar.Maximum = JpgPictureViewerFileList.Length;
            if (_currentFileName !=null)
            {
                // Keeps the trackbar on the current file if it is still in the new list. If it is
                // not found, the value is left wherever the new Maximum allows.
                int i = Array.IndexOf(JpgPictureViewerFileList, _currentFileName);
                if (i >= 0) filesListTrackBar.Value = i + 1;
            }
            else filesListTrackBar.Value = Math.Min(1, JpgPictureViewerFileList.Length);
            disableFilesListEventHandler = false;
            UpdateFileListText();
            if (filesListTrackBar.Value < 1) return;
            OpenImage(JpgPictureViewerFileList[filesListTrackBar.Value - 1]);
        }


        private void button5_Click_1(object sender, EventArgs e)
        {
            OpenPictureFilesInDirectory();
        }
        /// <summary>
        /// The dialog starts in My Pictures. A cancel keeps the previous directory, but the list is
        /// still reloaded from it.
        /// </summary>
        public void OpenPictureFilesInDirectory()
        {
            FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
            openFileDialog.Description = "Select the directory that you want to View";
            openFileDialog.SelectedPath=Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            DialogResult r = openFileDialog.ShowDialog();
            if (r == DialogResult.OK)
            {
                CurrentPictureViewerDirectory= openFileDialog.SelectedPath;
            }
           openFileDialog.Dispose();
           UpdateFileList();
        }

        private void pictureBoxAutoViewer_DoubleClick(object sender, EventArgs e)
        {
            // Same as OpenPictureFilesInDirectory, except that the dialog opens without a preset
            // folder.
            FolderBrowserDialog openFileDialog = new FolderBrowserDialog();
            openFileDialog.Description = "Select the directory that you want to View";
            DialogResult r = openFileDialog.ShowDialog();
            if (r == DialogResult.OK)
            {
                CurrentPictureViewerDirectory = openFileDialog.SelectedPath;
            }
            openFileDialog.Dispose();
            UpdateFileList();
    }

        private void buttonCloseImage_Click(object sender, EventArgs e)
        {
            // With an empty list nothing changes. Otherwise SlideShow is set to 5 and NextPicture
            // to the last list index.
            if (JpgPictureViewerFileList.Length < 1) return;
            SlideShow = 5;
            NextPicture = JpgPictureViewerFileList.Length - 1;
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void numericUpDown4_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Finds the Z height that applies at each M790 by searching back to the nearest preceding
        /// "G1 Z" line and reading its Z. Results are returned in file order. The array length
        /// equals the number of M790 matches, and entries left unfilled stay 0.
        /// </summary>
        public float[] findLayerHeightsInGcode(RichTextBox WorkBox)
        {
            int iDPassCommand = 0;
            string thisLine;
            int addSubRotuineCommandLine;
            int addSubRotuineBegin;
            int StuffBefore;
            float toolHeight = 0;
            int i = 0;
            // The clipboard is loaded with "^" so that each Paste below inserts that character
            // into the editor text.
            Clipboard.SetText("^");

            Regex Zheight = new Regex("M790");
            MatchCollection zMatches = Zheight.Matches(WorkBox.Text);
            int matchId = zMatches.Count;
            float[] HeightsFound = new float[matchId];

            for (i = 0; i < matchId; i++)
            {
                // Each search starts 10 characters past the previous hit, so the same M790 is not
                // found twice even though the text shifts by one character after every paste.
                iDPassCommand = WorkBox.Find("M790", iDPassCommand + 10, RichTextBoxFinds.None);
                if (iDPassCommand < 0)
                {
                    break;
                }
                StuffBefore = iDPassCommand;
                addSubRotuineCommandLine = WorkBox.Find("G1 Z", 0, iDPassCommand, RichTextBoxFinds.Reverse);
                // If any M790 has no "G1 Z" before it, the loop stops and the heights found so far
                // are returned.
                if (addSubRotuineCommandLine < 0) return HeightsFound;

                // Adding 2 keeps the index inside the "G1 Z" text, so the line lookup lands on
                // that command's own line.
                addSubRotuineBegin = WorkBox.GetLineFromCharIndex(addSubRotuineCommandLine+2);
                thisLine = WorkBox.Lines[addSubRotuineBegin];
                toolHeight = getValueFor("Z", -99999, thisLine);
                HeightsFound[i] = toolHeight;

                // A zero-length selection at the "G1 Z" position makes Paste insert the "^" marker
                // just before that command.
                WorkBox.Select(addSubRotuineCommandLine, 0);
                WorkBox.Paste();
                iDPassCommand = StuffBefore;
            }

            return HeightsFound;
        }

        private void button6_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Runs saveAsMesh.py with the two paths in double quotes and blocks the calling thread
        /// until the process exits. Any launch failure is shown in a message box.
        /// </summary>
        public void launchScript(string fromFileName,string toFileName)
        {
            ProcessStartInfo excuteLaunch = new ProcessStartInfo();
            excuteLaunch.CreateNoWindow = true;//cmd should be launched without a window
            excuteLaunch.WindowStyle = ProcessWindowStyle.Hidden;// hides that window
            // UseShellExecute must be false for CreateNoWindow to take effect. In this mode
            // "python" is found through PATH, while the relative script name is resolved against
            // WorkingDirectory.
            excuteLaunch.UseShellExecute = false;//Should not be used and then set to false
            excuteLaunch. FileName = "python";
            excuteLaunch.Arguments=" saveAsMesh.py \""+fromFileName+"\" \""+toFileName+"\"";
            excuteLaunch.WorkingDirectory = "c:\\Program Files\\FreeCAD0.13\\bin\\";
            
            try
            {
                using (Process process = Process.Start(excuteLaunch))
                {
                    process.WaitForExit();//wait untill the proccess is finished
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            return;




        }
        /// <summary>
        /// Wraps the file name and any arguments in single quotes. ("a.exe", "-x") gives "'a.exe
        /// -x'", and an empty or null argument string gives "'a.exe'".
        /// </summary>
        private string Format(string filename, string arguments)
        {
            return "'" + filename + ((string.IsNullOrEmpty(arguments)) ? string.Empty : " " + arguments) + "'";
        }

        private void pictureBoxAutoViewer_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void pictureBoxAutoViewer_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void pictureBoxAutoViewer_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void pictureBoxAutoViewer_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        private void pictureBoxAutoViewer_MouseEnter(object sender, EventArgs e)
        {
            // Takes focus when the pointer enters and records this box as CurrentPictureBox.
            pictureBoxAutoViewer.Focus();
            CurrentPictureBox = pictureBoxAutoViewer;
        }
        private void TSMI_Delete_Click(object sender, EventArgs e)
        {
            ProjectComposerControl1.deleteSelectedFontObject();
        }
        private void TSMI_Cut_Click(object sender, EventArgs e)
        {
            ProjectComposerControl1.cutSelectedFontObject(true);   
        }
        private void TSMI_Paste_Click(object sender, EventArgs e)
        {
            ProjectComposerControl1.pasteSelectedFontObject();
        }
        private void BGWPrintBigJob_DoWork_1(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        public void ReadAndDisplayGcodeFile(string _fileName)
        {
        }
        
        public void ReadAndDisplayGcodeFile(string selection, bool isSelection)
        {
        }

        public void ReadAndDisplayGcodeFile(bool bypassFileDialog, string fileName)

        {
        }

        private void convertStringToVisibleObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file on disk is used only for its size. The text shown comes from
            // workingStringBuilder.
            FileInfo workingFileInfo = new System.IO.FileInfo(GCODEFullFileName);

            long FileSize = workingFileInfo.Length;
            long CurrentLine=0;
            Trace.WriteLine("old code = ProgressBarPrintJob.Maximum = (int)workingFileInfo.Length;");
            int byteCounter = 0;

            System.Text.StringBuilder NewOnlyCommandsSB = new System.Text.StringBuilder();

            // Above 50,000,000 bytes the text bypasses the normal editor. It is copied to
            // LargeFileGcodeInputString and shown through displayGcodeList in FastRTBEditor1,
            // which is used when no editor is current yet.
            if (FileSize > 50000000)
            {
                displayOnFileLoadOnly = true;
                if (CurrentRTB == null)
                {
                    CurrentRTB = FastRTBEditor1;
                }
                CurrentRTB.Clear();
                LargeFileGcodeInputString = workingStringBuilder.ToString();
				displayGcodeList(LargeFileGcodeInputString);
                recalcJobPreviewRunFlag = true;
            }
            else
            {
                // Smaller files go straight into CurrentRTB as a single string.
                CurrentRTB.Text = workingStringBuilder.ToString();
            }
            UpdateGCodeView();


        }

        private void Main_VisibleChanged(object sender, EventArgs e)
        {
            this.Activate();
        }

        private void CBViewOnlySelected_CheckedChanged(object sender, EventArgs e)
        {
            // Reuses the selection handler with null arguments to redraw for the new checkbox
            // state.
            RTBGCodeEditor_SelectionChanged(null,null);
        }

        private void TSMISaveGCode_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            // The save dialog is preset to the last opened G-code name. A cancel returns before
            // anything is written.
            saveFile.FileName = LastGcodeFileOpened;
            saveFile.Filter = "text files (*.gcode)|*.gcode|All files (*.*)|*.*";

            DialogResult result = saveFile.ShowDialog();
            if (result != DialogResult.OK) return;
            
            // The text is saved as ASCII, and LastGcodeFileOpened moves to the new name only after
            // the save succeeds.
            CurrentRTB.SaveToFile(saveFile.FileName, Encoding.ASCII);
            LastGcodeFileOpened = saveFile.FileName;
            
        }

        private void updateSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateDecisionForm UpdateForm = new UpdateDecisionForm();
            UpdateForm.ShowDialog();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveProject(false);
           
        }

        // Write Project GCode to File

        public void WriteProjectGcodeToFile()
        {
            // Always writes to this fixed path and overwrites it. c:\\PrintHistory must already
            // exist, because StreamWriter does not create folders.
            GCodePrintFileName = "c:\\PrintHistory\\HyrelPrintFile.Gcode";
            DialogResult result= DialogResult.No;
            StreamWriter opw = new System.IO.StreamWriter(GCodePrintFileName);
            
            // Optional homing preamble: in relative mode lift Z by 5, go back to absolute, home X
            // and Y, then make that spot X0 Y0.
            if(printerSettings.CBHomeBeforeJobStart.Checked)
            {
              opw.Write("G91 \n");//relative mode
              opw.Write("G0 Z5.0\n");
              opw.Write("G90 \n");
              opw.Write("G28 X0 Y0\n");
              opw.Write("G92 X0 Y0\n");
            }
            opw.Write("G91 \n");//relative mode
            // A 0.001 move out and back at feeds 1201 and 1200, ending in absolute mode before any
            // object code is written.
            opw.Write("G1 X.001 F1201\n");
            opw.Write("G1 X-.001 F1200\n");
            opw.Write("G90 \n");
            printPanel.WriteInitialPrintHeadParameters(opw);
            // The project's total print time is set to 0 before the object pass writes every
            // object's G-code.
            main.ProjectComposerControl1.TotalProjectPrintTime = 0;
            int issuesFound = ProjectComposerControl1.WriteAllObjectsGcodeToPrintFile(opw);
            
            
            // The file ends with a laser-off command and M30. Close flushes the writer, and the
            // file is complete only after that point.
            opw.Write("M106 T10 S0 P0 W0; turn off the laser\n");
            opw.Write("\nM30 ;End of Print Job\n\n");
     
            opw.Close();
        }

        private void TsbToggleLog_Click(object sender, EventArgs e)
        {
        }

        
        private void ToolSlicerSettings_Click(object sender, EventArgs e)
        {
        }

        private void TSMIHyrelForum_Click(object sender, EventArgs e)
        {
            // Navigates first and then shows the browser tab, the reverse of LaunchWebPage's
            // order.
            BrowserForm.NavigateToZalnotraWiki();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void TSMIHyrelDownlaods_Click(object sender, EventArgs e)
        {
            BrowserForm.NavigateToZalnotraDownloads();
            tabControlView.SelectedTab = TPWebBrowser;
        }


      

    }

}
