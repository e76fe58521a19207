/*
 * Builds the main window in code. Mi creates each menu item, stores it in its field through an out
 * parameter and wires its click handler. Add docks a control into a parent and returns it, Page
 * appends named tab pages, and Btn and Eco add buttons and external-tool rows. Every handler is
 * wired to its control and event in one pass inside InitializeComponent, and it must run before
 * any of these fields are used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelvaVo;
using Repetrel.View;

namespace Repetrel
{
    /// <summary>
    /// The main window's designer part: the controls the other parts use and those their handlers
    /// imply, each handler wired to its control and event, in a plain layout: menu strip, tool strip,
    /// the view tabs on the left, the 3D view above the log on the right (500 px), the status strip
    /// and the job progress bar at the bottom.
    /// </summary>
    public partial class Main
    {
        /// <summary>
        /// The top menu, also set as MainMenuStrip. The search text box is added after all the
        /// menus, so it is its last item.
        /// </summary>
        public MenuStrip menuStrip;
        public ToolStrip toolStrip;
        /// <summary>
        /// toolKillJob starts disabled, and TsbAlarm starts with a cyan background.
        /// </summary>
        public ToolStripButton toolRunJob, toolKillJob, ToolSlicerSettings, TsbToggleLog, TsbAlarm;
        public ToolStripTextBox toolStripTextBox1;
        public StatusStrip statusStrip;
        /// <summary>
        /// The two status labels start as "Idle" and "Disconnected".
        /// </summary>
        public ToolStripStatusLabel toolAction, toolConnection;
        public System.Windows.Forms.Panel panelProgress;
        /// <summary>
        /// The progress bar fills panelProgress, with fileTool1 docked 200 pixels wide to its
        /// right.
        /// </summary>
        public Pbar ProgressBarPrintJob;
        public FileTool fileTool1;
        /// <summary>
        /// splitInfoEdit holds tabControlView on the left and splitLog on the right. splitLog is
        /// split horizontally, with LogBox in its lower panel; InitializeComponent puts no control
        /// in the upper panel.
        /// </summary>
        public SplitContainer splitInfoEdit, splitLog;
        /// <summary>
        /// LogBox fills the log pane, and logMasterRichTextBoxDataPoints fills the Data points tab.
        /// </summary>
        public LogMasterRichTextBox LogBox, logMasterRichTextBoxDataPoints;
        /// <summary>
        /// Tabs appear in the order Page is called, so moving a call reorders the tabs.
        /// </summary>
        public TabPage TPProjectComposer, TPGcodeEditor, TPAuxEditors, TpManualControl, TpCommLInk, TPExperimentalCommControl,
            TPHelp, TP_PDFVIewer, TPPictureViewer, TPCameraControl1, TPCameraControl2, TPSlic3r, TPWMPlayer,
            TPPartsManager, TPEcosystem, TPGcodeDictionary, TPDataPoints;
        public FlowLayoutPanel panelAuxTools;
        public RichTextBox RTBSubRoutine1;
        public CheckBox CBEnableStepandRepeat, CBViewOnlySelected;
        public Button buttonBump10mmXLeft, buttonBump1mmXLeft, buttonBump1mmXRight, buttonBump10mmXRight, button6;
        public NumericUpDown numericUpDown4;
        public WebBrowser webBrowserHelp;
        public AxAcroPDFLib.AxAcroPDF axAcroPDF1;
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        /// <summary>
        /// Holds the Folder slideshow page and the Editor page of the picture viewer.
        /// </summary>
        public TabControl TabControlPictures;
        public TabPage TPAutoViewer, TPSnappedPicture;
        public PictureBox pictureBoxAutoViewer;
        public GroupBox fileListGroupBox;
        /// <summary>
        /// filesListTrackBar starts at range 0 to 0, and TrackBarZoomPicture runs from 1 to 200
        /// starting at 50.
        /// </summary>
        public TrackBar filesListTrackBar, TrackBarZoomPicture, trackBar2;
        public Button button5, buttonCloseImage, button2;
        public CheckBox checkBox1, CBFlipImageVertical;
        public FlowLayoutPanel panelPictureTools;
        /// <summary>
        /// The same context menu is shared by pictureBoxAutoViewer and PictureViewerEditor.
        /// </summary>
        public ContextMenuStrip contextMenuPictures;
        public System.Windows.Forms.Panel panelSlic3r;
        public view.SlicerStatusPanel slicerStatusPanel1;
        public ToolStrip toolStripParts;
        public ToolStripButton TSBFindPart, TSBOpenFolderInBrowser, TSBAddPartToOrderList;
        public SplitContainer splitParts;
        public FilesListBox filesListBox1;
        public TabControl tabControlParts;
        public TabPage TPPartsList, TPPartSearch, TPPartPictures, TPPartFiles;
        public DataGridView DGVSearchResults, DGV_GcodeDictionary;
        public FileSystemTreeView fileSystemTreeViewPartData;
        public PictureBox pictureBoxPart;
        public FlowLayoutPanel panelEcosystem;
        /// <summary>
        /// Each row is 700 pixels wide; only the slicer config row chooses a folder.
        /// </summary>
        public EcosystemLineItem ecosystemLineItemSlic3rEXE, ecosystemLineItemSlic3rConfig, ecosystemLineItemOpenSCAD,
            ecosystemLineItemFreeCAD, ecosystemLineItemMeshLab, ecosystemLineItemFlatCAM, ecosystemLineItemQCAD,
            ecosystemLineItemTeamViewer, ecosystemLineItemInkscape, ecosystemLineItemGIMP, ecosystemLineItemCustomApp;
        public Button buttonApplySettings;
        public DetectionGrid detectionGrid;
        /// <summary>
        /// timer ticks every 100 ms and RedrawTemperatureViewTimer every 1 s, and neither is
        /// started here. timerKeepAppAlive ticks every 30 s and is enabled when created.
        /// </summary>
        public System.Windows.Forms.Timer timer, RedrawTemperatureViewTimer, timerKeepAppAlive;
        /// <summary>
        /// Only DoWork is wired on this worker.
        /// </summary>
        public System.ComponentModel.BackgroundWorker BGWPrintBigJob;
        /// <summary>
        /// Menu item fields are filled through the out parameter of Mi. The top-level menus,
        /// menuSDCardManager, revToolStripMenuItem and languageToolStripMenuItem get no click
        /// handler.
        /// </summary>
        public ToolStripMenuItem fileToolStripMenuItem;
        public ToolStripMenuItem addProjectToolStripMenuItem;
        public ToolStripMenuItem saveToolStripMenuItem;
        public ToolStripMenuItem saveProjectAsToolStripMenuItem;
        public ToolStripMenuItem exportToolStripMenuItem;
        public ToolStripMenuItem cNCFIleToolStripMenuItem;
        public ToolStripMenuItem fLATCAMFILEToolStripMenuItem;
        public ToolStripMenuItem sTEPFILEToolStripMenuItem;
        public ToolStripMenuItem sImplyCamCNCFileToolStripMenuItem;
        public ToolStripMenuItem dXFFileToolStripMenuItem;
        public ToolStripMenuItem sTLToolStripMenuItem4;
        public ToolStripMenuItem gcodeToolStripMenuItem4;
        public ToolStripMenuItem jobToolStripMenuItem1;
        public ToolStripMenuItem projectGcodeToolStripMenuItem;
        public ToolStripMenuItem TSMISendFileToNetworkFolder;
        public ToolStripMenuItem editToolStripMenuItem;
        public ToolStripMenuItem TSMI_Cut;
        public ToolStripMenuItem TSMI_Delete;
        public ToolStripMenuItem TSMI_Paste;
        public ToolStripMenuItem findToolStripMenuItem;
        public ToolStripMenuItem TSMISaveGCode;
        public ToolStripMenuItem printSelectionToolStripMenuItem;
        public ToolStripMenuItem sendSelectedTextToPrinterToolStripMenuItem;
        public ToolStripMenuItem sendEXACTTextToPrinterWithoutStartingJobToolStripMenuItem;
        public ToolStripMenuItem sendALLTextFromAuxEditorToPrinterWithoutStartingJobToolStripMenuItem;
        public ToolStripMenuItem convertStringToVisibleObjectToolStripMenuItem;
        public ToolStripMenuItem gCodeEditorHotKeysDefinitionToolStripMenuItem;
        public ToolStripMenuItem printerToolStripMenuItem;
        public ToolStripMenuItem switchPrinterTypeToolStripMenuItem;
        public ToolStripMenuItem setupToolStripMenuItem;
        public ToolStripMenuItem readSettingsToolStripMenuItem;
        public ToolStripMenuItem writeSettingsToolStripMenuItem;
        public ToolStripMenuItem dUMPCrashDataToolStripMenuItem;
        public ToolStripMenuItem m7TurnOnAUXOUTPUTToolStripMenuItem;
        public ToolStripMenuItem m8TurnOnAuxOutput2ToolStripMenuItem;
        public ToolStripMenuItem m9TurnOFFAuxOUTPUTSToolStripMenuItem;
        public ToolStripMenuItem menuSDCardManager;
        public ToolStripMenuItem showCanBusResistorValueTableToolStripMenuItem;
        public ToolStripMenuItem listUSBDevicesOnThisComputerToolStripMenuItem;
        public ToolStripMenuItem startDeviceManagerToolStripMenuItem;
        public ToolStripMenuItem pickandPlaceCameraToolStripMenuItem;
        public ToolStripMenuItem slicerToolStripMenuItem;
        public ToolStripMenuItem slicerEasySetToolStripMenuItem;
        public ToolStripMenuItem slicr3SettingsFileToolStripMenuItem;
        public ToolStripMenuItem aLLRecipesToolStripMenuItem;
        public ToolStripMenuItem TSMIUpDatePrintRecipes;
        public ToolStripMenuItem toolStripMenuItem4;
        public ToolStripMenuItem toolStripMenuItem5;
        public ToolStripMenuItem slic3rDefaultPrintRecipesToolStripMenuItem;
        public ToolStripMenuItem TSMISlic3rPrintRecipies;
        public ToolStripMenuItem TSMISlic3rPrinterRecipies;
        public ToolStripMenuItem TSMISlic3rfilamentRecipies;
        public ToolStripMenuItem slic3rSettingsToolStripMenuItem1;
        public ToolStripMenuItem slicerSettingsToolStripMenuItem2;
        public ToolStripMenuItem TSMISendPrusaRecipiesToUSB;
        public ToolStripMenuItem foldersToolStripMenuItem;
        public ToolStripMenuItem setNetwroToolStripMenuItem;
        public ToolStripMenuItem setWorkingBinDirectoryToolStripMenuItem;
        public ToolStripMenuItem currentPartFolderToolStripMenuItem;
        public ToolStripMenuItem lastPartSTLFolderToolStripMenuItem;
        public ToolStripMenuItem repetrelBinToolStripMenuItem;
        public ToolStripMenuItem defaultNetworkLocationToolStripMenuItem;
        public ToolStripMenuItem supportToolStripMenuItem;
        public ToolStripMenuItem toolStripMenuItem12;
        public ToolStripMenuItem rEPETRELToolStripMenuItem1;
        public ToolStripMenuItem toolStripMenuItem9;
        public ToolStripMenuItem startTeamViewerToolStripMenuItem1;
        public ToolStripMenuItem updateSoftwareToolStripMenuItem;
        public ToolStripMenuItem helpToolStripMenuItem;
        public ToolStripMenuItem wikiToolStripMenuItem;
        public ToolStripMenuItem homePageToolStripMenuItem;
        public ToolStripMenuItem downLoadsToolStripMenuItem;
        public ToolStripMenuItem videosToolStripMenuItem;
        public ToolStripMenuItem modelsToolStripMenuItem;
        public ToolStripMenuItem trainingVideosToolStripMenuItem;
        public ToolStripMenuItem toolStripMenuItem14;
        public ToolStripMenuItem toolStripMenuItem2;
        public ToolStripMenuItem toolStripMenuItem3;
        public ToolStripMenuItem toolStripMenuItem8;
        public ToolStripMenuItem hYRELWIKIToolStripMenuItem;
        public ToolStripMenuItem hYRELPasteAndLiquidHeadsToolStripMenuItem;
        public ToolStripMenuItem maintainenceDocusmenationToolStripMenuItem;
        public ToolStripMenuItem TSMIHyrelForum;
        public ToolStripMenuItem TSMIHyrelDownlaods;
        public ToolStripMenuItem pDFTutorialsToolStripMenuItem;
        public ToolStripMenuItem accesoryManualsToolStripMenuItem;
        public ToolStripMenuItem videoInstructionsToolStripMenuItem;
        public ToolStripMenuItem openMediaFileToolStripMenuItem;
        public ToolStripMenuItem revToolStripMenuItem;
        public ToolStripMenuItem viewToolStripMenuItem;
        public ToolStripMenuItem makeRepetrelSizableToolStripMenuItem;
        public ToolStripMenuItem languageToolStripMenuItem;
        /// <summary>
        /// toolStripMenuItem13 and 18 to 22 are the work-light drop-down items labelled "M672 O0"
        /// to "M672 O5".
        /// </summary>
        public ToolStripMenuItem toolStripMenuItem13;
        public ToolStripMenuItem toolStripMenuItem18;
        public ToolStripMenuItem toolStripMenuItem19;
        public ToolStripMenuItem toolStripMenuItem20;
        public ToolStripMenuItem toolStripMenuItem21;
        public ToolStripMenuItem toolStripMenuItem22;
        public ToolStripMenuItem TSMIM7OutPutStatus;
        public ToolStripMenuItem screenShotToolStripMenuItem1;
        public ToolStripMenuItem screenShotToProjectFolderToolStripMenuItem;
        /// <summary>
        /// These items belong to contextMenuPictures, not to the main menu.
        /// </summary>
        public ToolStripMenuItem toolStripMenuItem16;
        public ToolStripMenuItem toolStripMenuItem17;
        public ToolStripMenuItem toolStripMenuItem15;
        public ToolStripMenuItem toolStripMenuItem11;
        public ToolStripMenuItem openAllFilesInDirectoryToolStripMenuItem;
        public ToolStripMenuItem openFIleToolStripMenuItem;

        /// <summary>
        /// Returns the new item so the call can sit inside DropDownItems.Add while also assigning
        /// the field; a null click leaves the item without a handler.
        /// </summary>
        private static ToolStripMenuItem Mi(out ToolStripMenuItem item, string text, EventHandler click)
        {
            item = new ToolStripMenuItem(text);
            if (click != null) item.Click += click;
            return item;
        }

        /// <summary>
        /// Returns the control with its own type, so one call both docks it and assigns it.
        /// WinForms docks the controls added later to a parent first, so a Fill control added first
        /// takes whatever space is left.
        /// </summary>
        private static T Add<T>(Control parent, T control, DockStyle dock) where T : Control
        {
            control.Dock = dock;
            parent.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// The button is not docked, so inside a FlowLayoutPanel it flows in the order added.
        /// </summary>
        private static Button Btn(Control parent, string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Name is set so a page can be found by name in TabPages.
        /// </summary>
        private TabPage Page(TabControl tabs, string name, string text)
        {
            TabPage page = new TabPage(text) { Name = name, UseVisualStyleBackColor = true };
            tabs.TabPages.Add(page);
            return page;
        }

        /// <summary>
        /// components is created first because contextMenuPictures and the timers are registered in
        /// it. SuspendLayout, ResumeLayout(false) and PerformLayout batch the layout into a single
        /// pass at the end. The form gets splitInfoEdit, toolStrip, menuStrip, panelProgress and
        /// statusStrip in that order, and later-added controls dock first. As a result, menuStrip
        /// sits above toolStrip, statusStrip sits below panelProgress, and the split fills the
        /// rest. The same rule puts panelAuxTools across the full bottom of the aux editors page,
        /// under both editors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            // menus
            menuStrip = new MenuStrip();
            toolStripTextBox1 = new ToolStripTextBox();
            toolStripTextBox1.Click += new EventHandler(this.toolStripTextBox1_Click);
            toolStrip = new ToolStrip { ImageScalingSize = new Size(24, 24) };
            toolStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.toolStrip_ItemClicked);
            toolRunJob = new ToolStripButton("Run job");
            toolRunJob.Click += new EventHandler(this.toolPrintJob_Click);
            toolKillJob = new ToolStripButton("Kill job") { Enabled = false };
            toolKillJob.Click += new EventHandler(this.toolKillJob_Click);
            ToolSlicerSettings = new ToolStripButton("Slicer settings");
            ToolSlicerSettings.Click += new EventHandler(this.ToolSlicerSettings_Click);
            TsbToggleLog = new ToolStripButton("Log");
            TsbToggleLog.Click += new EventHandler(this.TsbToggleLog_Click);
            TsbAlarm = new ToolStripButton("Alarm") { BackColor = Color.Cyan };
            TSBWorkLightStatus = new ToolStripSplitButton("Work light");
            toolStripDropDownButton2 = new ToolStripDropDownButton("Screenshot");
            toolStripDropDownButton2.Click += new EventHandler(this.toolStripDropDownButton2_Click);
            contextMenuPictures = new ContextMenuStrip(this.components);
            menuStrip.Items.Add(Mi(out fileToolStripMenuItem, "File", null));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out OpenFileTMSI, "Open project", this.OpenFileTMSI_Click_1));
            OpenFileTMSI.MouseHover += new System.EventHandler(this.OpenFileTMSI_MouseHover);
            fileToolStripMenuItem.DropDownItems.Add(Mi(out addProjectToolStripMenuItem, "Add project to current", this.addProjectToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out saveToolStripMenuItem, "Save project", this.saveToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out saveProjectAsToolStripMenuItem, "Save project as...", this.saveProjectAsToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out exportToolStripMenuItem, "Export to slicer (multi-material)", this.exportToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out cNCFIleToolStripMenuItem, "Open CNC program...", this.cNCFIleToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out fLATCAMFILEToolStripMenuItem, "Import PCB-CAM G-code...", this.fLATCAMFILEToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out sTEPFILEToolStripMenuItem, "Convert STEP/IGES to STL...", this.sTEPFILEToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out sImplyCamCNCFileToolStripMenuItem, "Import .nc file...", this.sImplyCamCNCFileToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out dXFFileToolStripMenuItem, "DXF file", this.dXFFileToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out sTLToolStripMenuItem4, "Recent STL", this.sTLToolStripMenuItem4_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out gcodeToolStripMenuItem4, "Recent G-code", this.gcodeToolStripMenuItem4_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out jobToolStripMenuItem1, "Recent job", this.jobToolStripMenuItem1_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out projectGcodeToolStripMenuItem, "Export job G-code to USB", this.projectGcodeToolStripMenuItem_Click));
            fileToolStripMenuItem.DropDownItems.Add(Mi(out TSMISendFileToNetworkFolder, "Send file to network folder", this.TSMISendFileToNetworkFolder_Click));
            menuStrip.Items.Add(Mi(out editToolStripMenuItem, "Edit", null));
            editToolStripMenuItem.DropDownItems.Add(Mi(out TSMI_Cut, "Cut text object", this.TSMI_Cut_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out TSMI_Delete, "Delete text object", this.TSMI_Delete_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out TSMI_Paste, "Paste text object", this.TSMI_Paste_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out findToolStripMenuItem, "Find", this.findToolStripMenuItem_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out TSMISaveGCode, "Save G-code...", this.TSMISaveGCode_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out printSelectionToolStripMenuItem, "Print selection", this.printSelectionToolStripMenuItem_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out sendSelectedTextToPrinterToolStripMenuItem, "Send selected text to printer", this.sendSelectedTextToPrinterToolStripMenuItem_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out sendEXACTTextToPrinterWithoutStartingJobToolStripMenuItem, "Send exact text without starting job", this.sendEXACTTextToPrinterWithoutStartingJobToolStripMenuItem_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out sendALLTextFromAuxEditorToPrinterWithoutStartingJobToolStripMenuItem, "Send all text without starting job", this.sendALLTextFromAuxEditorToPrinterWithoutStartingJobToolStripMenuItem_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out convertStringToVisibleObjectToolStripMenuItem, "Show large G-code", this.convertStringToVisibleObjectToolStripMenuItem_Click));
            editToolStripMenuItem.DropDownItems.Add(Mi(out gCodeEditorHotKeysDefinitionToolStripMenuItem, "G-code editor hot keys", this.gCodeEditorHotKeysDefinitionToolStripMenuItem_Click));
            menuStrip.Items.Add(Mi(out printerToolStripMenuItem, "Printer", null));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out switchPrinterTypeToolStripMenuItem, "Switch printer type", this.switchPrinterTypeToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out setupToolStripMenuItem, "Detection grid", this.setupToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out readSettingsToolStripMenuItem, "Read controller flash settings", this.readSettingsToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out writeSettingsToolStripMenuItem, "Write controller flash settings", this.writeSettingsToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out dUMPCrashDataToolStripMenuItem, "Dump crash data", this.dUMPCrashDataToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out m7TurnOnAUXOUTPUTToolStripMenuItem, "M7 aux output 1 on", this.m7TurnOnAUXOUTPUTToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out m8TurnOnAuxOutput2ToolStripMenuItem, "M8 aux output 2 on", this.m8TurnOnAuxOutput2ToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out m9TurnOFFAuxOUTPUTSToolStripMenuItem, "M9 aux outputs off", this.m9TurnOFFAuxOUTPUTSToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out menuSDCardManager, "SD card manager", null));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out showCanBusResistorValueTableToolStripMenuItem, "CAN bus resistor table", this.showCanBusResistorValueTableToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out listUSBDevicesOnThisComputerToolStripMenuItem, "List USB devices", this.listUSBDevicesOnThisComputerToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out startDeviceManagerToolStripMenuItem, "Device manager", this.startDeviceManagerToolStripMenuItem_Click));
            printerToolStripMenuItem.DropDownItems.Add(Mi(out pickandPlaceCameraToolStripMenuItem, "Pick and place camera", this.pickandPlaceCameraToolStripMenuItem_Click));
            menuStrip.Items.Add(Mi(out slicerToolStripMenuItem, "Slicer", null));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out slicerEasySetToolStripMenuItem, "Slicer window", this.slicerEasySetToolStripMenuItem_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out slicr3SettingsFileToolStripMenuItem, "Copy all recipes to slicer", this.slicr3SettingsFileToolStripMenuItem_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out aLLRecipesToolStripMenuItem, "Copy all recipes", this.aLLRecipesToolStripMenuItem_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out TSMIUpDatePrintRecipes, "Update print recipes", this.TSMIUpDatePrintRecipes_click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem4, "Update printer recipes", this.toolStripMenuItem4_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem5, "Update filament recipes", this.toolStripMenuItem5_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out slic3rDefaultPrintRecipesToolStripMenuItem, "Default print recipes", this.slic3rDefaultPrintRecipesToolStripMenuItem_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out TSMISlic3rPrintRecipies, "Open print recipes folder", this.TSMISlic3rPrintRecipies_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out TSMISlic3rPrinterRecipies, "Open printer recipes folder", this.TSMISlic3rPrinterRecipies_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out TSMISlic3rfilamentRecipies, "Open filament recipes folder", this.TSMISlic3rfilamentRecipies_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out slic3rSettingsToolStripMenuItem1, "E-mail slicer settings", this.slic3rSettingsToolStripMenuItem1_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out slicerSettingsToolStripMenuItem2, "Slicer settings", this.slicerSettingsToolStripMenuItem2_Click));
            slicerToolStripMenuItem.DropDownItems.Add(Mi(out TSMISendPrusaRecipiesToUSB, "Second slicer recipes to USB", this.TSMISendPrusaRecipiesToUSB_Click));
            menuStrip.Items.Add(Mi(out foldersToolStripMenuItem, "Folders", null));
            foldersToolStripMenuItem.DropDownItems.Add(Mi(out setNetwroToolStripMenuItem, "Set network folder...", this.setNetwroToolStripMenuItem_Click));
            foldersToolStripMenuItem.DropDownItems.Add(Mi(out setWorkingBinDirectoryToolStripMenuItem, "Set bin folder...", this.setWorkingBinDirectoryToolStripMenuItem_Click));
            foldersToolStripMenuItem.DropDownItems.Add(Mi(out currentPartFolderToolStripMenuItem, "Last G-code folder", this.currentPartFolderToolStripMenuItem_Click));
            foldersToolStripMenuItem.DropDownItems.Add(Mi(out lastPartSTLFolderToolStripMenuItem, "Last STL folder", this.lastPartSTLFolderToolStripMenuItem_Click));
            foldersToolStripMenuItem.DropDownItems.Add(Mi(out repetrelBinToolStripMenuItem, "Bin folder", this.repetrelBinToolStripMenuItem_Click));
            foldersToolStripMenuItem.DropDownItems.Add(Mi(out defaultNetworkLocationToolStripMenuItem, "Network folder", this.defaultNetworkLocationToolStripMenuItem_Click));
            menuStrip.Items.Add(Mi(out supportToolStripMenuItem, "Support", null));
            supportToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem12, "Zip Repetrel folder to USB", this.toolStripMenuItem12_Click_1));
            supportToolStripMenuItem.DropDownItems.Add(Mi(out rEPETRELToolStripMenuItem1, "E-mail zipped Repetrel folder", this.rEPETRELToolStripMenuItem1_Click));
            supportToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem9, "E-mail settings...", this.toolStripMenuItem9_Click_1));
            supportToolStripMenuItem.DropDownItems.Add(Mi(out startTeamViewerToolStripMenuItem1, "Remote support", this.startTeamViewerToolStripMenuItem1_Click));
            supportToolStripMenuItem.DropDownItems.Add(Mi(out updateSoftwareToolStripMenuItem, "Update software...", this.updateSoftwareToolStripMenuItem_Click));
            menuStrip.Items.Add(Mi(out helpToolStripMenuItem, "Help", null));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out wikiToolStripMenuItem, "Wiki", this.wikiToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out homePageToolStripMenuItem, "Home page", this.homePageToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out downLoadsToolStripMenuItem, "Downloads", this.downLoadsToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out videosToolStripMenuItem, "Videos", this.videosToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out modelsToolStripMenuItem, "Models", this.modelsToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out trainingVideosToolStripMenuItem, "Video page", this.trainingVideosToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem14, "Slicer home page", this.toolStripMenuItem14_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem2, "Training videos", this.toolStripMenuItem2_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem3, "Maker wiki", this.toolStripMenuItem3_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out toolStripMenuItem8, "Maker downloads", this.toolStripMenuItem8_Click_2));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out hYRELWIKIToolStripMenuItem, "Hot-flow settings", this.hYRELWIKIToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out hYRELPasteAndLiquidHeadsToolStripMenuItem, "Cold-flow settings", this.hYRELPasteAndLiquidHeadsToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out maintainenceDocusmenationToolStripMenuItem, "Maintenance videos", this.maintainenceDocusmenationToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out TSMIHyrelForum, "Forum", this.TSMIHyrelForum_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out TSMIHyrelDownlaods, "Software downloads", this.TSMIHyrelDownlaods_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out pDFTutorialsToolStripMenuItem, "PDF tutorials", this.pDFTutorialsToolStripMenuItem_Click));
            pDFTutorialsToolStripMenuItem.MouseHover += new System.EventHandler(this.pDFTutorialsToolStripMenuItem_MouseHover);
            helpToolStripMenuItem.DropDownItems.Add(Mi(out accesoryManualsToolStripMenuItem, "Accessory manuals", this.accesoryManualsToolStripMenuItem_Click));
            accesoryManualsToolStripMenuItem.MouseHover += new System.EventHandler(this.accesoryManualsToolStripMenuItem_MouseHover);
            helpToolStripMenuItem.DropDownItems.Add(Mi(out videoInstructionsToolStripMenuItem, "Video instructions", this.videoInstructionsToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out openMediaFileToolStripMenuItem, "Open media file...", this.openMediaFileToolStripMenuItem_Click));
            helpToolStripMenuItem.DropDownItems.Add(Mi(out revToolStripMenuItem, "Rev", null));
            menuStrip.Items.Add(Mi(out viewToolStripMenuItem, "View", null));
            viewToolStripMenuItem.DropDownItems.Add(Mi(out makeRepetrelSizableToolStripMenuItem, "Sizable / full screen", this.makeRepetrelSizableToolStripMenuItem_Click));
            viewToolStripMenuItem.DropDownItems.Add(Mi(out languageToolStripMenuItem, "Language", null));
            TSBWorkLightStatus.DropDownItems.Add(Mi(out toolStripMenuItem13, "M672 O0", this.toolStripMenuItem13_Click_2));
            TSBWorkLightStatus.DropDownItems.Add(Mi(out toolStripMenuItem18, "M672 O1", this.toolStripMenuItem18_Click));
            TSBWorkLightStatus.DropDownItems.Add(Mi(out toolStripMenuItem19, "M672 O2", this.toolStripMenuItem19_Click));
            TSBWorkLightStatus.DropDownItems.Add(Mi(out toolStripMenuItem20, "M672 O3", this.toolStripMenuItem20_Click));
            TSBWorkLightStatus.DropDownItems.Add(Mi(out toolStripMenuItem21, "M672 O4", this.toolStripMenuItem21_Click));
            TSBWorkLightStatus.DropDownItems.Add(Mi(out toolStripMenuItem22, "M672 O5", this.toolStripMenuItem22_Click));
            TSBWorkLightStatus.DropDownItems.Add(Mi(out TSMIM7OutPutStatus, "M7 output status", this.TSMIM7OutPutStatus_Click));
            toolStripDropDownButton2.DropDownItems.Add(Mi(out screenShotToolStripMenuItem1, "Screenshot by e-mail", this.screenShotToolStripMenuItem1_Click));
            toolStripDropDownButton2.DropDownItems.Add(Mi(out screenShotToProjectFolderToolStripMenuItem, "Screenshot to project folder", this.screenShotToProjectFolderToolStripMenuItem_Click));
            contextMenuPictures.Items.Add(Mi(out toolStripMenuItem16, "Copy picture", this.toolStripMenuItem16_Click));
            contextMenuPictures.Items.Add(Mi(out toolStripMenuItem17, "Paste picture", this.toolStripMenuItem17_Click));
            contextMenuPictures.Items.Add(Mi(out toolStripMenuItem15, "Paste into editor", this.toolStripMenuItem15_Click_1));
            contextMenuPictures.Items.Add(Mi(out toolStripMenuItem11, "Copy visible part", this.toolStripMenuItem11_Click));
            contextMenuPictures.Items.Add(Mi(out openAllFilesInDirectoryToolStripMenuItem, "Open all pictures in folder...", this.openAllFilesInDirectoryToolStripMenuItem_Click));
            contextMenuPictures.Items.Add(Mi(out openFIleToolStripMenuItem, "Open picture...", this.openFIleToolStripMenuItem_Click));
            menuStrip.Items.Add(toolStripTextBox1);
            toolStrip.Items.AddRange(new ToolStripItem[] { toolRunJob, toolKillJob, ToolSlicerSettings, TsbToggleLog, TsbAlarm, TSBWorkLightStatus, toolStripDropDownButton2 });

            // status strip and job progress
            statusStrip = new StatusStrip();
            toolAction = new ToolStripStatusLabel("Idle");
            toolConnection = new ToolStripStatusLabel("Disconnected");
            statusStrip.Items.AddRange(new ToolStripItem[] { toolAction, toolConnection });
            panelProgress = new System.Windows.Forms.Panel { Height = 24 };
            ProgressBarPrintJob = new Pbar();
            ProgressBarPrintJob.Load += new EventHandler(this.ProgressBarPrintJob_Load);
            ProgressBarPrintJob.MouseClick += new MouseEventHandler(this.ProgressBarPrintJob_MouseClick);
            Add(panelProgress, ProgressBarPrintJob, DockStyle.Fill);
            fileTool1 = new FileTool { Width = 200 };
            Add(panelProgress, fileTool1, DockStyle.Right);

            // the view tabs left, 3D view over the log right
            splitInfoEdit = new SplitContainer();
            splitLog = new SplitContainer { Orientation = Orientation.Horizontal };
            tabControlView = new TabControl();
            tabControlView.SelectedIndexChanged += new EventHandler(this.tabControlView_SelectedIndexChanged);
            Add(splitInfoEdit.Panel1, tabControlView, DockStyle.Fill);
            Add(splitInfoEdit.Panel2, splitLog, DockStyle.Fill);
            LogBox = Add(splitLog.Panel2, new LogMasterRichTextBox(), DockStyle.Fill);

            TPProjectComposer = Page(tabControlView, "TPProjectComposer", "Project");

            TPGcodeEditor = Page(tabControlView, "TPGcodeEditor", "G-code");
            RTBGCodeEditor = Add(TPGcodeEditor, new FastColoredTextBoxNS.FastColoredTextBox(), DockStyle.Fill);
            RTBGCodeEditor.TextChanged += new EventHandler(this.RTBGCodeEditor_TextChanged);
            RTBGCodeEditor.SelectionChanged += new EventHandler(this.RTBGCodeEditor_SelectionChanged);
            RTBGCodeEditor.MouseDown += new MouseEventHandler(this.richTextBoxAuxEditor2_MouseDown);

            TPAuxEditors = Page(tabControlView, "TPAuxEditors", "Aux editors");
            FastRTBEditor2 = Add(TPAuxEditors, new FastColoredTextBoxNS.FastColoredTextBox(), DockStyle.Fill);
            FastRTBEditor2.MouseClick += new MouseEventHandler(this.richTextBoxAuxEditor2_MouseClick);
            FastRTBEditor2.MouseDown += new MouseEventHandler(this.richTextBoxAuxEditor2_MouseDown);
            FastRTBEditor1 = Add(TPAuxEditors, new FastColoredTextBoxNS.FastColoredTextBox(), DockStyle.Left);
            FastRTBEditor1.Width = 400;
            FastRTBEditor1.MouseDown += new MouseEventHandler(this.richTextBoxAuxEditor2_MouseDown);
            panelAuxTools = Add(TPAuxEditors, new FlowLayoutPanel(), DockStyle.Bottom);
            panelAuxTools.Height = 120;
            RTBSubRoutine1 = new RichTextBox { Width = 300, Height = 100 };
            RTBSubRoutine1.TextChanged += new EventHandler(this.RTBSubRoutine1_TextChanged);
            panelAuxTools.Controls.Add(RTBSubRoutine1);
            CBEnableStepandRepeat = new CheckBox { Text = "Step and repeat", AutoSize = true };
            CBEnableStepandRepeat.CheckedChanged += new EventHandler(this.CBEnableStepandRepeat_CheckedChanged);
            CBViewOnlySelected = new CheckBox { Text = "View only selected", AutoSize = true };
            CBViewOnlySelected.CheckedChanged += new EventHandler(this.CBViewOnlySelected_CheckedChanged);
            panelAuxTools.Controls.AddRange(new Control[] { CBEnableStepandRepeat, CBViewOnlySelected });
            buttonBump10mmXLeft = Btn(panelAuxTools, "<< 10 mm", this.buttonBump10mmXLeft_Click);
            buttonBump1mmXLeft = Btn(panelAuxTools, "< 1 mm", this.buttonBump1mmXLeft_Click);
            buttonBump1mmXRight = Btn(panelAuxTools, "1 mm >", this.buttonBump1mmXRight_Click);
            buttonBump10mmXRight = Btn(panelAuxTools, "10 mm >>", this.buttonBump10mmXRight_Click);
            numericUpDown4 = new NumericUpDown();
            numericUpDown4.ValueChanged += new EventHandler(this.numericUpDown4_ValueChanged);
            panelAuxTools.Controls.Add(numericUpDown4);
            button6 = Btn(panelAuxTools, "Apply", this.button6_Click);

            TpManualControl = Page(tabControlView, "TpManualControl", "Manual control");
            TpCommLInk = Page(tabControlView, "TpCommLInk", "Comm link");
            TPExperimentalCommControl = Page(tabControlView, "TPExperimentalCommControl", "Aux comm");
            TPWebBrowser = Page(tabControlView, "TPWebBrowser", "Web");
            TPHelp = Page(tabControlView, "TPHelp", "Help");
            webBrowserHelp = Add(TPHelp, new WebBrowser(), DockStyle.Fill);
            TP_PDFVIewer = Page(tabControlView, "TP_PDFVIewer", "PDF");
            axAcroPDF1 = Add(TP_PDFVIewer, new AxAcroPDFLib.AxAcroPDF(), DockStyle.Fill);
            axAcroPDF1.Enter += new EventHandler(this.axAcroPDF1_Enter);

            // picture viewer: folder slideshow and the picture editor
            TPPictureViewer = Page(tabControlView, "TPPictureViewer", "Pictures");
            TabControlPictures = Add(TPPictureViewer, new TabControl(), DockStyle.Fill);
            TPAutoViewer = Page(TabControlPictures, "TPAutoViewer", "Folder");
            pictureBoxAutoViewer = Add(TPAutoViewer, new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, ContextMenuStrip = contextMenuPictures }, DockStyle.Fill);
            pictureBoxAutoViewer.DoubleClick += new EventHandler(this.pictureBoxAutoViewer_DoubleClick);
            pictureBoxAutoViewer.MouseDown += new MouseEventHandler(this.pictureBoxAutoViewer_MouseDown);
            pictureBoxAutoViewer.MouseMove += new MouseEventHandler(this.pictureBoxAutoViewer_MouseMove);
            pictureBoxAutoViewer.MouseWheel += new MouseEventHandler(this.pictureBoxAutoViewer_MouseWheel);
            pictureBoxAutoViewer.MouseUp += new MouseEventHandler(this.pictureBoxAutoViewer_MouseUp);
            pictureBoxAutoViewer.MouseEnter += new EventHandler(this.pictureBoxAutoViewer_MouseEnter);
            fileListGroupBox = Add(TPAutoViewer, new GroupBox { Height = 80, Text = "Files" }, DockStyle.Bottom);
            filesListTrackBar = Add(fileListGroupBox, new TrackBar { Minimum = 0, Maximum = 0 }, DockStyle.Fill);
            filesListTrackBar.ValueChanged += new EventHandler(this.filesListTrackBar_ValueChanged);
            FlowLayoutPanel slideButtons = Add(fileListGroupBox, new FlowLayoutPanel { Width = 330 }, DockStyle.Right);
            button5 = Btn(slideButtons, "Open folder...", this.button5_Click_1);
            buttonCloseImage = Btn(slideButtons, "Slideshow", this.buttonCloseImage_Click);
            button2 = Btn(slideButtons, "Stop", this.button2_Click);
            TPSnappedPicture = Page(TabControlPictures, "TPSnappedPicture", "Editor");
            TPSnappedPicture.MouseEnter += new EventHandler(this.TPSnappedPicture_MouseEnter);
            PictureViewerEditor = Add(TPSnappedPicture, new CustomTools.ScrollableImagePanel { ContextMenuStrip = contextMenuPictures }, DockStyle.Fill);
            PictureViewerEditor.MouseEnter += new EventHandler(this.PictureViewerEditor_MouseEnter);
            panelPictureTools = Add(TPSnappedPicture, new FlowLayoutPanel { Height = 50 }, DockStyle.Bottom);
            TrackBarZoomPicture = new TrackBar { Minimum = 1, Maximum = 200, Value = 50, Width = 200 };
            TrackBarZoomPicture.Scroll += new EventHandler(this.trackBar1_Scroll);
            checkBox1 = new CheckBox { Text = "Invert", AutoSize = true };
            checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            CBFlipImageVertical = new CheckBox { Text = "Flip", AutoSize = true };
            CBFlipImageVertical.CheckedChanged += new EventHandler(this.CBFlipImageVertical_CheckedChanged);
            trackBar2 = new TrackBar { Width = 150 };
            trackBar2.Scroll += new EventHandler(this.trackBar2_Scroll);
            panelPictureTools.Controls.AddRange(new Control[] { TrackBarZoomPicture, checkBox1, CBFlipImageVertical, trackBar2 });

            TPCameraControl1 = Page(tabControlView, "TPCameraControl1", "Camera 1");
            TPCameraControl2 = Page(tabControlView, "TPCameraControl2", "Camera 2");
            TPSlic3r = Page(tabControlView, "TPSlic3r", "Slicer");
            panelSlic3r = Add(TPSlic3r, new System.Windows.Forms.Panel(), DockStyle.Fill);
            slicerStatusPanel1 = Add(TPSlic3r, new view.SlicerStatusPanel(), DockStyle.Bottom);
            TPWMPlayer = Page(tabControlView, "TPWMPlayer", "Media");
            axWindowsMediaPlayer1 = Add(TPWMPlayer, new AxWMPLib.AxWindowsMediaPlayer(), DockStyle.Fill);

            // parts manager
            TPPartsManager = Page(tabControlView, "TPPartsManager", "Parts");
            splitParts = Add(TPPartsManager, new SplitContainer(), DockStyle.Fill);
            toolStripParts = Add(TPPartsManager, new ToolStrip(), DockStyle.Top);
            ComboBoxSearchItem = new ToolStripComboBox { Width = 200 };
            ComboBoxSearchItem.KeyUp += new KeyEventHandler(this.ComboBoxSearchItem_KeyUp);
            TSBFindPart = new ToolStripButton("Find");
            TSBFindPart.Click += new EventHandler(this.TSBFindPart_Click);
            tsbShowPictures = new ToolStripButton("Pictures", new Bitmap(16, 16));
            tsbShowPictures.Click += new EventHandler(this.tsbShowPictures_Click);
            TSBOpenFolderInBrowser = new ToolStripButton("Open folder");
            TSBOpenFolderInBrowser.Click += new EventHandler(this.TSBOpenFolderInBrowser_Click);
            TSBAddPartToOrderList = new ToolStripButton("Add to order list");
            TSBAddPartToOrderList.Click += new EventHandler(this.TSBAddPartToOrderList_Click);
            toolStripParts.Items.AddRange(new ToolStripItem[] { ComboBoxSearchItem, TSBFindPart, tsbShowPictures, TSBOpenFolderInBrowser, TSBAddPartToOrderList });
            filesListBox1 = Add(splitParts.Panel1, new FilesListBox(), DockStyle.Fill);
            filesListBox1.MouseClick += new MouseEventHandler(this.filesListBox1_MouseClick);
            tabControlParts = Add(splitParts.Panel2, new TabControl(), DockStyle.Fill);
            TPPartsList = Page(tabControlParts, "TPPartsList", "Parts list");
            DgvPartsList = Add(TPPartsList, new DataGridView { AllowUserToAddRows = false }, DockStyle.Fill);
            TPPartSearch = Page(tabControlParts, "TPPartSearch", "Search");
            DGVSearchResults = Add(TPPartSearch, new DataGridView { AllowUserToAddRows = false }, DockStyle.Fill);
            DGVSearchResults.CellClick += new DataGridViewCellEventHandler(this.DGVSearchResults_CellClick);
            TPPartPictures = Page(tabControlParts, "TPPartPictures", "Pictures");
            DGVExport = Add(TPPartPictures, new DataGridView { AllowUserToAddRows = false }, DockStyle.Fill);
            DGVExport.CellContentClick += new DataGridViewCellEventHandler(this.DGVExport_CellContentClick);
            TPPartFiles = Page(tabControlParts, "TPPartFiles", "Part files");
            fileSystemTreeViewPartData = Add(TPPartFiles, new FileSystemTreeView(), DockStyle.Fill);
            fileSystemTreeViewPartData.Click += new EventHandler(this.fileSystemTreeViewPartData_Click);
            fileSystemTreeViewPartData.DoubleClick += new EventHandler(this.fileSystemTreeViewPartData_DoubleClick);
            fileSystemTreeViewPartData.AfterSelect += new TreeViewEventHandler(this.fileSystemTreeViewPartData_AfterSelect);
            fileSystemTreeViewPartData.MouseDown += new MouseEventHandler(this.fileSystemTreeViewPartData_MouseDown);
            pictureBoxPart = Add(TPPartFiles, new PictureBox { Width = 300, SizeMode = PictureBoxSizeMode.Zoom }, DockStyle.Right);

            // external tools ("ecosystem")
            TPEcosystem = Page(tabControlView, "TPEcosystem", "External tools");
            panelEcosystem = Add(TPEcosystem, new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoScroll = true, WrapContents = false }, DockStyle.Fill);
            ecosystemLineItemSlic3rEXE = Eco(panelEcosystem, "Slicer", false);
            ecosystemLineItemSlic3rConfig = Eco(panelEcosystem, "Slicer config", true);
            ecosystemLineItemOpenSCAD = Eco(panelEcosystem, "OpenSCAD", false);
            ecosystemLineItemFreeCAD = Eco(panelEcosystem, "FreeCAD", false);
            ecosystemLineItemMeshLab = Eco(panelEcosystem, "MeshLab", false);
            ecosystemLineItemFlatCAM = Eco(panelEcosystem, "FlatCAM", false);
            ecosystemLineItemQCAD = Eco(panelEcosystem, "QCAD", false);
            ecosystemLineItemTeamViewer = Eco(panelEcosystem, "Remote support", false);
            ecosystemLineItemInkscape = Eco(panelEcosystem, "Inkscape", false);
            ecosystemLineItemGIMP = Eco(panelEcosystem, "GIMP", false);
            ecosystemLineItemCustomApp = Eco(panelEcosystem, "Custom", false);
            buttonApplySettings = Btn(panelEcosystem, "Apply", this.buttonApplySettings_Click);

            TPGcodeDictionary = Page(tabControlView, "TPGcodeDictionary", "G-code dictionary");
            DGV_GcodeDictionary = Add(TPGcodeDictionary, new DataGridView { AllowUserToAddRows = false }, DockStyle.Fill);
            TPDataPoints = Page(tabControlView, "TPDataPoints", "Data points");
            logMasterRichTextBoxDataPoints = Add(TPDataPoints, new LogMasterRichTextBox(), DockStyle.Fill);

            detectionGrid = new DetectionGrid();

            // timers and the big-job worker
            timer = new System.Windows.Forms.Timer(this.components) { Interval = 100 };
            timer.Tick += new EventHandler(this.timer_Tick);
            RedrawTemperatureViewTimer = new System.Windows.Forms.Timer(this.components) { Interval = 1000 };
            RedrawTemperatureViewTimer.Tick += new EventHandler(this.RedrawTemperatureViewTimer_Tick);
            timerKeepAppAlive = new System.Windows.Forms.Timer(this.components) { Interval = 30000, Enabled = true };
            timerKeepAppAlive.Tick += new EventHandler(this.timerKeepAppAlive_Tick);
            BGWPrintBigJob = new System.ComponentModel.BackgroundWorker();
            BGWPrintBigJob.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BGWPrintBigJob_DoWork_1);

            // the form
            Add(this, splitInfoEdit, DockStyle.Fill);
            Add(this, toolStrip, DockStyle.Top);
            Add(this, menuStrip, DockStyle.Top);
            Add(this, panelProgress, DockStyle.Bottom);
            Add(this, statusStrip, DockStyle.Bottom);
            this.MainMenuStrip = menuStrip;
            this.ClientSize = new Size(1280, 900);
            this.Name = "Main";
            this.Text = "Repetrel Printer Host";
            this.Load += new EventHandler(this.Main_Load);
            this.VisibleChanged += new EventHandler(this.Main_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds one external-tool row with its label and folder-choosing flag. The fixed width
        /// keeps the rows stacked in the top-down, non-wrapping flow panel.
        /// </summary>
        private EcosystemLineItem Eco(Control parent, string label, bool chooseFolder)
        {
            EcosystemLineItem item = new EcosystemLineItem { LABELTEXT = label, CHOOSEFOLDER = chooseFolder, Width = 700 };
            parent.Controls.Add(item);
            return item;
        }
    }
}
