/*
 * Event handlers for the main form. They host an external slicer window inside a form panel by
 * reparenting its native window, and they route help documents, PDFs, pictures, media and web
 * pages into the form's tabs. They also load CNC G-code into the editor while splitting it into
 * tool blocks and subroutines, and queue raw editor text into WarmInjectCommands for the printer.
 * A further group browses the part-data folders: it keeps currentPartNumber, currentPartDirectory
 * and a 100-slot PartHistory ring up to date. The part-selection steps must run in order, because
 * the part directory has to be validated and stored before properties, images and the file tree
 * are loaded from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Repetrel.View;
using Utils;
using System.Speech.Synthesis;
using Repetrel.Properties;
using Repetrel.model;
using PelvaVo;
using System.Media;
using AxWMPLib;
using AxAcroPDFLib;

namespace Repetrel
{
    public partial class Main : Form
    {
        /// <summary>
        /// Starts the slicer process and docks its window in panelSlic3r. If a process named
        /// "slic3r" already shows a main window titled "Slic3r", the method only sends the main
        /// form back and returns, so a second copy is never launched. After starting the process it
        /// blocks the calling thread for the input-idle wait plus two or four seconds of sleep.
        /// This gives the window time to appear before it is reparented and maximized.
        /// </summary>
        public void StartEmbeddedSlic3r() {

            // Scrollbars are enabled so a docked window larger than the panel can still be
            // reached.
            panelSlic3r.AutoScroll = true;
            panelSlic3r.HorizontalScroll.Enabled = true;
            panelSlic3r.HorizontalScroll.Visible = true;
            string filenameCompleteSlic3r = slic3r.findSlic3rExecutable();

            System.Diagnostics.Process[] procs = Process.GetProcessesByName("slic3r"); //don't open another view of the code if there's already one running
            foreach (System.Diagnostics.Process proc in procs)
            {
                if (proc.MainWindowTitle.Equals("Slic3r"))
                {
                    main.SendToBack();
                    return;
                }
            }
            // Nothing happens when the executable path does not point to an existing file.
            if (!File.Exists(filenameCompleteSlic3r)) return;
            EmbeddedSlic3r = new System.Diagnostics.Process();
            try
            {
                if (filenameCompleteSlic3r == null) {
                    MessageBox.Show(model.Trans.T("L_SLIC3R_NOT_FOUND"),
                                    model.Trans.T("L_ERROR"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
                    return;

                }
                StringBuilder sb = new StringBuilder(); //build the arguments string        

                // The "--gui" argument is added only for version group 1 or higher; otherwise the
                // process starts with an empty argument string.
                if (Utils.BasicConfiguration.basicConf.Slic3rVersionGroup >= 1) //if it's version 1.x
                    sb.Append("--gui");

                EmbeddedSlic3r.EnableRaisingEvents = true;
                EmbeddedSlic3r.StartInfo.FileName = filenameCompleteSlic3r;
                EmbeddedSlic3r.StartInfo.UseShellExecute = false;
                // Output and error must be redirected here, or the BeginOutputReadLine and
                // BeginErrorReadLine calls at the end would throw.
                EmbeddedSlic3r.StartInfo.RedirectStandardOutput = true;
                EmbeddedSlic3r.StartInfo.RedirectStandardError = true;
                EmbeddedSlic3r.StartInfo.Arguments = sb.ToString();
                EmbeddedSlic3r.StartInfo.CreateNoWindow = true;
                EmbeddedSlic3r.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                this.SendToBack();
                // Start Process and get handle
                EmbeddedSlic3r.Start();
                // WaitForInputIdle returns once the new process's message loop is idle, so
                // MainWindowHandle is more likely to be valid when it is read next.
                EmbeddedSlic3r.WaitForInputIdle(); //wait for idle before getting handle
                BringWindowToTop(EmbeddedSlic3r.MainWindowHandle);
                main.tabControlView.SelectedTab = main.TPSlic3r;                
                // A fixed two-second wait, followed by a second one if no top-level window titled
                // "Slic3r" exists yet. Total waiting is at most about four seconds, and the method
                // carries on either way.
                Thread.Sleep(2000);
                if (FindWindow(null, "Slic3r").ToInt32 () < 1) {
                    Thread.Sleep(2000);
                }
                // Put into forms panel
                SetParent(EmbeddedSlic3r.MainWindowHandle, main.panelSlic3r.Handle);
                // Sends the same system-command message that setupwindow uses to maximize, so the
                // reparented window fills the panel.
                SendMessage(EmbeddedSlic3r.MainWindowHandle, 0x112, 0xF030 , 0);
                // setupwindow looks the window up again by its title and resizes it to the panel.
                // If no window with that title exists, it does nothing.
                setupwindow("Slic3r", main.panelSlic3r);  // use the panel instead of the tab 
                EmbeddedSlic3r.BeginOutputReadLine();
                EmbeddedSlic3r.BeginErrorReadLine();
            }
            catch (Exception e)
            {
                // Any failure during launch or docking is logged to the LogBox and not rethrown,
                // so the caller is never told the embed failed.
                main.LogBox.addErrorLog(e.ToString());
            }
        }

        /// <summary>
        /// Reparents the first top-level window whose title exactly matches processWindow into
        /// ParentControl. It then places the window at the control's screen origin with the
        /// control's width and height, and maximizes it. FindWindow yields a zero handle when
        /// nothing matches, which the check below turns into an early return.
        /// </summary>
        public void setupwindow(string processWindow, Control ParentControl)
        {
            IntPtr toolpath = FindWindow(null, processWindow);

            if (FindWindow(null, processWindow).ToInt32() < 1)
            {
                return;
            }

            SetParent(toolpath, ParentControl.Handle);
            // PointToScreen(0,0) converts the control's top-left corner to screen coordinates. For
            // example, a panel whose top-left sits 200,150 pixels from the screen origin gives
            // X=200 and Y=150.
            System.Drawing.Point zeroPoint2 = new System.Drawing.Point(0, 0);
            SetWindowPos(toolpath, new System.IntPtr(-1),
                        ParentControl.PointToScreen(zeroPoint2).X,
                        ParentControl.PointToScreen(zeroPoint2).Y,
                        ParentControl.Width,
                        ParentControl.Height,
                SWP_ASYNCWINDOWPOS + SWP_FRAMECHANGED + SWP_SHOWWINDOW);
            SendMessage(toolpath, 0x0112, 0xF030, 0);// maximize the window
        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        private void pDFTutorialsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Menu click handler for entries whose Tag is a Dictionary&lt;string, object&gt; holding a
        /// "path" key; any other Tag makes the cast throw. Only paths ending in .PDF
        /// (case-insensitive) are opened.
        /// </summary>
        public void OpenFilesInDirectoryHandler(object sender, EventArgs e)
        {
            string selectedFileName;
            ToolStripMenuItem TSMI = (ToolStripMenuItem)sender;
            selectedFileName =  (string)((Dictionary<string, object>)TSMI.Tag)["path"];
            if (!selectedFileName.ToUpper().EndsWith(".PDF")) return;
            loadPDF(selectedFileName);
        }
        public void loadPDF(string location)
        {
            string tempLocation = location.ToUpper();
            if (!tempLocation.EndsWith(".PDF")) return;
            if (tempLocation.Length < 5) return;
            if (tempLocation.StartsWith("WWW."))
            {
                tempLocation = "HTTP://" + tempLocation;
            }
            // The Uri constructor throws for a string it cannot parse as an absolute URI, and
            // nothing here catches that.
            Uri tempUri = new Uri(tempLocation);
            webBrowserHelp.Url = tempUri;
            tabControlView.SelectedTab = TPHelp;
        }
        /// <summary>
        /// Fills this menu item's drop-down with AVI entries found in a fixed manuals folder.
        /// </summary>
        private void videoInstructionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string VideoDirectory = "C:\\repetrel\\Manuals";
            ToolStripMenuItem TSI = (ToolStripMenuItem)sender;
            RegMemory.PopulateTSMIWithFilesInFolder(TSI, VideoDirectory, ActionFileTypes.AVI);
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            UpdateDecisionForm UD = new UpdateDecisionForm();
            UD.ShowDialog();
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            BrowserForm.NavigateToSlic3rHomePage();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            BrowserForm.NavigateToZalnotraTrainingVideos();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            BrowserForm.NavigateToZalnotraWiki();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void toolStripMenuItem8_Click_2(object sender, EventArgs e)
        {
            BrowserForm.NavigateToZalnotraDownloads();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        /// <summary>
        /// Navigates the browser form to any URL and brings the web browser tab forward. The menu
        /// handlers above follow the same two steps with fixed destinations.
        /// </summary>
        public void NavigateToURL(string _URL)
        {
            BrowserForm.NavigateToURL(_URL);
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void toolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
            SettingsEmailForm SettingsEmailForm = new SettingsEmailForm();            
            SettingsEmailForm.ShowDialog();
        }

        private void accesoryManualsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void toolStripDropDownButton2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Timer tick that appends one temperature sample to TemperatureHistory and repaints
        /// tempView. A sample holds all extruders, the chamber temperature and the humidity, tagged
        /// with the current layer. Nothing is recorded until both printPanel and TemperatureHistory
        /// exist.
        /// </summary>
        private void RedrawTemperatureViewTimer_Tick(object sender, EventArgs e)
        {
            if (printPanel == null) return;
            if (TemperatureHistory == null) return;
            int extruders = printPanel.Extruders.Length;
            TemperatureEntry entry = new TemperatureEntry(printPanel.Extruders, printPanel.HotBed1.ChamberTemp, printPanel.HotBed1.Humidity);
            // The cast to int drops any fractional part of CurrentLayer, so a value of 12.7
            // becomes 12.
            entry.LayerNumber = (int)printPanel.CurrentLayer;
            TemperatureHistory.addNotify(entry);
            tempView.Invalidate();
        }

        /// <summary>
        /// Serialises ecosystemElements as one line per element, made of the executable location,
        /// the URL and the label, each separated by "&lt;". Lines are joined with "\n" and the
        /// final newline is removed. Two elements give
        /// "exeA&lt;urlA&lt;labelA\nexeB&lt;urlB&lt;labelB"; an empty collection gives "".
        /// </summary>
        public string CreateFileNamePipeDelimitedString()
        {
            string returnValue = "";
            foreach (EcosystemLineItem ELI in ecosystemElements)
            {

                returnValue += ELI.EXELOCATION;
                returnValue += "<";
                returnValue += ELI.getURL();
                returnValue += "<";
                returnValue += ELI.LABELTEXT;
                returnValue += "\n";
            }
            if (returnValue.Length > 0)
                returnValue = returnValue.Substring(0, returnValue.Length - 1);//strip off last newline character
            return returnValue;
        }

        /// <summary>
        /// Stores the serialised ecosystem list in the ecosystem configuration, then copies the
        /// slicer executable and config paths into the basic configuration. The two path getters
        /// are called only after the list has been stored.
        /// </summary>
        private void ApplySettings()
        {
            ecosystemFileNames = CreateFileNamePipeDelimitedString();
            EcosystemConfiguration.ecosystemConf.EcosystemFileNames = ecosystemFileNames;
            BasicConfiguration.basicConf.Slic3rExecutable = EcosystemConfiguration.ecosystemConf.GetSlic3rEXEPath();
            BasicConfiguration.basicConf.Slic3rConfigDir = EcosystemConfiguration.ecosystemConf.GetSlic3rConfigPath();
        }

        private void ProgressBarPrintJob_MouseClick(object sender, MouseEventArgs e)
        {
            showKeyboard();
        }

        /// <summary>
        /// Launches the touch keyboard program from its fixed Common Files path. This happens only
        /// when the OS version is 6.2.9200 or higher. A failed launch is written to Trace and
        /// otherwise ignored.
        /// </summary>
        public void showKeyboard()
        {
            System.Version vista = new System.Version(6, 2, 9200, 0);
            if (Environment.OSVersion.Version >= vista)
            {
                try
                {
                    Process.Start(@"C:\Program Files\Common Files\Microsoft Shared\ink\TabTip.exe");
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc.ToString());
                }
            }
        }

        private void timerKeepAppAlive_Tick(object sender, EventArgs e)
        {
            // ES_CONTINUOUS with ES_DISPLAY_REQUIRED keeps the display on and the system awake
            // while this state stays set. Each tick sets it again.
            // kernel32 is Windows only; under Mono there is no such call.
            if (!IsMono) SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS | EXECUTION_STATE.ES_DISPLAY_REQUIRED);
        }

        private void addProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenANDAddProject(true);
        }

        private void projectGcodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProjectComposerControl1.exportJobGcodeToUSB();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The zoom scales linearly with the track bar value: a value of 50 gives 50 × 0.02 =
            // 1.0, and 100 gives 2.0.
            PictureViewerEditor.Zoom = TrackBarZoomPicture.Value * .02f;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle replaces the image with a new inverted copy, so two toggles bring back
            // the original colours.
            PictureViewerEditor.Image = InvertBitMap(PictureViewerEditor.Image);
        }

        private void CBFlipImageVertical_CheckedChanged(object sender, EventArgs e)
        {
            // RotateNoneFlipX mirrors the current image left-to-right in place, so each change of
            // the check box mirrors it once more.
            PictureViewerEditor.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
        }

        /// <summary>
        /// Returns a new bitmap with the RGB channels inverted and alpha left alone; the original
        /// bitmap is not changed. The matrix maps each channel c (0–1) to 1 − c through the −1
        /// diagonal plus the 1 offset in the last row. A red value of 0.2 therefore becomes 0.8,
        /// and alpha is kept by its 1 on the diagonal.
        /// </summary>
        public static Bitmap InvertBitMap(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the negative color matrix
            ColorMatrix colorMatrix = new ColorMatrix(new float[][]{new float[]{-1f, 0, 0, 0, 0},
                                                                    new float[]{0, -1f, 0, 0, 0},
                                                                    new float[]{0, 0, -1f, 0, 0},
                                                                    new float[]{0, 0, 0, 1f, 0},
                                                                    new float[]{1f, 1f, 1f, 0, 1f}});

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the negative colors
            g.DrawImage(original,
                        new Rectangle(0, 0, original.Width, original.Height),
                        0, 0,
                        original.Width, original.Height,
                        GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();

            return newBitmap;
        }

        private void ProjectComposerControl_Load_1(object sender, EventArgs e)
        {

        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only one detection grid window is shown at a time. If it is already visible the user
        /// hears a warning sound and sees a message. Otherwise the window is restored from any
        /// minimized state and shown owned by this form.
        /// </summary>
        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (detectionGrid.Visible)
            {
                SystemSounds.Exclamation.Play();
                MessageBox.Show("Detection Grid already open");
                return;
            }
            else
            {
                detectionGrid.WindowState = FormWindowState.Normal;
                detectionGrid.Show(this);
                detectionGrid.BringToFront();
            }

        }

        /// <summary>
        /// Lets the user pick a CNC file and loads it into the G-code editor. The dialog opens in
        /// the last CNC directory when that directory still exists. Cancelling returns without
        /// loading anything.
        /// </summary>
        private void cNCFIleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog d = new OpenFileDialog();
            string lastDirectory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.CNC);
            if (Directory.Exists(lastDirectory)) d.InitialDirectory = lastDirectory;

            d.Filter = "CNC Files (.CNC)|*.CNC|All Files(*.*)|*.*";

            if (d.ShowDialog() != DialogResult.OK) return;
            String Filename = d.FileName;
            LoadDataFromFile(Filename);
            d.Dispose();
        }

        /// <summary>
        /// Removes a leading block-number prefix from a G-code line. The line is trimmed, then
        /// every leading 'N', digit and space is skipped until the first other character. "N120 G1
        /// X5" becomes "G1 X5". A line made only of those characters, such as "N10", becomes "".
        /// Trimming also removes a trailing '\r' left over from splitting CRLF text on '\n'.
        /// </summary>
        public string StripOffLineNumber(string InputGcodeString)
        {
            string SaveInputStringEndsWithCRLF = InputGcodeString;
            InputGcodeString = InputGcodeString.Trim();
            int i = 0;
            int length = InputGcodeString.Length;
            bool done = false;
            while (!done)
            {
                // Reaching the end means every character was part of the prefix, so the whole line
                // counts as empty.
                if (i == length) return "";
                switch (InputGcodeString[i])
                {
                    case 'N':
                        i++; break;
                    case '0':
                        i++; break;
                    case '1':
                        i++; break;
                    case '2':
                        i++; break;
                    case '3':
                        i++; break;
                    case '4':
                        i++; break;
                    case '5':
                        i++; break;
                    case '6':
                        i++; break;
                    case '7':
                        i++; break;
                    case '8':
                        i++; break;
                    case '9':
                        i++; break;
                    case ' ':
                        i++; break;
                    default:
                        done = true; break;
                }
            }
            return InputGcodeString.Substring(i);
        }


        /// <summary>
        /// Replaces the editor text with the file's G-code after stripping the line numbers. At the
        /// same time it rebuilds ToolPaths, ToolpathStrings and subroutinesStrings from scratch,
        /// and sets colorizeFlag once the text has been placed in the editor.
        /// </summary>
        public void LoadDataFromFile(String filename)
        {
            if (!File.Exists(filename)) return;

            if (ToolPaths != null) { ToolPaths.Clear(); }
            if (ToolpathStrings != null) { ToolpathStrings.Clear(); };
            if (subroutinesStrings != null) { subroutinesStrings.Clear(); };

            RTBGCodeEditor.Clear();
            string wholeDamnFile = ProgramSettings.loadGCodeArray(filename);
            StringBuilder sb = new StringBuilder();
            StringBuilder ToolPathStringForToolPath = new StringBuilder();


            // Splits the program into tool blocks. An M6 line closes the text gathered so far into
            // ToolpathStrings and starts a new block with itself. An M17 line ends the current
            // block and moves it into subroutinesStrings. The text after the last of them is the
            // last tool block.
            string[] Gcodes = wholeDamnFile.Split('\n');
            // Trace for the lines "G0", "M6 T1", "G1", "M17", "G2". "G0" is collected first. "M6
            // T1" pushes "G0\n" into ToolpathStrings and starts a new block. "G1" and "M17" are
            // added, and the block "M6 T1\nG1\nM17\n" moves to subroutinesStrings. "G2" is left
            // over and is added as the last tool block.
            int miscounter = 0;
            string workingGcodeString = "";
            foreach (string aGcodeString in Gcodes)
            {
                workingGcodeString = StripOffLineNumber(aGcodeString);
                // A file whose first line is an M6 pushes an empty string as the first tool block,
                // because nothing has been collected yet.
                if (workingGcodeString.StartsWith("M6"))
                {
                    ToolpathStrings.Add(ToolPathStringForToolPath.ToString());
                    ToolPathStringForToolPath.Clear();
                    ToolPathStringForToolPath.Append(workingGcodeString + "\n");
                }
                if (workingGcodeString.StartsWith("M17"))
                {
                    ToolPathStringForToolPath.Append(workingGcodeString + "\n");
                    subroutinesStrings.Add(ToolPathStringForToolPath.ToString());
                    ToolPathStringForToolPath.Clear();
                }
                else if (!workingGcodeString.StartsWith("M6"))
                    ToolPathStringForToolPath.Append(workingGcodeString + "\n");
                // The editor copy receives every stripped line in file order, whatever block it
                // went to.
                sb.Append(workingGcodeString + "\n");

            }
            // The text after the last M6 or M17 is always added, even when it is empty.
            ToolpathStrings.Add(ToolPathStringForToolPath.ToString());
            RTBGCodeEditor.Text = sb.ToString();
            colorizeFlag = true;
        }

        private void RTBGCodeEditor_SelectionChanged(object sender, EventArgs e)
        {
            if (colorizeFlag)
            {
            }
        }
        private void SplitCurrentGcodeLine2Arguments()
        {
        }

        private void sendSelectedTextToPrinterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartZalnotraPrintJob(CurrentRTB.SelectedText);
        }

        /// <summary>
        /// Queues each line of the current selection at the end of WarmInjectCommands without
        /// starting a print job. Lines are split only on '\n', so any '\r' stays on the queued
        /// lines. An empty selection queues one empty string.
        /// </summary>
        private void sendEXACTTextToPrinterWithoutStartingJobToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string exactTextToPrint = CurrentRTB.SelectedText;
            string[] Lines = exactTextToPrint.Split(new char[] { '\n' });
            foreach (string aLine in Lines)
            {
                WarmInjectCommands.AddLast(aLine);
            }
        }

        /// <summary>
        /// Same queueing as above, but for the whole text of the current editor instead of the
        /// selection.
        /// </summary>
        private void sendALLTextFromAuxEditorToPrinterWithoutStartingJobToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string exactTextToPrint = CurrentRTB.Text;
            string[] Lines = exactTextToPrint.Split(new char[] { '\n' });
            foreach (string aLine in Lines)
            {
                WarmInjectCommands.AddLast(aLine);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SlideShow = 0;  //stops slideshow. loop will never be true
        }

        private void TPSnappedPicture_MouseEnter(object sender, EventArgs e)
        {

        }
        private void PictureViewerEditor_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            // Copies the current picture to the clipboard; nothing happens when there is no
            // current picture box or it holds no image.
            if (CurrentPictureBox == null) return;
            if (CurrentPictureBox.Image == null) return;
            Clipboard.SetImage(CurrentPictureBox.Image);
        }

        /// <summary>
        /// Pastes a clipboard image into the current picture box. Clipboard contents other than an
        /// image are ignored.
        /// </summary>
        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            if (CurrentPictureBox == null) return;
            if (Clipboard.ContainsImage())
            {
                CurrentPictureBox.Image = Clipboard.GetImage();
            }
        }

        private void dUMPCrashDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Queues the firmware command that the line's own comment describes, without starting
            // a job.
            WarmInjectCommands.AddLast("M777 S1 ; dump crash data from flash");
        }

        private void hYRELWIKIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrowserForm.NavigateToHotFLowSettings();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void maintainenceDocusmenationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BrowserForm.NavigateToZalnotraMaintainenceVideos();
            tabControlView.SelectedTab = TPWebBrowser;
        }

        /// <summary>
        /// Clicking the ".." entry moves the list up one directory; any other entry is handled as a
        /// file selection. Example: a selectedPath of "C:\parts\A\" first loses its trailing
        /// backslash. Directory.GetParent then yields "C:\parts" rather than "C:\parts\A", and the
        /// list is filled again from there.
        /// </summary>
        private void filesListBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (filesListBox1.SelectedItem == null) return;
            string proposedFile = filesListBox1.GetFullName(filesListBox1.SelectedItem.ToString());
            if (proposedFile.EndsWith(".."))
            {
                if (filesListBox1.selectedPath.EndsWith("\\")) filesListBox1.selectedPath = filesListBox1.selectedPath.Remove(filesListBox1.selectedPath.Length - 1, 1);
                filesListBox1.selectedPath = Directory.GetParent(filesListBox1.selectedPath).FullName;
                filesListBox1.PopulatingItems();
            }
            else
                ProcessFileSelection();
        }

        private void fileSystemTreeViewPartData_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the full path from the component folder plus the selected node's FullPath and
        /// opens it by extension. Nodes that are not existing files, such as folders, are ignored.
        /// </summary>
        private void fileSystemTreeViewPartData_DoubleClick(object sender, EventArgs e)
        {
            string directory = getdefaultcomponentFolder();
            string actualFIleName = directory + "\\" + fileSystemTreeViewPartData.SelectedNode.FullPath;
            if (!File.Exists(actualFIleName)) return;
            ExecuteFileAction(actualFIleName);
        }

        /// <summary>
        /// Opens a file according to its extension, compared after the whole path is upper-cased.
        /// PNG, JPG and BMP files go to the picture viewer, and PDF files go to the web browser
        /// tab. DXF, STL and GCODE files go to the project composer. Everything else, including the
        /// listed CNC, NC and CAD extensions, is handed to the shell. Paths shorter than four
        /// characters are ignored, and any exception is shown in a message box.
        /// </summary>
        public void ExecuteFileAction(string FileToExecute)
        {
            if (FileToExecute.Length < 4) return;
            FileToExecute = FileToExecute.ToUpper();
            string ExtOfFile = Path.GetExtension(FileToExecute);

            try
            {
                switch (ExtOfFile)
                {
                    case ".CNC":
                        Process.Start(FileToExecute);
                        break;
                    case ".NC":
                        Process.Start(FileToExecute);
                        break;
                    case ".PNG":
                         ShowBigPicture(FileToExecute);
                        break;
                    case ".JPG":
                        ShowBigPicture(FileToExecute);
                        break;
                    case ".BMP":
                        ShowBigPicture(FileToExecute);
                        break;
                    case ".PDF":
                        displayPdf(FileToExecute);
                        break;
                    case ".DXF":
                        main.ProjectComposerControl1.OpenandSaveRecent(FileToExecute);
                        break;
                    case ".STL":
                        main.ProjectComposerControl1.OpenandSaveRecent(FileToExecute);
                        break;
                    case ".GCODE":
                        main.ProjectComposerControl1.OpenandSaveRecent(FileToExecute);
                        break;
                    case ".DCH":
                        Process.Start(FileToExecute);
                        break;
                    case ".DIP":
                        Process.Start(FileToExecute);
                        break;
                    case ".PRT":
                        Process.Start(FileToExecute);
                        break;
                    case ".DRW":
                        Process.Start(FileToExecute);
                        break;
                    default:
                        Process.Start(FileToExecute);
                        break;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Loads an image file into the picture editor, then switches to the picture viewer tab and
        /// its snapped-picture sub-tab.
        /// </summary>
        public void ShowBigPicture(string imageFileName)
        {
                PictureViewerEditor.Image = (Bitmap)Image.FromFile(imageFileName);
                tabControlView.SelectedTab = TPPictureViewer;
                TabControlPictures.SelectedTab = TPSnappedPicture;
         
                PictureViewerEditor.Image = (Bitmap)Image.FromFile(imageFileName);
            
        }

        public void displayPdf(string filename)
        {
            string tempLocation = filename.ToUpper();
            if (!tempLocation.EndsWith(".PDF")) return;
            if (tempLocation.Length < 5) return;
            if (tempLocation.StartsWith("WWW."))
            {
                tempLocation = "HTTP://" + tempLocation;
            }
                       BrowserForm.NavigateToURL(tempLocation);
            tabControlView.SelectedTab = TPWebBrowser;
        }

        private void fileSystemTreeViewPartData_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Shows a fixed help text listing the G-code editor's keyboard shortcuts.
        /// </summary>
        private void gCodeEditorHotKeysDefinitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("GCODE EDITOR HOTKEYS DEFINITION\n" +
            "Left, Right, Up, Down, Home, End, PageUp, PageDown - moves caret\n" +
            "Shift + (Left, Right, Up, Down, Home, End, PageUp, PageDown) - moves caret with selection\n" +
            "Ctrl + F, shows Find dialog\n" +
            "Ctrl + H - shows Find and Replace dialog\n" +
            "F3 - find next\n" +
            "Ctrl + G - shows GoTo dialog\n" +
            "Ctrl + (C, V, X) -standard clipboard operations\n" +
            "Ctrl + A - selects all text\n" +
            "Ctrl + Z, Undo\n" +
            "Alt + Backspace, Undo\n" +
            "Ctrl + R - Redo\n" +
            "Tab, Shift + Tab - increase / decrease left indent of selected range\n" +
            "Ctrl + Home, Ctrl + End - go to first/ last char of the text\n" +
            "Shift + Ctrl + Home,go to first char of the text with selection\n" +
            "Shift + Ctrl + End - go to last char of the text with selection\n" +
            "Ctrl + Left, Ctrl + Right - go word left/ right\n" +
                "Shift + Ctrl + Left, Shift + Ctrl + Right - go word left/ right with selection\n" +
                "Ctrl + -, Shift + Ctrl + - -backward / forward navigation\n" +
                "Ctrl + U,converts selected text to upper\n" +
                "Shift + Ctrl + U - converts selected text to lower case\n" +
                "Ctrl + Shift + C - inserts / removes comment prefix in selected lines\n" +
                "Ins - switches between Insert Mode and Overwrite Mode\n" +
                "Ctrl + Backspace, Ctrl + Del - remove word left/ right\n" +
                "Alt + Mouse, Alt + Shift + (Up, Down, Right, Left) -enables column selection mode\n" +
                "Alt + Up, Alt + Down - moves selected lines up / down\n" +
                "Shift + Del - removes current line\n" +
                "Ctrl + B, Ctrl + Shift - B, Ctrl + N, Ctrl + Shift + N - add, removes and navigates to bookmark\n" +
                "Esc - closes all opened tooltips, menus and hints\n" +
                "Ctrl + Wheel - zooming\nCtrl + M, Ctrl + E - start / stop macro recording, executing of macro\n" +
                "Alt + F[char] - finds nearest[char]\nCtrl + (Up, Down) -scrolls Up / Down\n" +
                "Ctrl + (NumpadPlus, NumpadMinus, 0) -zoom in, zoom out, no zoom\n" +
                "Ctrl + I - forced AutoIndentChars of current line"
                );
        }

        /// <summary>
        /// Shows a fixed reference table in a message box.
        /// </summary>
        private void showCanBusResistorValueTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Position\tName\t        Nominal\t\n" +
                             "Number                   R_Value \n" +
                             "--------------------------------------------------------\n" +
                             "91       HOTBED1        0   \n" +
                             "26       Remote head#1     560  >3 phase spindle tool\n" +
                             "16       Remote head#2   1,000 \n" +
                             "21       YOKE2 - HH1     1,500 \n" +
                             "11       YOKE1 - HH1     2,200 \n" +
                             "22       YOKE2 - HH2     2,700 \n" +
                             "12       YOKE1 - HH2     3,300 \n" +
                             "23       YOKE2 - HH3     3,900 \n" +
                             "13       YOKE1 - HH3     4,700 \n" +
                             "24       YOKE2 - HH4     5,600 \n" +
                             "14       YOKE1 - HH4     6,800 \n" +
                             "25       YOKE2 - AUX1    8,200  \n" +
                             "15       YOKE1 - AUX1    10,000 \n" +
                             "92       HOTBED2           12,000 \n" +
                             "46       YOKE4 - AUX2    15,000 \n" +
                             "36       YOKE3 - AUX2    18,000 \n" +
                             "41       CO2 Laser          22,000 \n" +
                             "31       YOKE3 - HH1     27,000 \n" +
                             "42       YOKE4 - HH2     33,000 \n" +
                             "32       YOKE3 - HH2     39,000 \n" +
                             "43       YOKE4 - HH3     47,000 \n" +
                             "33       YOKE3 - HH3     59,000 \n" +
                             "44       YOKE4 - HH4     75,000 \n" +
                             "34       YOKE3 - HH4     100,000 \n" +
                             "45       YOKE4 - AUX1    150,000 \n" +
                             "35       YOKE3 - AUX1    330,000 \n"
                             );
        }
        /// <summary>
        /// Plays a chosen media file in the media player control. Several files may be selected,
        /// but FileName holds the first of them, and only that one is played. The using block
        /// disposes the dialog after use.
        /// </summary>
        private void openMediaFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog() {
                Multiselect = true,
                ValidateNames = true,
                Filter = "WMV|*.wmv|WAV|*.wav|MP3|*.mp3|MP4|*.mp4|MKV|*.mkv"
            };

            using (var fileDialog = dlg)
            {
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(fileDialog.FileName))
                    {
                        axWindowsMediaPlayer1.URL = fileDialog.FileName;
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the drop-down items of ToolStripToPopulate with one entry per existing file in
        /// FileNames. Each entry shows the file name, holds the full path as a string Tag and calls
        /// ClickHandler when clicked. Names run "PrinterName1", "PrinterName2" and so on, counting
        /// only the files kept, and the drop-down is opened at the end.
        /// </summary>
        public void PopulateMenuItems(ToolStripMenuItem ToolStripToPopulate, string[] FileNames, EventHandler ClickHandler)
        {
            ToolStripToPopulate.DropDownItems.Clear();
            ToolStripMenuItem firstTenantItem = new ToolStripMenuItem();
            int tenantnumber = 1;
            string tempString = "";
            foreach (string SL in FileNames)
            {
                if (!File.Exists(SL)) {
                    continue;
                }
                tempString = Path.GetFileName(SL);
                firstTenantItem = new ToolStripMenuItem();
                firstTenantItem.Name = "PrinterName" + tenantnumber.ToString();
                firstTenantItem.Tag = SL;
                firstTenantItem.Text = tempString;
                firstTenantItem.Tag = SL;
                firstTenantItem.Click += new EventHandler(ClickHandler);
                ToolStripToPopulate.DropDownItems.Add(firstTenantItem);
                tenantnumber++;
            }
            ToolStripToPopulate.DropDown.Show();
        }
        /// <summary>
        /// Click handler for entries built by PopulateMenuItems; it expects the Tag to be a file
        /// path string. The file's text is put into the G-code editor first. Then the printer
        /// settings are loaded, and after that applied and saved.
        /// </summary>
        public void MouseClickHandlerSwitchPrinter(object sender, EventArgs e)
        {
            ToolStripMenuItem TSI = (ToolStripMenuItem)sender;
            string loadableFileName = (string)TSI.Tag;
            StreamReader sr = null;
            sr = new StreamReader(loadableFileName);
            main.RTBGCodeEditor.Text = sr.ReadToEnd();
            printerSettings.laodSettingsFromTextBoxText();
            sr.Dispose();
            printerSettings.applyAndSaveSettings();
        }
        /// <summary>
        /// Lists every file in the fixed printer settings folder, of any extension, as a switchable
        /// printer entry. Nothing is shown when the folder is missing or empty.
        /// </summary>
        private void switchPrinterTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string printerSettingsDirectory = "C:\\repetrel\\Printer Settings";
            ToolStripMenuItem TSMI = (ToolStripMenuItem)sender;

            if (!Directory.Exists(printerSettingsDirectory)) return;
            String[] files = Directory.GetFiles(printerSettingsDirectory);
            if (files.Length < 1) return;
            PopulateMenuItems(TSMI, files, MouseClickHandlerSwitchPrinter);
        }

        private void slicerEasySetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            slic3r.Show();
            slic3r.BringToFront();
        }

        /// <summary>
        /// Pressing the key with value 13, Enter in the Keys enumeration, searches column 1 of the
        /// parts list for the typed text; an empty box does nothing.
        /// </summary>
        private void ComboBoxSearchItem_KeyUp(object sender, KeyEventArgs e)
        {
            int key = e.KeyValue;
            if (key == 13) {
                string TargetString = ComboBoxSearchItem.Text;
                if (TargetString.Length < 1) return;
                SearchDGVSearch(DgvPartsList, 1, TargetString, true);
            }

        }

        /// <summary>
        /// The part-manager fields are reset before the part from column 0 of the clicked row is
        /// loaded.
        /// </summary>
        private void DGVSearchResults_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            initializePartsManagerFields();
            RefreshCurrentPartData(DGVSearchResults, 0);
        }

        /// <summary>
        /// Loads the part whose number sits in partNumberColumn of the grid's current row. With no
        /// current cell the row index is −1 and nothing happens. An empty cell is skipped as well.
        /// </summary>
        private void RefreshCurrentPartData(DataGridView DgvSource, int partNumberColumn)
        {
            int RowIndex = DgvSource.CurrentCellAddress.Y;
            int ColIndex = DgvSource.CurrentCellAddress.X;
            if (RowIndex < 0) return;
            if (DgvSource.Rows[RowIndex].Cells[partNumberColumn].Value == null) return;
            SelectPartFromDataBase(DgvSource.Rows[RowIndex].Cells[partNumberColumn].Value.ToString());
        }

        /// <summary>
        /// Part numbers shorter than three characters are ignored. currentPartNumber is set before
        /// the directory check. If the folder is missing, the number changes but the part and
        /// download directories keep their previous values. Properties, history, images and the
        /// file tree are loaded only when the folder exists.
        /// </summary>
        public void SelectPartFromDataBase(string partNumber)
        {
            if (partNumber.Length < 3) return;
            currentPartNumber = partNumber;
            string localDirectory = getdefaultcomponentFolder() + "\\" + partNumber;

            if (!UpdateComponentWorkingDirectories(localDirectory)) return;
            LoadPartProperties(localDirectory);

            UpdatePartHistory(partNumber);

            loadImagesFromPartFiles(localDirectory);
            fileSystemTreeViewPartData.Load(localDirectory);
            AddSelectedPartToHistoryList();
        }
        public void AddSelectedPartToHistoryList()
        {
            try
            {
            }
            catch (Exception e)
            {
                MessageBox.Show("Error adding part to history drop down " + e.ToString());
            }
        }
        /// <summary>
        /// sets current part directory and current download directory to directory selected
        /// </summary>
        /// <param name="DesiredCurrentPartDirectory"></param>
        /// <returns></returns>
        public bool UpdateComponentWorkingDirectories(string DesiredCurrentPartDirectory)
        {
            // A missing folder is reported to the user and leaves both directory fields unchanged.
            if (!Directory.Exists(DesiredCurrentPartDirectory))
            {
                MessageBox.Show("Invalid GE Part selected, No File Path can be found");
                return false;
            }
            else
            {
                currentPartDirectory = DesiredCurrentPartDirectory;
                currentDownLoadDirectory = currentPartDirectory;
                return true;
            }
        }

        /// <summary>
        /// Records a part number in the 100-slot PartHistory ring. A number equal to the entry just
        /// before the write index is skipped, so repeated clicks on one part add a single entry. At
        /// index 0, including right after a wrap, no comparison is made. After slot 99 is written
        /// the index goes back to 0 and older entries are overwritten.
        /// </summary>
        public void UpdatePartHistory(string NewPartNumber)
        {
            if (PartHistoryIndex > 0) { if (PartHistory[PartHistoryIndex - 1] == NewPartNumber) return; }
            PartHistory[PartHistoryIndex] = NewPartNumber;
            PartHistoryIndex++;
            if (PartHistoryIndex > 99) PartHistoryIndex = 0;
        }

        /// <summary>
        /// A right click selects the current part folder's name in the file list. For
        /// "D:\parts\12345" the text after the last backslash, "12345", is selected. A left click
        /// on a node starts a copy drag of that file's full path so it can be dropped in other
        /// programs.
        /// </summary>
        private void fileSystemTreeViewPartData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                SystemSounds.Asterisk.Play();
                string directory = currentPartDirectory.Substring(currentPartDirectory.LastIndexOf("\\") + 1);
                filesListBox1.SelectedItem = directory;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                TreeViewHitTestInfo info = fileSystemTreeViewPartData.HitTest(e.Location);
                TreeNode node = info.Node;
                if (node != null)
                {
                    string[] files = new string[] { getdefaultcomponentFolder() + "\\" + node.FullPath };
                    DataObject dataObject = new DataObject(DataFormats.FileDrop, files);
                    fileSystemTreeViewPartData.DoDragDrop(dataObject, DragDropEffects.Copy);
                }
            }
        }

        private void tsbShowPictures_Click(object sender, EventArgs e)
        {
            // Shows pictures for the search results using the two given column headers.
            ShowPartPicturesFromDGV(DGVSearchResults, new string[] { "GEPart#", "Description" });
        }

        /// <summary>
        /// DataSource is cleared first because the columns and rows of a data-bound grid cannot be
        /// cleared directly.
        /// </summary>
        public void ClearDGV(DataGridView Dgv)
        {
            Dgv.DataSource = null;
            Dgv.Columns.Clear();
            Dgv.Rows.Clear();
        }

        /// <summary>
        /// Each header string serves as both the column name and its header text, so the strings
        /// should be unique.
        /// </summary>
        public void AddHeaderColumns(DataGridView DgvTarget, string[] HeaderArray)
        {
            foreach (string S in HeaderArray)
            {
                DgvTarget.Columns.Add(S, S);
            }
        }

        /// <summary>
        /// Returns the index of the first column, in column order, whose header contains
        /// stringTofind, ignoring case, or −1 when none does. Searching for "part" matches a header
        /// "GEPart#".
        /// </summary>
        public int FindKeyColumnIndex(DataGridView DGVToSearch, string stringTofind)
        {
            stringTofind = stringTofind.ToUpper();
            foreach (DataGridViewColumn DGVColumn in DGVToSearch.Columns)
            {
                if (DGVColumn.HeaderText.ToUpper().Contains(stringTofind))
                {
                    return DGVColumn.Index;
                }
            }
            return -1; ;
        }
    }
}
