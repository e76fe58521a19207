/*
 * Sets up the project-composer control and holds its state. The constructor hosts the G-code
 * editors, adds the root "Main" tree node and links the side panels and the five bias controls
 * back to this control. Then, if the installation folder can be written to, it loads the saved
 * parameter file. SaveParameters and LoadParameters share one text format of "Name = value" lines,
 * keyed by control name. It covers the parameter control arrays, the bias controls and four recipe
 * paths. The registry value PrinterParameter under printer\Hydra records which file was loaded
 * last, and the next constructor run reads it back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using Repetrel.Panel;

namespace Repetrel
{
    public partial class ProjectComposer : UserControl
    {
        /// <summary>
        /// Becomes true only at the end of the constructor's load branch. It stays false when the
        /// registry base key is missing or the installation folder cannot be written.
        /// </summary>
        public bool initialized = false;
        public String pcbCentersCSVFileName = "";
        public String PartsSourceCSVFileName = "";


        /// <summary>
        /// These are fixed-size slot arrays. SaveParameters and LoadParameters skip null slots, so
        /// only filled entries take part, and each filled control's Name is its key in the
        /// parameter file.
        /// </summary>
        public NumericUpDown[] ParameterNuds = new NumericUpDown[100];
        public NumericUpDown[] ParameterDefaultNuds = new NumericUpDown[100];
        public CheckBox[] ParameterCheckBoxes = new CheckBox[120];
        public ComboBox[] ParameterComboBoxes = new ComboBox[30];
        public TextBox[] ParameterTextBoxes = new TextBox[30];
        public ComboBox[] SlicSettingsComboBoxes = new ComboBox[10];
        public List<String> subroutinesStrings = new List<String>();
        public List<String> ToolpathStrings = new List<String>();
        public List<MillToolAction> ToolPaths = new List<MillToolAction>();

        public System.Drawing.Color[] HeadFilamentColors = null;
        public System.Drawing.Color[] FeatureColors = null;
        public System.Drawing.Color[] HeadStlColors = null;
        /// <summary>
        /// LoadParameters uses this to apply a saved text to each parameter combo box except
        /// CBLoadParams.
        /// </summary>
        public PelvaVo.SafeLoader SafeLoad = new PelvaVo.SafeLoader();
        
   
        public bool BootDebugMode = true;
        public string CurrentPart = "";
        public string currentPartDirectory = "";
        public string LastCSVFileLoaded = "";
        public ActionObject ScaffoldPreviewObject=new ActionObject();
        public int SelectedPickPlacePartIndex = 0;
        public int MaxNumberOfLayersToPrint = 0;
        public int MaxNumberOfSliceLayers = 0;
   
        private Boolean findNextSuccess = false;
        private String findNextTextBoxStorage = "";

        public bool printGcodeFirstHalf = false;
        public bool printGcodeSecondHalf = false;
        public int PrintAfterSlice = 0;
        public bool SimpleMode = false;

        public String PrintRecipeName = "";
        public String PrinterRecipeName = "";
        public String Head1RecipeName = "";
        public String Head2RecipeName = "";
        public String Head3RecipeName = "";
        public String Head4RecipeName = "";
        public String Head5RecipeName = "";
        public String PreRecipeForGcode = "";
        public String PostRecipeForGcode = "";
        public float CurrentZebraTemperature = 0;
        private bool IsUpdatingLatherSettingFromActionObject = true;

        ActionObjectTreeNode lastNode = null;
        private bool autosizeFailed = false;


        public int LayerNumber = 0;
        public int headIndex = 0;
        public int Cyclecounter = 0;
        public int numberOFCycles = 0;
        public float DesiredLayerheight = 0; // this is the desired layer height after waste clearing and deposition
        public float ActualLayerHeight = 0; // this is the measured height...
        
        public float LineStartX = 0.0f;
        public float LineStartY = 0.0f;
        public float circleStartX = 0.0f;
        public float CircleRadius = 0.0f;

        public float ZebraZStart = 0;
        public float ZebraZEnd = 0;
        public float currentLayerHeight = 0.2f;
        public float XoffsetToFromManualJog = 0.0f;
        public float YoffsetToFromManualJog = 0.0f;
        public float ZoffsetToFromManualJog = 0.0f;
        public float AoffsetToFromManualJog = 0.0f;
        public float BoffsetToFromManualJog = 0.0f;
        public float CoffsetToFromManualJog = 0.0f;
        /// <summary>
        /// Holds 180/π, about 57.2958, the number of degrees in one radian.
        /// </summary>
        float TwoPi = (float)(180 / Math.PI);
        public float CurrentXAbsolutePosition = 0;
        public float CurrentYAbsolutePosition = 0;
        public float CurrentZAbsolutePosition = 0;
        public float CurrentAAbsolutePosition = 0;
        public float CurrentBAbsolutePosition = 0;
        public float CurrentCAbsolutePosition = 0;
        public float CurrentFValue = 0;
        public float ToolChangeLocationX = 0;
        public float ToolChangeLocationY = 0;
        public float ToolChangeLocationZ = 0;

        public bool ShowFixtures = false;
        public string ZebraHeaderRecipeFilePath = "";
        public string ZebraFooterRecipeFilePath = "";



        public Utils.PrintSettingsInformation PrintSettingsInfo = new Utils.PrintSettingsInformation();
        public PelvaVo.ObjectVisualizationSettingInfo VisualizationSetting = new PelvaVo.ObjectVisualizationSettingInfo();
        public ActionObjectHistory actionObjectHistory = new ActionObjectHistory();
        public string SubroutineForExtrusion = "";
        public string SubroutineInReverseForExtrusionReturnTrip = "";


        public List<Repetrel.GcodeClasses.GcodeEditor> fctbList = new List<Repetrel.GcodeClasses.GcodeEditor>();

        public List<System.Windows.Forms.PropertyGrid> PropertiesGridList = new List<System.Windows.Forms.PropertyGrid>();
        public List<System.Windows.Forms.TreeView> ElementsTreeViewsList = new List<System.Windows.Forms.TreeView>();
        public List<System.Drawing.PointF> FixtureDrillPoints = new List<PointF>();
     
        public System.Data.DataTable DT_PickandPlacePCBData = new System.Data.DataTable();
        public System.Data.DataTable DT_PickandPlaceFeederData = new System.Data.DataTable();
        public System.Data.DataTable DT_DrillData = new System.Data.DataTable();
        public float MouseDownLocation = 0;
        public String Slic3rExecutablePath = "";
        public double TotalProjectPrintTime = 0;
        public double RegularMoveLength = 0;
        public double RapidMovingLength = 0;
        public int NumberOfLinesToPrint = 0;
        public Utils.STLTriangle[] triList2 = new Utils.STLTriangle[1];
        public bool runanimationONGCode = false;
        public string firstSTLObjecTFileName = "";
        public bool updateslicerRecipeComboBoxes = false;
        public bool updating = false;
        public String filamentFolder = "";
        public String printFolder = "";
        public String printerFolder = "";
        public string ValidFeedrateNumbers = "0123456789+-.";
        public string ValidNumberstarterCharacters = "0123456789+-.";
        public string ValidNumberCharacters = "-+0123456789.";
        public string ValidKeyCodeLetters = "XYZWMGFESIJTPN";
        public bool Stl2GcodeconversionSaveFileDialogIsOpen = false;
        public string GcodeAutoLoadFileName = "";

        public string TargetGcodeFileNameFromSlicerOutput = "";
        public string TargeSTLFileNameFromOpenScadOutput = "";
        public String NameOfLastActionObjectAddedToTreeView = "";
        public String FirstActionObjectInList = "";
        public String NameOfLastActionElementAddedToTreeView = "";
        public String FirstActionElementInList = "";
        public string LastFileConvertedOutputName = "";
        /// <summary>
        /// Two levels above the executable: for C:\App\bin\run.exe, the first GetParent gives
        /// C:\App\bin and the second gives C:\App.
        /// </summary>
        public string WorkingDirectory = Directory.GetParent(Directory.GetParent(Application.ExecutablePath).FullName).FullName;
        /// <summary>
        /// Same base folder as WorkingDirectory with \WorkScript.py appended, so C:\App\bin\run.exe
        /// gives C:\App\WorkScript.py.
        /// </summary>
        public string FreeCadScriptFileNameforConvertingStepFiles = (Directory.GetParent(Directory.GetParent(Application.ExecutablePath).FullName).FullName) + @"\WorkScript.py";

        public LinkedList<ActionObject> ALLActionObjectsToSlice = new LinkedList<ActionObject>();
        public LinkedList<STLActionObject> STLActionActionObjectsToSlice = new LinkedList<STLActionObject>();
        public LinkedList<PLYActionObject> PLYActionActionObjectsToSlice = new LinkedList<PLYActionObject>();
        public LinkedList<ActionObject> GCodeDXFTextActionActionObjectsToPrint = new LinkedList<ActionObject>();

        public int numberofTrianglesinAllMeshescombined = 0;
        public int numberOfLinesOfGCodeToPrint = 0;
        private ActionObjectTreeNode dragNode = null;
        private ActionObjectTreeNode tempDropNode = null;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public List<float[]> DxfFontObjectPathPoints = new List<float[]>();
        public float viewingScrollScalar = 1;
        public float mouseDownXOffset = 0;
        public float mouseDownYOffset = 0;
        public float mouseMoveDeltaX = 0;
        public float mouseMoveDeltaY = 0;
        /// <summary>
        /// The constructor checks write access to this folder. When the check fails, no parameter
        /// file is loaded and initialized stays false.
        /// </summary>
        public string InstallationPath= @"c:\pelvolia";
        /// <summary>
        /// Three levels above the executable plus "\PelvoliaProjects": for C:\App\bin\x\run.exe
        /// this gives C:\App\PelvoliaProjects.
        /// </summary>
        public string InstallationProjectsPath = Directory.GetParent(Directory.GetParent(Directory.GetParent(Application.ExecutablePath).FullName).FullName).FullName+"\\PelvoliaProjects";    
        OpenFileDialog OFD = new OpenFileDialog();
        Boolean writeSTLBinary = true;
        public int lastSelectedIndex = 0;
        public bool UpdatingActionObjectFlag = false;
        HyrelElement workingDXFObject = new HyrelElement();

        public float DefaultMagnification = 1.0f;
        public int DefaultCutPower = 100;
        public float defaultCutSpeed = 700.0f;
        public string CurrentJobName = "";
        public bool multipleSelect = false;
        public bool clicked = false;
        
        public double scaleX = 1.0;
        public double scaleY = 1.0;
        public double mainScale = 1.0;

        public List<HyrelElement> DxfObjectList = new List<HyrelElement>();
          public List<HyrelElement> SortedDxfObjectList = new List<HyrelElement>();
        public List<HyrelElement> WorkDxfObjectList = new List<HyrelElement>();

        public int dxfListIndex = 0;
        public bool recalcJobPreview = false;
        public bool onCanvas = false;
        private Rectangle highlightedRegion = new Rectangle(0, 0, 0, 0);



        public int NumberOfLayers = 0;
        public int filamentVisualization = 1;
        public float layerHeight = 0.3f;
        public float widthOverHeight = 1.4f;

        public int numberOfLayersTall = 0;
        public float LastGcodeX;
        public float LastGcodeY;
        public float LastGcodeZ;
        public float XmaxLimit = 0;
        public float XminLimit = 350;
        public float YmaxLimit = 0;
        public float YminLimit = 300;
        public float ZmaxLimit = 0;
        public float ZminLimit = 300;

        Color LastColorSet = Color.Fuchsia;
        private ActionObject actionObjectForCopy = null;

        public bool keepCtrlFormWithinBorders = true;
        public bool IsPBoxVisible = true;
        public int ROIAdjustedX = 0;
        public int ROIAdjustedY = 0;

        Pen redPen = new Pen(Color.Red);

        ActionObject fontObject = new ActionObject();

        Font defaultFont = new Font("Times New Roman", 125, FontStyle.Regular);
        FontDialog fontDialog = new FontDialog();

        int i = 0;
        System.Drawing.Image scratchPad = new Bitmap(600, 400);
        public int MaxPrinntingGcodeLines = 0;
        public DrillActionObject workingDrillActionObject = new DrillActionObject();
        public float mouseXOffset = 0;
        public float mouseYOffset = 0;
        private float nestedObjectsDeltaOffsetX = 0;
        private float nestedObjectsDeltaOffsetY = 0;
        private float nestedObjectsDeltaOffsetZ = 0;
        private float nestedObjectsDeltaRotateX = 0;
        private float nestedObjectsDeltaRotateY = 0;
        private float nestedObjectsDeltaRotateZ = 0;
        private float nestedObjectsDeltaScaleX = 0;
        private float nestedObjectsDeltaScaleY = 0;
        private float nestedObjectsDeltaScaleZ = 0;
        public bool firstSync = true;
        public List<ActionObjectTreeNode> typeNodeList = new List<ActionObjectTreeNode>();
        public List<ActionObjectTreeNode> STLnodesList = new List<ActionObjectTreeNode>();
        public Repetrel.GcodeClasses.GcodeEditor FCTBGCODEEditor = new Repetrel.GcodeClasses.GcodeEditor();

        public Repetrel.GcodeClasses.GcodeEditor rtbZebraCode = null;
        public Repetrel.GcodeClasses.GcodeEditor RTBRawText = new Repetrel.GcodeClasses.GcodeEditor();

        public GcodeActionObject ZebraGcodeActionObject = new GcodeActionObject(GCODEFILETYPE.NC);
        ActionObjectTreeNode DownDropNode = null;

        private bool IsUpdateGcodeVisual = false;
        private bool IsUpdatingGcodeVisual = false;
        bool IsSelectEventStop = false;
        /// <summary>
        /// Five slots, filled in the constructor from biasItemCtrl1 to biasItemCtrl5.
        /// SaveParameters, LoadParameters and the constructor's wiring loop all iterate it without
        /// null checks, so every slot must be set.
        /// </summary>
        public PelvaVo.BIASItemCtrl[] biasItemCtrlList = new PelvaVo.BIASItemCtrl[5];
        public HyrelSilcer.HyrelSliceParam hyrelSliceParams = new HyrelSilcer.HyrelSliceParam();


        public HyrelSilcer.SliceParam sliceParams = new HyrelSilcer.SliceParam();

        public SLAImagePreviewWindow slaImagePreviewWindow = new SLAImagePreviewWindow();
        int runCount = 0;

        public float PoloarArmOffsetX = 0;
        public float PoloarArmOffsetY = 0;
        ActionObject preSelectedActionObject = null;

        float LastCartesionFeedRate=0;
        float LastPolarFeedRate=0;
        float LastDiscRotationA=0;
        float LastArmRotationB=0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. InitializeComponent creates the tab pages, panels and tree used
        /// below. The editors and root node are set up before the registry key check, and only
        /// after that check are the panels linked and the parameters loaded.
        /// </summary>
        public ProjectComposer()
        {
            InitializeComponent();
            projectComposer = this;
            // The "New" items of the recent-file menus (new text object, SVG folder) come here.
            Utils.RegMemory.NewActionObjectHandler = NewActionObjecthandler;
            // ZebraGcodeActionObject is created by its field initializer before the constructor
            // body runs, so its editor already exists and can be hosted in the Zebra tab.
            rtbZebraCode = ZebraGcodeActionObject.GcodeEditor;
            rtbZebraCode.Dock = DockStyle.Fill;
            ZebraGcodeActionObject.isZebra=true;
            TPZebraCode.Controls.Add(rtbZebraCode);

            RTBRawText.Dock = DockStyle.Fill;
            TPRawText.Controls.Add(RTBRawText);

            // The raw-text editor is parsed in OTHER mode, and both of its send events are routed
            // to this control's handlers.
            RTBRawText.ParseMode = Repetrel.GcodeClasses.PARSE_MODE.OTHER;
            RTBRawText.SendTextToPrint += new Repetrel.GcodeClasses.SendSelectedTextToPrint(GcodeEditor_SendTextToPrint);
            RTBRawText.SendTextToPrintWithoutStartingJob+=new Repetrel.GcodeClasses.SendSelectedTextToPrintWithoutStartingJob(GcodeEditor_SendTextToPrintWithoutStartingJob);

            this.InitializeParamterNudArray();
            this.InitializeCheckBoxArray();

            this.ClientSize = new Size(292, 273);
            this.Text = "Pen Cap App";
            // With OwnerDrawText the tree raises DrawNode for each node's text, so a handler draws
            // the text instead of the control.
            this.treeViewActionObjects.DrawMode = TreeViewDrawMode.OwnerDrawText;
            timer1.Enabled = true;

            // The tree gets a root project node titled Main before any registry or parameter work,
            // so it exists even when the constructor returns early.
            ProjectActionObject PAO = new ProjectActionObject();
            PAO.TEXT = "Main";
            addNode(TreeNodeType.Project, PAO, PAO.TEXT, treeViewActionObjects.Nodes, "");


            this.repetierKey = Utils.Custom.BaseKey;
            
            // Without the base registry key the constructor stops here. printerKey stays unset,
            // the G-code timer is not started, the panels are not linked, no parameters are loaded
            // and initialized stays false.
            if (this.repetierKey == null) { return; }
            // CreateSubKey opens the printer subkey, creating it if absent. LoadParameters later
            // writes through this key, so it must be set before any load.
            this.printerKey = this.repetierKey.CreateSubKey("printer");
            timerGcodeUpdate.Start();
            // Each panel gets a back-reference to this control before the load and
            // slicer-configuration calls below run.
            this.panelPrusaSlicerConfig.projectComposer = this;
            this.panelSlicerConfig.projectComposer = this;
            this.panelText.projectComposer = this;
            this.panelOffset.projectComposer = this;
            this.panelFindReplace.projectComposer = this;
            this.panelNcHelperArcSpiral.projectComposer = this;
            this.panelPolarPrintSimulate.projectComposer = this;
            panelEZMold.projectComposer = this;
            panelBioScaffold.projectComposer = this;
            panelProbe.projectComposer = this;
            panelSlaConfig.projectComposer = this;
            panelSubReceipe.projectComposer = this;
            this.biasItemCtrlList[0] = biasItemCtrl1;
            this.biasItemCtrlList[1] = biasItemCtrl2;
            this.biasItemCtrlList[2] = biasItemCtrl3;
            this.biasItemCtrlList[3] = biasItemCtrl4;
            this.biasItemCtrlList[4] = biasItemCtrl5;

            // Each bias control reports value changes to BiasItem_ChangedValues and gets its head
            // command list from GetPopulatedHeadCommandList.
            foreach (PelvaVo.BIASItemCtrl control in this.biasItemCtrlList)
            {
                control.ChangedValueEvent += new PelvaVo.BIASItemCtrl.ChangeValueEventHandler(this.BiasItem_ChangedValues);
                control.RquestHeadCommandList = new PelvaVo.BIASItemCtrl.RequestStringList(this.GetPopulatedHeadCommandList);
            }          

            // If the write check fails, only a message is shown. The folder creation, default
            // file, registry lookup and every load call in the else branch are skipped.
            if (!hasWriteAccessToFolder(InstallationPath))
            {
                MessageBox.Show("You Do NOT have permission to write to " + InstallationPath + "\n Please RUN PELVOLIA as ADMINISTRATOR");
            }
            else
            {
                if (!Directory.Exists(Utils.Constants.PRINT_PATH_PARAMETERS))
                {
                    Directory.CreateDirectory(Utils.Constants.PRINT_PATH_PARAMETERS);
                }

                // On a first run with no Default.txt, the parameter controls' current values are
                // written out as Default.txt, so the fallback name below has a file to load.
                if (!File.Exists(Utils.Constants.PRINT_PATH_PARAMETERS + "\\Default.txt"))
                    SaveParameters(Utils.Constants.PRINT_PATH_PARAMETERS + "\\Default.txt");

                RegistryKey rgkey = this.printerKey.CreateSubKey("Hydra");
                // The stored value is whatever LoadParameters last wrote: a bare file name for
                // files inside the parameter folder, otherwise a full path. If nothing is stored,
                // Default.txt is used.
                String filename = rgkey.GetValue("PrinterParameter", "Default.txt").ToString();

                // A stored name that exists as given is used unchanged; a bare name is checked
                // against the process's current directory first. Otherwise it is taken as relative
                // to the parameter folder, so "Default.txt" becomes
                // PRINT_PATH_PARAMETERS\Default.txt.
                if(!File.Exists(filename))
                    filename = Utils.Constants.PRINT_PATH_PARAMETERS + "\\" + filename;
                LoadParameters(filename);

                LoadProjectComposerSettings(null);
                this.panelPrusaSlicerConfig.InitSlicerConfiguration();
                this.panelSlicerConfig.InitSlicerConfiguration();

                this.initialized = true;
            }

        }



        /// <summary>
        /// Rebuilds the bio-scaffold and redraws its 3D view after a bias value changes, but only
        /// while the scaffold preview check box is ticked.
        /// </summary>
        private void BiasItem_ChangedValues(object sender, EventArgs e)
        {
            if (this.panelBioScaffold.cbScaffoldPreview.Checked == true)
            {
                this.panelBioScaffold.UpdateScaffold(false);
                this.panelBioScaffold.Refresh3DView();
            }
        }

        /// <summary>
        /// Returns (0,0) when no getHeadActualPosition delegate is assigned, otherwise the
        /// delegate's result.
        /// </summary>
        public PointF GetHeadActualPosition()
        {
            return this.getHeadActualPosition == null ? new PointF(0,0) : this.getHeadActualPosition();
        }

        /// <summary>
        /// Starts from an empty list and replaces it with the handler's list when
        /// RequestPopulatedHeadCommandList is assigned. The caller receives that same list object,
        /// not a copy.
        /// </summary>
        private List<string> GetPopulatedHeadCommandList()
        {
            List<string> result = new List<string>();
            if(this.RequestPopulatedHeadCommandList != null)
            {
                result = this.RequestPopulatedHeadCommandList();
            }
            return result;

        }

        /// <summary>
        /// Writes one "Name = value" line per control in a fixed order: numeric controls, check
        /// boxes as 1 or 0, combo boxes that have a selection, text boxes, the five bias controls,
        /// then the four recipe paths under fixed keys. File.WriteAllText replaces any existing
        /// file.
        /// </summary>
        public void SaveParameters(String file)
        {

            StringBuilder sB = new StringBuilder();

            foreach (NumericUpDown nud in this.ParameterNuds)
            {
                if (nud == null)
                {
                    continue;
                }

                // The decimal value is written with ToString, so its decimal separator follows the
                // current culture.
                sB.AppendLine(nud.Name + " = " + nud.Value.ToString());
            }

            int xx = 0;
            foreach (CheckBox cB in this.ParameterCheckBoxes)
            {
                if (cB == null)
                {
                    continue;
                }
                xx = 0;
                if (cB.Checked)
                    xx = 1;
                sB.AppendLine(cB.Name + " = " + xx.ToString());
            }

            foreach (ComboBox cBox in this.ParameterComboBoxes)
            {
                if (cBox == null)
                {
                    continue;
                }
                // A combo box with nothing selected writes no line, so on load it keeps its
                // current selection.
                if (cBox.SelectedItem == null)
                {
                    continue;
                }
                sB.AppendLine(cBox.Name + " = " + cBox.SelectedItem.ToString());
            }

            foreach (TextBox tB in this.ParameterTextBoxes)
            {
                if (tB == null)
                {
                    continue;
                }
                sB.AppendLine(tB.Name + " = " + tB.Text);
            }

            // Each bias control writes its own GetValues string, which LoadParameters passes back
            // to SetValues under the same control name.
            foreach (PelvaVo.BIASItemCtrl biasItem in this.biasItemCtrlList)
                sB.AppendLine(biasItem.Name + " = " + biasItem.GetValues());

            // These four keys hold full paths. LoadParameters shows only the file name and keeps
            // the full path in the control's Tag.
            sB.AppendLine("ParameterheaderRecipe = " + PreRecipeForGcode);
            sB.AppendLine("ParameterendRecipe = " + PostRecipeForGcode);
            sB.AppendLine("ZebraExtrusionHeaderFileName = " + ZebraHeaderRecipeFilePath);
            sB.AppendLine("ZebraExtrusionFooterFileName = " + ZebraFooterRecipeFilePath);

            File.WriteAllText(file, sB.ToString());
        }

        /// <summary>
        /// Reads the whole file into a key/value dictionary first, then applies it to the controls.
        /// Keys with no matching control are ignored, and controls with no key keep their values.
        /// The recipe paths are the exception: they are cleared when their key is absent. A missing
        /// file returns at once with nothing changed, not even the registry.
        /// </summary>
        public void LoadParameters(String file)
        {
            String pathOriginal = file;

            if (!File.Exists(file))
                return;
           
            this.UpdatingActionObjectFlag = true;
            
            StreamReader sR = new StreamReader(file);
            String line;

            String[] splitLine;
            String key = "";
            String value = "";

            Dictionary<String, String> dictionary = new Dictionary<String, String>();
            while ((line = sR.ReadLine()) != null)
            {
                // A line must split into exactly two parts. Blank lines, lines without '=' and
                // lines whose value itself contains '=' are dropped. For example, "NudFeedRate =
                // 1500" gives key NudFeedRate and value 1500 after trimming.
                splitLine = line.Split('=');
                if (splitLine.Length != 2)
                {
                    continue;
                }

                key = splitLine[0].Trim();
                value = splitLine[1].Trim();
                // Indexer assignment lets a repeated key overwrite the earlier entry, so the last
                // occurrence in the file wins.
                dictionary[key] = value;
            }
            sR.Dispose();

            foreach (NumericUpDown nudParam in this.ParameterNuds)
            {
                if (nudParam==null)
                {
                    continue;
                }
                if (!dictionary.ContainsKey(nudParam.Name))
                {
                    continue;
                }
                SafeSetNUD(nudParam, dictionary[nudParam.Name]);
            }
            foreach (CheckBox cBox in this.ParameterCheckBoxes)
            {
                if (cBox == null)
                {
                    continue;
                }
                if (!dictionary.ContainsKey(cBox.Name))
                {
                    continue;
                }
                // Only the exact text "0" unchecks the box; "1" and any other value, even "false",
                // checks it.
                if (dictionary[cBox.Name] == "0")
                    cBox.Checked = false;
                else
                    cBox.Checked = true;

            }
            foreach (ComboBox cBox in this.ParameterComboBoxes)
            {
                if (cBox == null)
                {
                    continue;
                }

                if (!dictionary.ContainsKey(cBox.Name))
                {
                    continue;
                }

                
                value = dictionary[cBox.Name];
                // An empty saved value leaves the combo box as it is.
                if (value == "")
                {
                    continue;
                }
                // CBLoadParams is not loaded through SafeLoad, because it shows the parameter
                // file's own name. Its text is set again near the end of this method.
                if (cBox == this.CBLoadParams)
                {
                    if(CBLoadParams.Text==null)
                        CBLoadParams.Text =  value;
                }
                else
                    this.SafeLoad.Load(cBox, value);
            }


            this.panelBioScaffold.IsUpdateSettingValues = true;
            // The density check box decides which scaffold spacing control can be edited. When it
            // is checked, NUDScaffoldDensity is enabled and NudScaffoldXYLineSpace is disabled;
            // when unchecked, the reverse.
            this.panelBioScaffold.NudScaffoldXYLineSpace.Enabled = !this.panelBioScaffold.chkScaffoldDensity.Checked;
            this.panelBioScaffold.NUDScaffoldDensity.Enabled = this.panelBioScaffold.chkScaffoldDensity.Checked;

            foreach (PelvaVo.BIASItemCtrl biasItem in this.biasItemCtrlList)
                if (dictionary.ContainsKey(biasItem.Name)) biasItem.SetValues(dictionary[biasItem.Name]);


            // The full path goes to the field and the Tag, while the text box shows only the file
            // name, so C:\r\head.gcode displays as head.gcode. Without the key, all three are
            // cleared.
            if (dictionary.ContainsKey("ParameterheaderRecipe"))
            {
                this.PreRecipeForGcode = dictionary["ParameterheaderRecipe"];
                this.PreRecipeForGcodeeGeneration.Text = Path.GetFileName(this.PreRecipeForGcode);
                this.PreRecipeForGcodeeGeneration.Tag = this.PreRecipeForGcode;
            }
            else
            {
                this.PreRecipeForGcode = "";
                this.PreRecipeForGcodeeGeneration.Text = "";
                this.PreRecipeForGcodeeGeneration.Tag = "";
            }

            if (dictionary.ContainsKey("ParameterendRecipe"))
            {
                this.PostRecipeForGcode = dictionary["ParameterendRecipe"];
                this.PostRecipeForGcodeeGeneration.Text = Path.GetFileName(this.PostRecipeForGcode);
                this.PostRecipeForGcodeeGeneration.Tag = this.PostRecipeForGcode;
            }
            else
            {
                this.PostRecipeForGcode = PostRecipeForGcodeeGeneration.Text = "";
                this.PostRecipeForGcodeeGeneration.Tag = "";
            }


            // The two Zebra recipe paths follow the same pattern as the G-code recipes above:
            // field and Tag get the full path, and the text box gets the file name.
            if (dictionary.ContainsKey("ZebraExtrusionHeaderFileName"))
            {
                this.ZebraHeaderRecipeFilePath = dictionary["ZebraExtrusionHeaderFileName"];
                this.textBoxZebraHeaderRecipe.Text = Path.GetFileName(this.ZebraHeaderRecipeFilePath);
                this.textBoxZebraHeaderRecipe.Tag = this.ZebraHeaderRecipeFilePath;
            }
            else
            {
                this.ZebraHeaderRecipeFilePath = textBoxZebraHeaderRecipe.Text = "";
                this.textBoxZebraHeaderRecipe.Tag = "";
            }

            if (dictionary.ContainsKey("ZebraExtrusionFooterFileName"))
            {
                this.ZebraFooterRecipeFilePath = dictionary["ZebraExtrusionFooterFileName"];
                this.textBoxZebraFooterRecipe.Text = Path.GetFileName(this.ZebraFooterRecipeFilePath);
                this.textBoxZebraFooterRecipe.Tag = this.ZebraFooterRecipeFilePath;
            }
            else
            {
                this.ZebraFooterRecipeFilePath = textBoxZebraFooterRecipe.Text = "";
                this.textBoxZebraFooterRecipe.Tag = "";
            }

            // Case-insensitive prefix test. A file inside the parameter folder is recorded by its
            // bare name and any other file by its full path, matching how the constructor resolves
            // the name on the next start.
            if (@file.ToLower().StartsWith(Utils.Constants.PRINT_PATH_PARAMETERS.ToLower()))
            {
                this.CBLoadParams.Text = Path.GetFileName(@file);
            }
            else this.CBLoadParams.Text = pathOriginal;

            // Stores the choice under printer\Hydra as PrinterParameter. This needs printerKey,
            // which is set only when the constructor gets past the registry key check.
            RegistryKey rgkey = this.printerKey.CreateSubKey("Hydra");
            rgkey.SetValue("PrinterParameter",  CBLoadParams.Text);

            UpdatingActionObjectFlag = false;

        }

        /// <summary>
        /// The getter truncates the control's decimal toward zero, so 1500.7 becomes 1500. The
        /// setter assigns directly, and NumericUpDown throws ArgumentOutOfRangeException for values
        /// outside its Minimum to Maximum range.
        /// </summary>
        public int FEEDRATE
        {
            get
            {
                return (int)NudFeedRate.Value;
            }
            set
            {
                NudFeedRate.Value = value;
            }
        }

        /// <summary>
        /// Converts between float and the control's decimal value. Setting it follows the same
        /// range rule as FEEDRATE.
        /// </summary>
        public float ZUPCLEAR
        {
            get
            {
                return (float)NudZUpClear.Value;
            }
            set
            {
                NudZUpClear.Value = (decimal)value;
            }
        }

        public float ZDOWN
        {
            get
            {
                return (float)NudZDown.Value;
            }
            set
            {
                NudZDown.Value = (decimal)value;
            }
        }



        /// <summary>
        /// Walks the tree depth-first, from the roots or from the given parent's children. For each
        /// text object flagged as a serial number, it advances the number, rebuilds the text, then
        /// regenerates the G-code, so the G-code matches the new text. Nodes of every type are
        /// visited and recursed into.
        /// </summary>
        public void incrementSerialNumbers(TreeNode parent=null)
        {
            TreeNodeCollection Nodes;

            if(parent==null)
                Nodes= treeViewActionObjects.Nodes;
            else Nodes=parent.Nodes;

            // The foreach casts each node to ActionObjectTreeNode, so every node in the tree must
            // be of that type.
            foreach (ActionObjectTreeNode item in Nodes)
            {
                if (item.ACTIONOBJECT != null)
                {
                    if (item.ACTIONOBJECT.actionType == ActionType.Text)
                    {
                        // A node whose action type is Text must hold a FontActionObject, since
                        // this cast throws for any other class.
                        FontActionObject fao = (FontActionObject)item.ACTIONOBJECT;
                        if (fao.ISSERIALNUMBER)
                        {
                            fao.increment();
                            fao.UpdateText();
                            fao.GenerateGCode();
                        }
                    }
                }
                incrementSerialNumbers(item);
            }
        }

    }

}
