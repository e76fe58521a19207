/*
 * Builds and wires the application's main window. The constructor creates the settings form,
 * printer model, print panel, serial tools, 3D views, project composer, cameras and temperature
 * view, then hands each of them delegates back into this form so they can call it. Order matters:
 * settings slots are pointed at print-panel and serial-tool controls before saved settings are
 * loaded, and command-line files are opened only after the composer exists. After startup, a file
 * watcher on Args.txt lets whatever writes that file pass in paths, which accumulate in
 * FilesToAdd. The rest are helpers for progress, PDF display, home-button visibility, log dumping,
 * de-duplication and the parts list, plus public fields shared with other views.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Repetrel.model;
using System.Windows.Forms;
using Repetrel.view.utils;
using System.Drawing;
using System.Threading;
using Utils;
using PelvaVo;
using Repetrel.view;
using System.Collections;
using System.Text;
using Repetrel.View;
using Microsoft.Win32;


namespace Repetrel
{
    public partial class Main : Form, IDisposable
    {
        /// <summary>
        /// Sets every field to its start value first, then builds the window in a fixed order:
        /// settings form and printer model, designer controls, serial tools and print panel,
        /// settings wiring, views, composer callbacks, translations, cameras, startup files, and
        /// finally the Args.txt watcher. Many steps read objects made by earlier ones (printPanel,
        /// printerSettings, ProjectComposerControl1), so moving a step earlier can leave it reading
        /// null.
        /// </summary>
        public Main()
        {
            // Each value is a distinct single bit, so any set of them combines with bitwise OR;
            // for example SWP_NOSIZE | SWP_NOMOVE gives 0x0003. The bits 0x0800 and 0x1000 are not
            // assigned to any field here.
            this.SWP_NOSIZE = 0x0001;
            this.SWP_NOMOVE = 0x0002;
            this.SWP_NOZORDER = 0x0004;
            this.SWP_NOREDRAW = 0x0008;
            this.SWP_NOACTIVATE = 0x0010;

            this.SWP_FRAMECHANGED = 0x0020;  /* The frame changed: send WM_NCCALCSIZE */
            this.SWP_SHOWWINDOW = 0x0040;
            this.SWP_HIDEWINDOW = 0x0080;
            this.SWP_NOCOPYBITS = 0x0100;
            this.SWP_NOOWNERZORDER = 0x0200;  /* Don't do owner Z ordering */
            this.SWP_NOSENDCHANGING = 0x0400;  /* Don't send WM_WINDOWPOSCHANGING */

            this.SWP_DEFERERASE = 0x2000;
            this.SWP_ASYNCWINDOWPOS = 0x4000;
            MotionFaultDetected = false;
            FaultBlinkcount = 0;
            BootDebugMode = false;


            AutoStartPrint = 0;
            lastPrintTime = 0;


            SlideShow = 0;
            SlideShowTimer = 0;
            NextPicture = 0;

            hotHeadSettings = "";

            colorizeFlag = false;

            
            TempBox = new RichTextBox();
            PictureTargetDirectory = "";



            projectFolderFilesName = "";
            GCODEFileData = "";
            GCODEFullFileName = "";
            displayOnFileLoadOnly = false;
            LargeFileGcodeInputString = "";

            // The same path is deleted later in this constructor if a file already exists there,
            // so a session starts without a leftover print file at this location.
            GCodePrintFileName = "c:\\PrintHistory\\ZalnotraPrintFile.Gcode";
            GCodePrintTemperatureHistoryFileName = "c:\\PrintHistory\\ZalnotraPrintTemperatureHistoryFile.binary";
            mouseStartX = 0;
            mouseStartY = 0;



            testCycleCount = 0;

            // The version text shown in the menu, the log banner and the settings form is
            // RevisionHistory.MajorStep with a fixed suffix appended.
            ShortVersion = RevisionHistory.MajorStep + ".003_K";

            DateTimeJobStarted = System.DateTime.Now;
            


            // Three of these sets hold the same thirteen characters (digits, both signs and the
            // decimal point) in a different order, so a membership test such as IndexOf(c) >= 0
            // gives the same answer for any of them.
            ValidFeedrateNumbers = "0123456789+-.";
            ValidNumberstarterCharacters = "0123456789+-.";
            ValidNumberCharacters = "-+0123456789.";
            ValidKeyCodeLetters = "XYZWMGFESIJTPN";

            // Ten editor slots. Only slot 0 is filled in this constructor, with RTBGCodeEditor,
            // after the designer controls exist.
            RichTextBoxes = new FastColoredTextBoxNS.FastColoredTextBox[10];

            basicTitle = "";

            PrintJoblinecount = 0;
            LastGcodeFileOpened = "";
            LastStlFileOpened = "";
            LastDxfFileOpened = "";
            LastJobFileOpened = "";


            ShowPrintPanel = false;
            registerPrinterBlinkCounter = 0;
            HotInjectString = "";
            HotInjectCommands = new LinkedList<string>();
            WarmInjectCommands = new LinkedList<string>();
            subroutinesStrings = new List<string>();
            ToolpathStrings = new List<string>();
            ToolPaths = new List<MillToolAction>();

            skeinforge = null;
            printPanel = null;
            threedview = null;
            jobPreview = null;
            printPreview = null;

            jobVisual = new GCodeVisual();

            printVisual = null;
            newVisual = null;


            jobPreviewThreadFinished = true;

            previewThread = null;


            CurrentImportedCSVFileName = "";
            CurrentBomCSVFileName = "";
            CurrentPartsListDGVFileName = "";

            CurrentParts2OrderListDGVFileName = "";
            CurrentSuppliersDGVFileName = "";
            DGVExportLastFileName = "";
            DGVSuppliersLastFileName = "";

            currentDownLoadDirectory = "c:\\Downloads";
            currentPartNumber = "";
            PartProperties = new string[50];

            // PartHistory holds up to 100 entries, and PartHistoryIndex starts at slot 0.
            // PartProperties and UrlProperties hold 50 entries each.
            PartHistory = new string[100];




            PartHistoryIndex = 0;



            UrlProperties = new string[50];

            // Ten colours, the same count as the extruder indices 0 to 9 that are disabled later
            // in the constructor.
            HeadFilamentColors = new Color[] { Color.Cyan, Color.Lime,
                Color.Magenta, Color.Ivory, Color.Lavender, Color.Red, 
                Color.Plum, Color.Yellow, Color.WhiteSmoke, Color.Aqua };


            GerberArgs = new string[] { };


            refreshCounter = 0;
            

            printTimeDisplayPrescaler = 0;
            recalcJobPreviewRunFlag = false;
            UpdateGcodeVisual = false;
            TemperatureHistory = null;
            tempView = null;
            trans = null;

            gcodePrintingTime = 0;
            NumberOfGcodeLines = 0;
            NumberOfLayers = 0;

            LastGcodeLength = -1;

            DangerHot = false;

            DDlightStatus = false;
            DDlightFuncitonIndex = 0;
            HeadStates = new Boolean[14];
            HeadTemperatures = new float[14];
            keepCtrlFormWithinBorders = true;

            IsPBoxVisible = true;
            listMasterArray = new ArrayList();

            OFD = new OpenFileDialog();
            redrawGcode = false;

            CurrentPictureViewerDirectory = "c:/";
            JpgPictureViewerFileList = null;
            PngPictureViewerFileList = null;

            disableFilesListEventHandler = false;

            _currentFileName = null;
            _image = null;

            _imageFromFile = null;
            _fileName = null;


            RepetrelPipeName = "RepetrelPipe";
            FilesToAdd = "Empty";

            DirectoryOfFirstActionObjectInCurrentPrintingJob = "";
            AutoLoadScaleOnReset = false;

            SimpleUserMode = false;

            InvertXHomeSense = false;
            InvertYHomeSense = false;
            InvertZHomeSense = false;
            InvertWHomeSense = false;
            InvertAHomeSense = false;
            InvertBHomeSense = false;

            ReverseXMotor = false;
            ReverseYMotor = false;
            ReverseZMotor = false;
            ReverseWMotor = false;
            ReverseAotor = false;
            ReverseBMotor = false;

            ApplicationPathURLLabelStrings = new string[11];

            // Strings are immutable, so this field keeps the value it had at construction even if
            // the configuration's property is later reassigned.
            ecosystemFileNames = EcosystemConfiguration.ecosystemConf.EcosystemFileNames;
            // Eleven slots, the same size as ApplicationPathURLLabelStrings.
            // setupEcosystemElements is called later in this constructor.
            ecosystemElements = new Repetrel.View.EcosystemLineItem[11];


            projectLocation = "";

            // The lambda reads main when it runs, not when it is created, so the assignment of
            // main further down is in place before any caller can start a job. UpdateJobButtons
            // starts as a no-op so it can be invoked before anything replaces it.
            StartJob = () => { main.toolPrintJob_Click(null, null); };
            UpdateJobButtons = () => { };

            // The splash screen stays up for nearly the whole constructor and is closed just
            // before the composer's control positions are set.
            SplashScreen.SplashScreen.ShowSplashScreen();

            // only one running instance is allowed
            if (NumberOfInstances() > 1)
            {
                // Environment.Exit(0) ends the process at once. The Application.Exit calls before
                // it only ask the message loop to stop, and on their own they would not stop this
                // constructor from continuing.
                System.Media.SystemSounds.Question.Play();
                Application.Exit();
                Application.ExitThread();
                Environment.Exit(0);
            }

            // BootDebugMode is set to false above, so all of these step-by-step message boxes stay
            // off unless that start value is changed.
            if (BootDebugMode) MessageBox.Show("starting Repetrel now");

            // Index 0 of this array is the program path. The argument loop near the end skips it
            // only through its existence and name checks.
            OpeningArguments = Environment.GetCommandLineArgs();

            // The window first takes the primary screen's full size. It is resized to 1280x900
            // further down, and RestoreWindowPos and full-screen mode may then override that
            // again, so the last of these steps decides.
            Rectangle screenBounds = Screen.PrimaryScreen.Bounds;
            this.Size = new Size(screenBounds.Width, screenBounds.Height);
            this.Location = new Point(0, 0);
            this.Dock = DockStyle.Fill;

            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than the one that created it. The parts-list load, started as a Task near the
            // end, works with DgvPartsList from a pool thread.
            Control.CheckForIllegalCrossThreadCalls = false;

            executeHostCall = executeHostCommand;

            Custom.Initialize();
            // Writes the program's start-up folder into Custom.BaseKey on every launch. The key is
            // read only after Custom.Initialize has run.
            repetierKey = Custom.BaseKey;
            repetierKey.SetValue("installPath", Application.StartupPath);
            IsMac = false;
            if (BootDebugMode) MessageBox.Show("registry key ok");

            main = this;

            string currentDirectory = Directory.GetCurrentDirectory();
            if (BootDebugMode) MessageBox.Show("Current working directory is " + currentDirectory);

            // Translation files are read from this fixed folder, not from the working directory
            // reported just above.
            string dataDirectory = "C:\\Repetrel\\data";
            trans = new Trans(dataDirectory + Path.DirectorySeparatorChar + "translations");

            SwitchButton.imageOffset = RegMemory.GetInt("onOffImageOffset", 0);
            globalSettings = new GlobalSettings();
            if (BootDebugMode) MessageBox.Show("Loaded global settings");

            // If the settings form fails to build, the exception message is only written to the
            // console and construction goes on.
            try
            {
                printerSettings = new FormPrinterSettings();
                printerSettings.LocateFirstJumpDrive = fileTool1.FindFirstJumpDrive;
            }
            catch (Exception ex)
            {
                Console.WriteLine("crashed loading printer settings menu");
                Console.WriteLine(ex.Message);
            }
            if (BootDebugMode) MessageBox.Show("Loaded printer settings form");

            if (BootDebugMode) MessageBox.Show("initializing printer Model next");
            try
            {
                printerModel = new PrinterModel();
            }
            catch (Exception ex)
            {
                Console.WriteLine("crashed initializing printerModel");
                Console.WriteLine(ex.Message);
            }

            threeDSettings = new ThreeDSettings();

            if (BootDebugMode) MessageBox.Show("initializing component next");

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            if (BootDebugMode) MessageBox.Show("opening Serial  ports");
            serialCommTool1 = new SerialCommTool();
            serialCommToolExternalControl = new SerialCommTool();

            if (BootDebugMode) MessageBox.Show("opening print panel");
            printPanel = new PrintPanel();
            if (BootDebugMode) MessageBox.Show("print panel opened ok");
            printPanel.Dock = DockStyle.Fill;

            if (BootDebugMode) MessageBox.Show("setting nuds");
            // Registers print-panel controls in the settings form's numbered slots. These slots,
            // like the serial-tool check boxes further down, are assigned after printPanel exists
            // and before printerSettings.load runs.
            printerSettings.SettingsNuds[85] = printPanel.NUDZSourceSetup;
            printerSettings.SettingsNuds[138] = printPanel.NUDCameraPcbOffsetX;
            printerSettings.SettingsNuds[139] = printPanel.NUDCameraPcbOffsetY;
            printerSettings.SettingsNuds[140] = printPanel.NUDZPCBSetup;
            printerSettings.SettingsNuds[141] = printPanel.NUDZPicknPlaceRun;
            printerSettings.SettingsNuds[142] = printPanel.NUDRightHeadOffsetX;
            printerSettings.SettingsNuds[143] = printPanel.NUDRightHeadOffsetY;
            printerSettings.SettingsNuds[144] = printPanel.NUDLeftHeadOffsetX;
            printerSettings.SettingsNuds[145] = printPanel.NUDLeftHeadOffsetY;
            printerSettings.SettingsNuds[146] = printPanel.NUDMicroscopeOffsetX;
            printerSettings.SettingsNuds[147] = printPanel.NUDMicroscopeOffsetY;
            printerSettings.SettingsNuds[148] = printPanel.NUDBottomCameraOffsetX;
            printerSettings.SettingsNuds[149] = printPanel.NUDBottomCameraOffsetY;
            printerSettings.SettingsNuds[174] = printPanel.NUDPnPHeadAddress;
            printerSettings.settingsCheckBoxes[61] = printPanel.CBShowLiveCoordinates;

            this.Size = new Size(1280, 900);

            // embedded web browser
            BrowserForm = new WBrowser.WBrowser();
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection; otherwise Add throws ArgumentException.
            BrowserForm.TopLevel = false;
            BrowserForm.Visible = true;
            BrowserForm.FormBorderStyle = FormBorderStyle.None;
            BrowserForm.Dock = DockStyle.Fill;
            TPWebBrowser.Controls.Add(BrowserForm);
            // The print panel receives the same browser instance, not a separate one.
            main.printPanel.BrowserForm = BrowserForm;

            threeDSettings.Dock = DockStyle.Fill;
            printerSettings.TP_AdvancedSettings.Controls.Add(threeDSettings);

            RegMemory.RestoreWindowPos("mainWindow", this);
            // Full-screen mode caps the size at 2460x1600 and then maximizes the window,
            // overriding the restored position and size.
            if (printerSettings.CBFullScreenMode.Checked)
            {
                this.MaximumSize = new Size(2460, 1600);
                FormBorderStyle = FormBorderStyle.Sizable;
                WindowState = FormWindowState.Maximized;
            }
            if (BootDebugMode) MessageBox.Show("Done setting up display window now");

            // Places the splitter 500 pixels short of the current window width. At 1280 wide, for
            // example, it sits at 780.
            splitInfoEdit.SplitterDistance = this.Width - 500;
            ToolSlicerSettings.Visible = true;
            TpManualControl.Controls.Add(printPanel);
            printPanel.SystemProgressBar = ProgressBarPrintJob;

            skeinforge = new Skeinforge();
            // Applies the current printer once directly, then subscribes, so that later printer
            // switches in the settings form run the same handler.
            PrinterChanged(printerSettings.currentPrinterKey, true);
            printerSettings.eventPrinterChanged += PrinterChanged;

            timer.Enabled = true;
            if (BootDebugMode) MessageBox.Show("timer.enabled now");

            threedview = new ThreeDControl();
            threedview.KeyDown += NUDRotateZ_KeyDown;
            threedview.Dock = DockStyle.None;
            splitLog.Panel1.Controls.Add(threedview);
            threedview.Dock = DockStyle.Fill;

            serialCommTool1.Dock = DockStyle.Fill;
            TpCommLInk.Controls.Add(serialCommTool1);
            serialCommToolExternalControl.Dock = DockStyle.Fill;
            TPExperimentalCommControl.Controls.Add(serialCommToolExternalControl);
            // The second tool is marked as the auxiliary port before its saved comm settings are
            // loaded, so LoadCommSetting runs with that flag already set.
            serialCommToolExternalControl.AuxComport = true;
            serialCommToolExternalControl.LoadCommSetting();

            // The check boxes of both serial tools fill slots 38 to 43 in the same order: the
            // first tool in 38 to 40, the second in 41 to 43.
            printerSettings.settingsCheckBoxes[38] = serialCommTool1.CBAddChecksum;
            printerSettings.settingsCheckBoxes[39] = serialCommTool1.CBLogToFile;
            printerSettings.settingsCheckBoxes[40] = serialCommTool1.CBStripComments;
            printerSettings.settingsCheckBoxes[41] = serialCommToolExternalControl.CBAddChecksum;
            printerSettings.settingsCheckBoxes[42] = serialCommToolExternalControl.CBLogToFile;
            printerSettings.settingsCheckBoxes[43] = serialCommToolExternalControl.CBStripComments;

            if (BootDebugMode) MessageBox.Show("loading Hydra settings now");
            printerSettings.load("Hydra");
            if (BootDebugMode) MessageBox.Show("Done loading Hydra settings now");

            fileTool1.LogBox = LogBox;

            // Two separate preview views, both created with editing off. Only printPreview is set
            // to auto-update.
            printPreview = new Repetrel.view.ThreeDView();
            printPreview.SetEditor(false);
            printPreview.autoupdateable = true;

            // The title is taken from the form text the designer set, and the title-addition step
            // below edits that copy.
            basicTitle = this.Text;

            jobPreview = new Repetrel.view.ThreeDView();
            jobPreview.SetEditor(false);

            slic3r = new Slic3r();
            slicer = new Slicer();
            if (BootDebugMode) MessageBox.Show("slic3r instantiated now");

            // project composer and its callbacks
            ProjectComposerControl1 = new ProjectComposer();
            ProjectComposerControl1.Dock = DockStyle.Fill;
            TPProjectComposer.Controls.Add(ProjectComposerControl1);
            // The view's merge callback is bound to the composer's SubtractPlyObjects, so a merge
            // request from the 3D control runs that method.
            threedview.MergePlyObjects = ProjectComposerControl1.SubtractPlyObjects;
            ProjectComposerControl1.BootDebugMode = BootDebugMode;
            ProjectComposerControl1.gCodeExportBox = RTBGCodeEditor;
            ProjectComposerControl1.SetDisplayTabPage = SetDisplayTabPage;
            ProjectComposerControl1.SetEditTabPage = SetEditTabPage;
            ProjectComposerControl1.ReportGcodePrintTime = ReportGcodePrintTime;
            ProjectComposerControl1.RunSlicer = slicer.RunSlice;
            ProjectComposerControl1.StartZalnotraPrintJob = StartZalnotraPrintJob;
            ProjectComposerControl1.HotInjectCommand = HotInjectCommand;
            ProjectComposerControl1.StartPrintJob = StartPrintJob;
            ProjectComposerControl1.SendTextToPrint += (s, e) => StartZalnotraPrintJob(e.Text);
            // Queues the text on WarmInjectCommands line by line without starting a job. The split
            // is on '\n' only, so CRLF text keeps '\r' on each line, and a trailing newline adds
            // an empty entry: "G28\nG1 X5\n" gives "G28", "G1 X5" and "".
            ProjectComposerControl1.SendTextToPrintWithoutStartingJob += (s, e) => { foreach (string line in e.Text.Split('\n')) WarmInjectCommands.AddLast(line); };
            ProjectComposerControl1.ConvertZalnotraViewToSlic3rMultiMaterialFileSet = ConvertZalnotraViewToSlic3rMultiMaterialFileSet;

            if (BootDebugMode) MessageBox.Show("Loading default recipes");
            ProjectComposerControl1.LoadDefaultSTLRecipeSettings(null);
            if (BootDebugMode) MessageBox.Show("Done Loading default recipes");

            ProjectComposerControl1.RTBGCodeEditor = RTBGCodeEditor;
            ProjectComposerControl1.SimpleMode = SimpleUserMode;
            ProjectComposerControl1.PanViewerToXYLocation = main.threedview.PanViewerToXYLocation;
            if (BootDebugMode) MessageBox.Show("3dview settings done");

            ProjectComposerControl1.DGVPickPlacePCBData = main.printPanel.DGVPickNPlacePCB;
            ProjectComposerControl1.DGVPickPlaceFeederData = main.printPanel.DGVPickNPlaceFeeder;
            ProjectComposerControl1.DGVDrillData = main.printPanel.DGVDrillData;
            ProjectComposerControl1.IsHeadRegistered = main.printPanel.IsHeadRegistered;
            ProjectComposerControl1.CheckToSeeIfHeadsInstalledMatchesGcodeHeadsUsed = CheckToSeeIfHeadsInstalledMatchesGcodeHeadsUsed;
            ProjectComposerControl1.UpdateProgress = main.UpdateProgress;
            ProjectComposerControl1.loadPDFFile = main.loadPDFFile;
            // The arguments go in the order height, width, depth.
            ProjectComposerControl1.setBedSize(main.printerHeight, main.printerWidth, main.printerDepth);
            if (SimpleUserMode)
                ProjectComposerControl1.geTabcontrol1.SelectedTab = ProjectComposerControl1.TPEzPrint;

            printPanel.panelLivePrintControls.Visible = true;
            if (BootDebugMode) MessageBox.Show("project composer instantiated now");

            assign3DView();

            // temperature history display
            TemperatureHistory = new TemperatureDataSet();
            tempView = new Repetrel.view.TemperatureView();
            tempView.Dock = DockStyle.Fill;
            // The view's working set starts as the very same object as the live history. The job
            // view gets its own empty set.
            tempView.currentTemperatureHistory = TemperatureHistory;
            tempView.workingTemperatureDataSet = tempView.currentTemperatureHistory;
            tempView.temperatureDataSetJobView = new TemperatureDataSet();
            if (BootDebugMode) MessageBox.Show("temperature view initialized now");
            printPanel.TabPageTempPlots.Controls.Add(tempView);

            // Constructed only for its side effects; the instance is not kept.
            new SoundConfig();

            ProjectComposerControl1.OpenandLoadProject = OpenandLoadProject;
            // RegMemory's static handlers now point into the composer and this form, so
            // recent-file and open-directory actions are routed there.
            RegMemory.OpenRecentFileHandler = ProjectComposerControl1.OpenRecentFileHandler;
            RegMemory.OpenFilesInDirectoryHandler = OpenFilesInDirectoryHandler;
            ProjectComposerControl1.MainlogBox = LogBox;
            main.slicerStatusPanel1.KillSlice = slic3r.KillSlice;
            // Whenever the slicer reports a written G-code file, its path becomes the composer's
            // auto-load name. The callback does nothing else.
            slic3r.GcodeWritten = gcodeFile => ProjectComposerControl1.GcodeAutoLoadFileName = gcodeFile;
            serialCommTool1.ProcessZalnotraMessage = main.printPanel.ProcessZalnotraMessage;
            ProjectComposerControl1.RequestRedraw3D = redraw3DRequest;
            ProjectComposerControl1.UpdateHeadColors = UpdateHeadColors;
            ProjectComposerControl1.OpenSlic3rRecipies = OpenSlic3rRecipes;
            ProjectComposerControl1.RepeatLastPrintJob = RepeatLastPrintJob;
            ProjectComposerControl1.BitmapEditPanel = PictureViewerEditor;
            ProjectComposerControl1.BitMapRenderBox = pictureBoxAutoViewer;
            if (BootDebugMode) MessageBox.Show("Callbacks setup  now");

            LogBox.addBlueData("REPETREL V" + ShortVersion + RepoVersionInfo.CompileDate + " " + RepoVersionInfo.CompileTime + "\n");

            // The addition is inserted before the first space of the designer title, so "Repetrel
            // Host" with "X" becomes "RepetrelX Host". The title must contain a space: with none,
            // IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
            string titleAddition = Custom.GetString("titleAddition", "");
            if (titleAddition.Length > 0)
            {
                int spacePosition = basicTitle.IndexOf(' ');
                basicTitle = basicTitle.Substring(0, spacePosition) + titleAddition + basicTitle.Substring(spacePosition);
                this.Text = basicTitle;
            }

            System.Media.SystemSounds.Exclamation.Play();
            UpdateToolbarSize();

            // one menu entry per available language
            foreach (Translation translation in trans.translations.Values)
            {
                ToolStripMenuItem languageItem = new ToolStripMenuItem(translation.language, null, languageSelected);
                // Every item shares the languageSelected handler. The Tag holding the Translation
                // is what tells one item from another.
                languageItem.Tag = translation;
                languageToolStripMenuItem.DropDownItems.Add(languageItem);
            }
            // The subscription comes first, and translate is then run once directly, so the
            // initial texts are set without waiting for a language change.
            languageChanged += translate;
            translate();

            if (BootDebugMode) MessageBox.Show("initializing slicer now");
            // Slic3r is the default. The saved defaultSlicer setting below switches to Skeinforge
            // only on an exact match, and any other value leaves this choice in place.
            slicer.ActiveSlicer = Slicer.SlicerID.Slic3r;

            string extraSupportToolbarImage = Custom.GetString("extraSupportToolbarImage", "");

            toolAction.Text = Trans.T("L_IDLE");
            toolConnection.Text = Trans.T("L_DISCONNECTED");
            updateTravelMoves();

            this.AllowDrop = true;
            this.DragEnter += Form1_DragEnter;
            this.DragDrop += Form1_DragDrop;

            TurnOnOffBuildPlatformLight();

            RichTextBoxes[0] = RTBGCodeEditor;

            if (Properties.Settings.Default.defaultSlicer == "slicr3")
            {
                if (slicer == null) return;
                slicer.ActiveSlicer = Slicer.SlicerID.Slic3r;
            }
            else if (Properties.Settings.Default.defaultSlicer == "skeinForge")
            {
                if (slicer == null) return;
                slicer.ActiveSlicer = Slicer.SlicerID.Skeinforge;
            }

            // cameras
            if (BootDebugMode) MessageBox.Show("initializing cameras now");
            // Both cameras share one capture picture box and the main serial tool's slow-port
            // check. They differ only in CameraNumber, 1 and 2.
            Cam1 = new ZalnotraCamera.CameraControl();
            Cam2 = new ZalnotraCamera.CameraControl();
            Cam1.Dock = DockStyle.Fill;
            Cam2.Dock = DockStyle.Fill;
            TPCameraControl1.Controls.Add(Cam1);
            TPCameraControl2.Controls.Add(Cam2);
            Cam1.CaptureBox1 = pictureBoxAutoViewer;
            Cam2.CaptureBox1 = pictureBoxAutoViewer;
            Cam1.SerialPortIsRunningSLow = serialCommTool1.SerialPortIsRunningSLow;
            Cam2.SerialPortIsRunningSLow = serialCommTool1.SerialPortIsRunningSLow;
            Cam1.CameraNumber = 1;
            Cam2.CameraNumber = 2;

            revToolStripMenuItem.Text = "Repetrel Rev" + ShortVersion;
            printerSettings.LabelRepetrelSoftwareVersion.Text = "Repetrel Software Revision" + ShortVersion;

            // The grid is loaded only when the file named in the settings exists. The first three
            // columns then get fixed widths of 30, 60 and 100, so the CSV needs at least three
            // columns or the Columns index throws.
            string gcodeDictionaryPath = Properties.Settings.Default.GcodeDictionaryPathName;
            if (BootDebugMode) MessageBox.Show("loading Gcode Dictionary now");
            if (File.Exists(gcodeDictionaryPath))
            {
                LoadCsvFile(DGV_GcodeDictionary, gcodeDictionaryPath);
                DGV_GcodeDictionary.Columns[0].Width = 30;
                DGV_GcodeDictionary.Columns[1].Width = 60;
                DGV_GcodeDictionary.Columns[2].Width = 100;
            }

            // Starts with all ten extruders, indices 0 to 9, disabled in the print panel.
            for (int extruder = 0; extruder < 10; extruder++)
            {
                printPanel.DisableExtruder(extruder);
            }

            LogBox.addBlueData("Starting Slic3r embeded \n");

            if (BootDebugMode) MessageBox.Show("Setting up EcosystemElements now");
            setupEcosystemElements();

            ProjectComposerControl1.updateslicerRecipeComboBoxes = true;
            ProgressBarPrintJob.LabelClickDelegate = showKeyboard;
            ProjectComposerControl1.LocateFirstJumpDrive = fileTool1.FindFirstJumpDrive;
            ProjectComposerControl1.GetFirstExtruder = Get1stExtruder;
            ProjectComposerControl1.TurnOnAllExtruderHeaters = TurnOnAllExtruderHeaters;
            printerSettings.LocateFirstJumpDrive = fileTool1.FindFirstJumpDrive;

            // This is the same path as GCodePrintFileName. A file already there is removed before
            // anything in this session writes a new one.
            if (File.Exists("c:\\PrintHistory\\ZalnotraPrintFile.Gcode"))
            {
                File.Delete("c:\\PrintHistory\\ZalnotraPrintFile.Gcode");
            }

            // selectedPath is always set, while SelectedPath is set only when the folder exists.
            // With more than one entry listed, index 1 is selected and processed, so an empty or
            // single-entry folder leaves the selection alone.
            string componentFolder = getdefaultcomponentFolder();
            filesListBox1.selectedPath = componentFolder;
            if (Directory.Exists(componentFolder))
            {
                filesListBox1.SelectedPath = componentFolder;
                if (filesListBox1.Items.Count > 1)
                {
                    filesListBox1.SelectedIndex = 1;
                    ProcessFileSelection();
                }
            }

            UpdateHeadColors();
            initializeTemperatureLogData();
            ProjectComposerControl1.TREEVIEWELEMENTS.Dock = DockStyle.Fill;
            printPanel.SetAxisManualOverride(printPanel.CBEnableZOverRide.Checked);
            SetZHomeButtonVisible();

            if (BootDebugMode) MessageBox.Show("loading parts list now");
            // Runs the parts-list load on a thread-pool task that is not awaited, so the window
            // can appear while the grid is still being filled.
            new System.Threading.Tasks.Task(new Action(LoadPartsList)).Start();

            if (main.threedview != null)
                main.threedview.SHowPrintBed = printerSettings.CBShowDefaultPrintBed.Checked;

            // files passed on the command line
            if (OpeningArguments.Length > 1)
            {
                foreach (string argument in OpeningArguments)
                {
                    if (!File.Exists(argument))
                        continue;
                    if (argument.ToUpper().Contains("REPETREL"))
                        continue;

                    if (argument.ToUpper().StartsWith("AUTOSTART"))
                        AutoStartPrint = 100;
                    else
                        ProjectComposerControl1.OpenandSaveRecent(argument);
                }
                // One redraw is requested after all arguments are handled, not one per file.
                redraw3DRequest();
            }

            // The watcher starts only after the startup files are opened, so paths written to
            // Args.txt during startup raise no event.
            watch();
            SplashScreen.SplashScreen.CloseForm();
            ProjectComposerControl1.SetNudLocations();
        }

        /// <summary>
        /// Loads the file into the embedded PDF control, then switches the view tabs to the PDF
        /// page.
        /// </summary>
        public void loadPDFFile(string PDFFileTOLoad)
        {
            axAcroPDF1.LoadFile(PDFFileTOLoad);
            tabControlView.SelectedTab = TP_PDFVIewer;
        }

        /// <summary>
        /// Returns early while printPanel has not been created. Otherwise it hides the G28 home
        /// button when the Z home-sense choice reads exactly "None" and shows it for any other
        /// text, comparing with case sensitivity.
        /// </summary>
        public void SetZHomeButtonVisible()
        {
            if (main.printPanel == null)
                return;

            if (printerSettings.CBInvertZHomeSense.Text == "None")
                main.printPanel.ButtonHomeZG28.Visible = false;
            else
                main.printPanel.ButtonHomeZG28.Visible = true;
        }

        /// <summary>
        /// Passes the dump folder from the settings form to EnableALLLogging. If that folder does
        /// not exist, an error is logged and logging is not enabled.
        /// </summary>
        public void StartFileLogDump()
        {
            string dumpPath = printerSettings.textBoxQcDumpPath.Text;
            if (!Directory.Exists(dumpPath))
                LogBox.addErrorLog("Dump Directory does not exist, please open printer settings form and select a dump directory");
            else
                LogBox.EnableALLLogging(dumpPath);
        }

        // watches for an argument file written by another instance
        private void watch()
        {
            // Watches one folder, without its subfolders, since IncludeSubdirectories is left at
            // its default, and only for the file name Args.txt.
            FileSystemWatcher watcher = new FileSystemWatcher();
            watcher.Path = "C:\\Repetrel";
            // No LastAccess: where reads raise it (Linux), the handler's own read of Args.txt would raise Changed again and again.
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
            watcher.Filter = "Args.txt";
            // Only Changed is subscribed, so Created, Deleted and Renamed events for Args.txt run
            // nothing here.
            watcher.Changed += argumentsWritten;
            // Raised on the window's thread: Mono's WinForms hangs when the log box is written from another thread.
            watcher.SynchronizingObject = this;
            watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Reads all of Args.txt on every Changed event and appends each line that names an
        /// existing file, followed by a newline, to FilesToAdd; then it requests a 3D redraw.
        /// File.Exists returns false for the null that ends the loop, so the last pass adds
        /// nothing. If the file is locked or absent, reading stops and the message goes to the
        /// console.
        /// </summary>
        private void argumentsWritten(object source, FileSystemEventArgs e)
        {
            try
            {
                using (StreamReader reader = new StreamReader("C:\\Repetrel\\Args.txt"))
                {
                    string line;
                    do
                    {
                        line = reader.ReadLine();
                        if (File.Exists(line))
                        {
                            LogBox.addColorText("File added by file watcher event=" + line, Color.Yellow);
                            FilesToAdd = FilesToAdd + line + "\n";
                        }
                    } while (line != null);
                    redraw3DRequest();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Sets the bar's value, and Invalidate then queues a repaint of the bar.
        /// </summary>
        public void UpdateProgress(int NewProgressValue)
        {
            ProgressBarPrintJob.Value = NewProgressValue;
            ProgressBarPrintJob.Invalidate();
        }

        /// <summary>
        /// A HashSet keeps one copy of each string under case-sensitive ordinal comparison, and the
        /// set is copied into an array sized to its count; {"a","B","a","b"} gives three entries.
        /// Result order follows the set's enumeration, not the input. A null array throws
        /// ArgumentNullException, and null elements collapse to one.
        /// </summary>
        public static string[] RemoveDuplicates(string[] s)
        {
            HashSet<string> uniqueStrings = new HashSet<string>(s);
            string[] result = new string[uniqueStrings.Count];
            uniqueStrings.CopyTo(result);
            return result;
        }

        /// <summary>
        /// CreateSubKey opens the subkey, creating it if absent, and the folder is read from it.
        /// When the value is not set, the fixed default folder is returned. The cast throws
        /// InvalidCastException if the value is stored as a non-string type.
        /// </summary>
        public string getdefaultcomponentFolder()
        {
            RegistryKey hydraKey = printPanel.printerKey.CreateSubKey("Hydra");
            string folder = (string)hydraKey.GetValue("textBoxSurferbuddyRootDirectory", "Y:\\Master Components\\");
            return folder;
        }

        /// <summary>
        /// Returns quietly when the component folder has no PartsList.csv. The grid is loaded
        /// before BuildDictionaryFromDGV reads it, so these two calls must stay in this order. When
        /// started from the constructor, this runs on a pool thread.
        /// </summary>
        public void LoadPartsList()
        {
            string partsListFile = getdefaultcomponentFolder() + "\\PartsList.csv";
            if (!File.Exists(partsListFile))
                return;

            LoadPartsList(partsListFile);
            BuildDictionaryFromDGV(DgvPartsList);
        }

        #region Globals

        public Boolean MotionFaultDetected;
        public int FaultBlinkcount;
        public Boolean BootDebugMode;


        public uint SWP_NOSIZE;
        public uint SWP_NOMOVE;
        public uint SWP_NOZORDER;
        public uint SWP_NOREDRAW;
        public uint SWP_NOACTIVATE;
        public uint SWP_FRAMECHANGED;   /* The frame changed: send WM_NCCALCSIZE */
        public uint SWP_SHOWWINDOW;
        public uint SWP_HIDEWINDOW;
        public uint SWP_NOCOPYBITS;
        public uint SWP_NOOWNERZORDER;  /* Don't do owner Z ordering */
        public uint SWP_NOSENDCHANGING;  /* Don't send WM_WINDOWPOSCHANGING */
        public uint SWP_DEFERERASE;
        public uint SWP_ASYNCWINDOWPOS;


        /// <summary>
        /// Set to 100 when an existing AUTOSTART file is passed on the command line; otherwise it
        /// stays 0 after construction.
        /// </summary>
        public int AutoStartPrint;


        public System.Timers.Timer TimeCorrectoionTimer;
        public Int64 lastPrintTime;


        public int SlideShow;
        public int SlideShowTimer;
        public int NextPicture;


        public string hotHeadSettings;


        public bool colorizeFlag;


        
        
        public System.Windows.Forms.RichTextBox TempBox;

        public string PictureTargetDirectory;      




        public string ShortVersion;
        public string[] OpeningArguments;

        public PelvaVo.ProjectManagerForm ProjectManagerForm;

        

        // stuff for file display

        public string projectFolderFilesName;   // name of the project folder and files
        public string GCODEFileData;
        public string GCODEFullFileName;
        public bool displayOnFileLoadOnly;
        public string LargeFileGcodeInputString;

        public string GCodePrintFileName;

        public string GCodePrintTemperatureHistoryFileName;     // name and path of print file

        public int mouseStartX;
        public int mouseStartY;

        public Boolean silentSerialMessageReceived;
        




        public int testCycleCount;

        
        public DateTime DateTimeJobStarted;

        public bool SlicerInUse;

        public string ValidFeedrateNumbers;
        public string ValidNumberstarterCharacters;
        public string ValidNumberCharacters;
        public string ValidKeyCodeLetters;

  

        public FastColoredTextBoxNS.FastColoredTextBox[] RichTextBoxes;     // array of Gcode editing boxes


        public string basicTitle;
        public string LastMidMayorGcodeFileOpened;

        #endregion



        #region draw loading
        public int PrintJoblinecount;
        public string LastGcodeFileOpened;
        public string LastStlFileOpened;
        public string LastDxfFileOpened;
        public string LastJobFileOpened;


        public String[] ApplicationPathURLLabelStrings;

        public bool ShowPrintPanel;
        #endregion


        #region threeDclassdeclarations

        public int registerPrinterBlinkCounter;

        public string[] USBNames;

        public string HotInjectString;
        /// <summary>
        /// Filled from the end, one line per entry, by the composer's send-without-starting event.
        /// </summary>
        public LinkedList<string> WarmInjectCommands;
        public List<string> subroutinesStrings;
        public List<string> ToolpathStrings;
        public List<MillToolAction> ToolPaths;


        public Skeinforge skeinforge;
        public PrintPanel printPanel;


        public ThreeDControl threedview;
        public Repetrel.view.ThreeDView jobPreview;

        public Repetrel.view.ThreeDView printPreview;
        
        
        public Model jobVisual;
        public Model printVisual;
        public GCodeVisual newVisual;

        public bool jobPreviewThreadFinished;
        public Thread previewThread;

        #region partslistDeclarations

        public Hashtable hashTablePartDescriptions;

        public Hashtable hashTableManufacturerPartNumber;
        public Hashtable hashTableDistributorPartNumber;
        public Hashtable hashTableManufacturerName;
        public Hashtable hashTableDistributorName;
        public Hashtable hashTableLocation;
        public Hashtable hashTablePriceOne;
        public Hashtable hashTablePriceTwo;
        public Hashtable hashTablePriceThree;
        public Hashtable hashTablePriceFour;
        public Hashtable hashTableUrlKey;
        public Hashtable hashTableManufacturerPartUrl;
        public Hashtable hashTableDistributorPartUrl;
        public Hashtable hashTableDataSheetUrl;

        public Hashtable hashTableProperties;
        public Hashtable hashTableParts2OrderOne;
        public Hashtable hashTableParts2OrderTwo;
        public Hashtable hashTableParts2OrderThree;
        public Hashtable hashTableParts2OrderFour;
        public Hashtable hashTableProperty_Value;


        public string CurrentImportedCSVFileName;
        public string CurrentBomCSVFileName;
        public string CurrentPartsListDGVFileName;


        public string CurrentParts2OrderListDGVFileName;
        public string CurrentSuppliersDGVFileName;
        public string DGVExportLastFileName;
        public string DGVSuppliersLastFileName;

        public string currentDownLoadDirectory;
        public string currentPartNumber;
        public string[] PartProperties;


        public string[] PartHistory;




        public int PartHistoryIndex;



        public string[] UrlProperties;
        #endregion


        #region slic3globalstuff
        public Slic3r slic3r;
        public Slicer slicer;
        #endregion

        #region extruderdefaultcolorsgoeshere
        public Color[] HeadFilamentColors;

        #endregion


        public String[] GerberArgs;


        public int refreshCounter;
        public int printTimeDisplayPrescaler;
        public bool recalcJobPreviewRunFlag;
        public bool UpdateGcodeVisual;

        public TemperatureDataSet TemperatureHistory;
        public Repetrel.view.TemperatureView tempView;


        public Trans trans;


        public double gcodePrintingTime;
        public int NumberOfGcodeLines;
        public int NumberOfLayers;

        public int LastGcodeLength;

        public Boolean DangerHot;


        public Boolean DDlightStatus;
        public int DDlightFuncitonIndex;
        public Boolean[] HeadStates;
        public float[] HeadTemperatures;
        public bool keepCtrlFormWithinBorders;
        #endregion


        #region colorpic

        public Boolean IsPBoxVisible;
        #endregion


        #region threedpreviouslyincommonfiles
        public ArrayList listMasterArray;
        #endregion


        #region filepreviouslyincommonfilestoo
        public System.Windows.Forms.OpenFileDialog OFD;
        public Boolean redrawGcode;
        #endregion


        #region picturebrowsenavigatoroptionsetc
        public string CurrentPictureViewerDirectory;
        public String[] JpgPictureViewerFileList;
        public String[] PngPictureViewerFileList;
        #endregion


        #region interProcessCommunications
        private string RepetrelPipeName;


        public bool disableFilesListEventHandler;

        public String _currentFileName;
        public System.Drawing.Image _image;

        public System.Drawing.Image _imageFromFile;
        public String _fileName;

        /// <summary>
        /// Starts as the text "Empty", and the Args.txt handler appends each path plus a newline
        /// directly after it. One path C:\a.stl therefore gives "EmptyC:\a.stl" followed by a
        /// newline.
        /// </summary>
        public String FilesToAdd;

        #endregion



        #region registryValueSave
        public string DirectoryOfFirstActionObjectInCurrentPrintingJob;
        public Boolean AutoLoadScaleOnReset;

        public Boolean SimpleUserMode;

        public bool InvertXHomeSense;
        public bool InvertYHomeSense;
        public bool InvertZHomeSense;
        public bool InvertWHomeSense;
        public bool InvertAHomeSense;
        public bool InvertBHomeSense;

        public bool ReverseXMotor;
        public bool ReverseYMotor;
        public bool ReverseZMotor;
        public bool ReverseWMotor;
        public bool ReverseAotor;
        public bool ReverseBMotor;


        #endregion



        #region Ecosystem  stuff

        public EcosystemConfiguration ecosystemConfig;

        public string ecosystemFileNames;

        public Repetrel.View.EcosystemLineItem[] ecosystemElements;

        /// <summary>
        /// By default this calls toolPrintJob_Click on main with a null sender and null arguments.
        /// </summary>
        public MethodInvoker StartJob;

        public MethodInvoker UpdateJobButtons;

        #endregion

    }   // end Main class
}   // end namespace
