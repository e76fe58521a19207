/*
 * Imports PCD, Gerber, drill, bitmap, pick-and-place CSV and STEP files as action objects and
 * routes each object's callbacks back to this control. Most importers come in three layers. The
 * parameterless method shows a file dialog that starts in the last folder used for that type. The
 * string overload registers the file with RegMemory, copies the current GUI settings into a new
 * object and passes it on. The node overload wires the object, loads it, adds a tree node and
 * makes it WORKINGACTIONOBJECT while UpdatingActionObjectFlag is raised. The rest handles tree
 * selection, drag scrolling, numeric context-menu commands, recipe lookup and timer-driven
 * auto-loading.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Utils;
using OpenTK.Graphics.OpenGL;
using Repetrel.GcodeClasses;
using OpenTK;
using PelvaVo;

namespace Repetrel
{
    public partial class ProjectComposer : System.Windows.Forms.UserControl
    {
        public delegate string GetStringDelegate();
        public delegate bool? BooleanDelegate();
        public delegate void stringDelegate(string error);

        /// <summary>
        /// Single-file PCD import. Cancelling the dialog changes nothing. The remembered folder is
        /// used only if it still exists.
        /// </summary>
        public void openPCDandAdd2Treeview()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string default_directory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.PCD);
            if (System.IO.Directory.Exists(default_directory))
                openFileDialog1.InitialDirectory = default_directory;
            openFileDialog1.Filter = "PCD Files (.pcd)|*.pcd";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            openPCDandAdd2Treeview(openFileDialog1.FileName);
        }

        /// <summary>
        /// Action objects hold delegates to this wrapper rather than to RequestHeadStatus itself,
        /// so the target is read at each call and a later reassignment of RequestHeadStatus reaches
        /// objects that were already wired.
        /// </summary>
        public int GetHeadStatus(int value)
        {
            return RequestHeadStatus(value);
        }

        public HeadType GetHeadInforForSimulation(int index)
        {
            return RequestHeadInfoForSimulation(index);
        }

        public void UpdateHeadPanel(int index)
        {
            RequestUpdateHeadPanel(index);
        }

        /// <summary>
        /// Progress values of 100 or more wrap to 0, so a finished step empties the bar: 57 stays
        /// 57, 100 becomes 0. It always returns 0, which fits the int-returning delegate type it is
        /// wired to.
        /// </summary>
        public int RequestUpdateProgress(int value)
        {
            if (value >= 100) value = 0;
            progressBarOpen.Value = value;
            return 0;
        }

        /// <summary>
        /// Returns an empty string when no M-code settings provider is attached.
        /// </summary>
        public string GetPreMcodeString()
        {
            if (RequestMcodeSettingsForVALBEZA != null)
                return RequestMcodeSettingsForVALBEZA();
            else
                return "";
        }

        /// <summary>
        /// If RequestEnabledCDll is unassigned or returns null, isEnabled has no value and .Value
        /// throws InvalidOperationException. The delegate must be set before any action object
        /// asks.
        /// </summary>
        public bool GetEnabledCDll()
        {
            bool? isEnabled = RequestEnabledCDll?.Invoke();
            return isEnabled.Value;
        }

        /// <summary>
        /// Common wiring for imported objects. It copies the display settings and colour tables,
        /// then assigns the request delegates with "=", replacing any earlier target.
        /// </summary>
        public void SetEventAndControlToActionObject(ActionObject actionObject)
        {
            actionObject.displayinfo = VisualizationSetting;
            actionObject.HeadFilamentColors = this.HeadFilamentColors;
            actionObject.FeatureColors = this.FeatureColors;
            actionObject.RequestRedraw3D = new ActionObject.simpleDelegate(RequestReDraw3D);
            actionObject.RequestHeadStatus = new ActionObject.simpleIntDelegate(GetHeadStatus);
            actionObject.RequestHeadInfoForSimulation = new ActionObject.simpleHeadTypeDelegate(GetHeadInforForSimulation);
            actionObject.RequestUpdateHeadPanel = new ActionObject.UpdateHeadPanel(UpdateHeadPanel);
            actionObject.RequestUpdateProgress = new ActionObject.simpleIntDelegate(RequestUpdateProgress);
            actionObject.RequestGetPreMcodeString = new ActionObject.GetStringDelegate(GetPreMcodeString);
            actionObject.RequestEnabledVALBEZA = new ActionObject.boolDelegate(GetEnabledCDll);

            // These events use "+=", so wiring the same object twice subscribes each handler twice
            // and runs it twice per event.
            actionObject.RequireUpdateProperties += new ActionObject.simpleDelegate(RequireUpdateProperties);
            actionObject.RequireUpdateErrorMessages += new ActionObject.simpleStringDelegate(UpdateErrorMessages);
            actionObject.GcodeEditor.RequestSaveAs = new GcodeEditor.simpleDelegate(RequestSaveAsGcodeEditor);
            actionObject.GcodeEditor.RequestOpenFiles = new GcodeEditor.listParamDelegate(RequestOpenFilsFromGcodeEditor);
            actionObject.GcodeEditor.RequestUpdateVisualInformation = new GcodeEditor.simpleDelegate(RequestChangedGcodeEditor);
            actionObject.GcodeEditor.RequestRedraw3D = new GcodeEditor.simpleDelegate(RequestReDraw3D);
            actionObject.GcodeEditor.RequestFindReplace = new GcodeEditor.SimpleIntelegate(FindRelpaceStringInGcodeEditor);
            actionObject.GcodeEditor.SendTextToPrint += new SendSelectedTextToPrint(GcodeEditor_SendTextToPrint);
            actionObject.GcodeEditor.SendTextToPrintWithoutStartingJob += new SendSelectedTextToPrintWithoutStartingJob(GcodeEditor_SendTextToPrintWithoutStartingJob);
            actionObject.GcodeEditor.requestResetEvent += new RequestResetOffsetEvent(GcodeEditor_requestResetEvent);
            actionObject.GcodeLogBox = this.GcodeLogBox;
            actionObject.GcodeStatus = LabelGcodeErrorStatus;
            actionObject.selectedActionObjectPickEvent += new ActionObject.SelectedActionObjectFromPickEvent(callbackSelectedActionObjectFromPick);
            actionObject.selectedActionObjectSelectionEvent += new ActionObject.SelectedActionObjectFromSelectionEvent(callbackSelectedActionObjectFromSelection);

            // Runs last, after every delegate and display reference above is in place.
            InitActionObjectProperties(actionObject);
        }

        /// <summary>
        /// Wiring comes before LoadFile, so the object already has its display settings and
        /// callbacks while it loads. The point cloud is then rebuilt from the editor text that
        /// LoadFile produced.
        /// </summary>
        public ActionObjectTreeNode openPCDandAdd2Treeview(PointCloudActionObject actionObject, TreeNodeCollection Nodes)
        {
            SetEventAndControlToActionObject(actionObject);

            actionObject.LoadFile(actionObject.FULLFILENAME, false);
            actionObject.RebuildPointCloudFromEditorText();
            ActionObjectTreeNode n = addNode(TreeNodeType.PointCloud, actionObject, Path.GetFileName(actionObject.FULLFILENAME), Nodes, actionObject.FULLFILENAME);
            actionObject.treeNode = n;
            // The flag brackets only LoadGUIFromActionObjectProperties, so it is true exactly
            // while the GUI is being filled from this object.
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = (PointCloudActionObject)actionObject;
            WORKINGACTIONOBJECT.ISSELECTED = true;
            CurrentActionObject = actionObject;
            LoadGUIFromActionObjectProperties(WORKINGACTIONOBJECT);
            UpdatingActionObjectFlag = false;
            // Layer limits, recipe defaults, redraw and the layer range bar are refreshed only
            // after the new object is the working one.
            updateMaxNumberOfLayerToPrint();
            LoadDefaultSTLRecipeSettings(actionObject);
            RequestRedraw3D?.Invoke();
            updateGcodeLayerRangeBar(actionObject, true);
            return n;
        }

        /// <summary>
        /// A false result from RegisterFileToOpen stops the import before any object is built. The
        /// node goes under the first root node, so the tree must already have one.
        /// </summary>
        public void openPCDandAdd2Treeview(string fileName)
        {
            if (!RegMemory.RegisterFileToOpen(fileName, ActionFileTypes.PCD)) return;
            PointCloudActionObject actionObject = new PointCloudActionObject();
            actionObject.FULLFILENAME = fileName;
            writeGUIToActionObject(actionObject);

            openPCDandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);
        }

        public void callbackSelectedActionObjectFromPick(TreeNode node)
        {
            this.treeViewActionObjects.SetSelectNode(node);
        }

        /// <summary>
        /// Rebuilds the multi-selection from each object's ISSELECTED flag. The first selected node
        /// found becomes SelectedNode. SelectedNodes is only added to here, never cleared. Every
        /// node must be an ActionObjectTreeNode or the foreach cast throws.
        /// </summary>
        public void selectMulitTreeNode()
        {
            treeViewActionObjects.SelectedNode = null;
            foreach (ActionObjectTreeNode node in treeViewActionObjects.Nodes)
            {
                ActionObject actionObject = node.ACTIONOBJECT;
                if (actionObject != null && actionObject.ISSELECTED)
                {
                    if (treeViewActionObjects.SelectedNode == null)
                        treeViewActionObjects.SelectedNode = node;
                    if (!treeViewActionObjects.SelectedNodes.Contains(node))
                        treeViewActionObjects.SelectedNodes.Add(node);
                }
                selectMulitTreeNode(node, actionObject != null && actionObject.ISSELECTED);
            }
            // When nothing in the tree is selected, the editor view is reset with null.
            if (treeViewActionObjects.SelectedNode == null)
            {
                setVisibleFCTB(null);
            }
            treeViewActionObjects.ExpandAll();
            treeViewActionObjects.Refresh();
        }
        /// <summary>
        /// Selection is inherited downward: a child of a selected node gets ISSELECTED set to true.
        /// For example, if A is selected and its child B is not, B becomes selected and is added to
        /// SelectedNodes.
        /// </summary>
        public void selectMulitTreeNode(ActionObjectTreeNode parent, bool bSelected)
        {
            foreach (ActionObjectTreeNode node in parent.Nodes)
            {
                ActionObject actionObject = node.ACTIONOBJECT;
                // "|" binds tighter than "&&", so this reads actionObject != null && (ISSELECTED |
                // bSelected). Nodes without an object are never selected.
                if (actionObject != null && actionObject.ISSELECTED | bSelected)
                {
                    actionObject.ISSELECTED = true;
                    if (treeViewActionObjects.SelectedNode == null)
                        treeViewActionObjects.SelectedNode = node;
                    if (!treeViewActionObjects.SelectedNodes.Contains(node))
                        treeViewActionObjects.SelectedNodes.Add(node);
                }
                // A node without an object passes its parent's state straight through, so
                // inheritance skips over it to its children.
                selectMulitTreeNode(node, actionObject == null ? bSelected : actionObject.ISSELECTED);
            }
        }

        public void callbackSelectedActionObjectFromSelection(TreeNode node, bool IsSelected)
        {
        }

        public void RequireUpdateProperties()
        {
            UpdatePropertyGrid(ObjectProperty, null);
            UpdateUsedHeadStatus();
        }

        /// <summary>
        /// Errors go to the console and are then forwarded to this control's own subscribers, if
        /// any.
        /// </summary>
        public void UpdateErrorMessages(string error)
        {
            Console.WriteLine(error);
            if (RequireUpdateErrorMessages != null) RequireUpdateErrorMessages(error);
        }

        /// <summary>
        /// Builds a bare ActionObject that holds only the DXF element's shape data. No wiring,
        /// loading or tree node is done here.
        /// </summary>
        public ActionObject CreateDxfActionObject(HyrelElement ParentElement)
        {
            ActionObject actionObject = new ActionObject();
            actionObject.Dxfobj.HyrelShapeType = ParentElement.HyrelShapeType;
            actionObject.Dxfobj.StartPoint = ParentElement.StartPoint;
            actionObject.Dxfobj.EndPoint = ParentElement.EndPoint;
            actionObject.Dxfobj.Length = ParentElement.Length;
            actionObject.Dxfobj.Selected = ParentElement.Selected;
            actionObject.Dxfobj.GcodeString = ParentElement.GcodeString;
            actionObject.Dxfobj.Valid = ParentElement.Valid;
            return actionObject;
        }

        /// <summary>
        /// The drop-down is closed before the modal dialog opens.
        /// </summary>
        private void addGerberFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TSBFileOperations.HideDropDown();
            openGBRandAdd2Treeview();
        }

        /// <summary>
        /// Refills the submenu with recent Gerber files each time the pointer enters the item.
        /// </summary>
        private void addGerberFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = ((ToolStripMenuItem)sender);
            RegMemory.PopulateTSMIWithRecentFiles(tsmi, RegMemory.GerberFileHistory, ActionFileTypes.GBR);
        }

        /// <summary>
        /// Multi-select Gerber import. Each chosen file goes through the string overload one after
        /// another.
        /// </summary>
        public void openGBRandAdd2Treeview()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string default_directory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.GBR);
            if (System.IO.Directory.Exists(default_directory))
                openFileDialog1.InitialDirectory = default_directory;
            openFileDialog1.Filter = "Gerber Files (.gbr)|*.GBR";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            foreach (string fullFileName in openFileDialog1.FileNames)
            {
                openGBRandAdd2Treeview(fullFileName);
            }
            openFileDialog1.Dispose();
        }
        /// <summary>
        /// TEXT is the drive letter, ":\...\", the file name and a newline. For example,
        /// "D:\boards\top.gbr" becomes "D:\...\top.gbr\n".
        /// </summary>
        public ActionObjectTreeNode openGBRandAdd2Treeview(GerberActionObject actionObject, TreeNodeCollection Nodes)
        {
            string fullFileName = actionObject.FULLFILENAME;
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fullFileName);
            actionObject.TEXT = fullFileName[0] + ":\\...\\" + fileInfo.Name + "\n";

            SetEventAndControlToActionObject(actionObject);
            // The raw-text box is attached after the common wiring, then filled with the whole
            // file read again as plain text after LoadFile.
            actionObject.RTBRawTextDisplay = this.RTBRawText;

            actionObject.LoadFile(fileInfo.FullName, false);
            StreamReader sr = new StreamReader(fileInfo.FullName);
            actionObject.RTBRawTextDisplay.Text = sr.ReadToEnd();
            sr.Close();

            ActionObjectTreeNode n = addNode(TreeNodeType.Gerber, actionObject, fileInfo.Name, Nodes, fullFileName);
            actionObject.treeNode = n;
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = actionObject;
            actionObject.ISSELECTED = true;
            LoadGUIFromActionObjectProperties(actionObject);
            UpdatingActionObjectFlag = false;
            // The shared G-code editor is cleared so it keeps nothing from the previously selected
            // object.
            FCTBGCODEEditor.Clear();
            RequestRedraw3D?.Invoke();
            return n;
        }

        /// <summary>
        /// After the import, the first root node is expanded so the new Gerber node is visible.
        /// </summary>
        public void openGBRandAdd2Treeview(string fullFileName)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.GBR)) return;
            GerberActionObject actionObject = new GerberActionObject();
            actionObject.FULLFILENAME = fullFileName;
            writeGUIToActionObject(actionObject);
            openGBRandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);
            if (!treeViewActionObjects.Nodes[0].IsExpanded)
                treeViewActionObjects.Nodes[0].ExpandAll();
        }

        private void addDrillFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TSBFileOperations.HideDropDown();
            openDRLandAdd2Treeview();
        }

        private void addDrillFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = ((ToolStripMenuItem)sender);
            RegMemory.PopulateTSMIWithRecentFiles(tsmi, RegMemory.DRLFileHistory, ActionFileTypes.DRL);
        }

        public void openDRLandAdd2Treeview()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string default_directory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.DRL);
            if (System.IO.Directory.Exists(default_directory))
                openFileDialog1.InitialDirectory = default_directory;
            openFileDialog1.Filter = "Drill Files (.drl)|*.drl";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            foreach (string fullFileName in openFileDialog1.FileNames)
            {
                openDRLandAdd2Treeview(fullFileName);
            }
            openFileDialog1.Dispose();
        }
        /// <summary>
        /// ExcellonScale is taken from NudZQStep after writeGUIToActionObject, so this value wins
        /// if that call also sets the scale. The decimal is narrowed to float.
        /// </summary>
        public void openDRLandAdd2Treeview(string fullFileName)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.DRL)) return;
            DrillActionObject actionObject = new DrillActionObject();
            actionObject.FULLFILENAME = fullFileName;
            writeGUIToActionObject(actionObject);
            actionObject.ExcellonScale = (float)NudZQStep.Value;
            openDRLandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);
            if (!treeViewActionObjects.Nodes[0].IsExpanded)
                treeViewActionObjects.Nodes[0].ExpandAll();
        }

        /// <summary>
        /// The parse mode is set before LoadFile, and the drill path is sorted before the path
        /// points are built. The node is selected by type and file name through selectNode.
        /// </summary>
        public ActionObjectTreeNode openDRLandAdd2Treeview(DrillActionObject actionObject, TreeNodeCollection Nodes)
        {
            string fullFileName = actionObject.FULLFILENAME;
            FileInfo fi = new System.IO.FileInfo(fullFileName);
            actionObject.TEXT = fullFileName[0] + ":\\...\\" + fi.Name + "\n";
            SetEventAndControlToActionObject(actionObject);
            actionObject.GcodeEditor.ParseMode = PARSE_MODE.OTHER;
            actionObject.LoadFile(fi.FullName);
            actionObject.sortDrillPath();
            actionObject.CreatePathPoints(); //creates the path lines to be drawn using path points.
            ActionObjectTreeNode n = addNode(TreeNodeType.Drl, actionObject, fi.Name, Nodes, fullFileName);
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = actionObject;
            LoadGUIFromActionObjectProperties(actionObject);
            UpdatingActionObjectFlag = false;
            selectNode(treeViewActionObjects.Nodes, TreeNodeType.Drl, fi.Name);
            FCTBGCODEEditor.Clear();
            RequestRedraw3D?.Invoke();
            return n;
        }

        /// <summary>
        /// Multi-select image import. Each file is handled by the string overload.
        /// </summary>
        public void openBitMapandAdd2Treeview()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string default_directory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.BMP);

            if (System.IO.Directory.Exists(default_directory))
                openFileDialog1.InitialDirectory = default_directory;
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Image files (*.bmp, *.jpg, *.jpeg, *.png) | *.bmp; *.jpg; *.png";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            foreach (string fileName in openFileDialog1.FileNames)
            {
                openBitMapandAdd2Treeview(fileName);
            }
        }
        /// <summary>
        /// Bitmaps skip SetEventAndControlToActionObject and the node overload: the object is set
        /// up here and added with the addNode overload that takes no collection.
        /// </summary>
        public void openBitMapandAdd2Treeview(string fileName)
        {
            if (!RegMemory.RegisterFileToOpen(fileName, ActionFileTypes.BMP)) return;
            BitmapActionObject actionObject = new BitmapActionObject();
            actionObject.RTBRawTextDisplay = RTBRawText;
            actionObject.FULLFILENAME = fileName;
            FileInfo fileInfo = new System.IO.FileInfo(fileName);
            actionObject.TEXT = fileInfo.Name + "\n";
            actionObject.loadFile(fileInfo.FullName);
            int numX = 128, numY = 128;
            // When the image loaded, the target pixel-size controls take its width and height.
            // Otherwise they keep their current values.
            if (actionObject.workingBitMap != null)
            {
                numX = actionObject.workingBitMap.Width;
                numY = actionObject.workingBitMap.Height;
                NUDTargetWidthInPixels.Value = numX;
                NUDTargetHeightInPixels.Value = numY;
            }
            // CurrentActionObject is set before takepictureROI renders into BitMapRenderBox.
            CurrentActionObject = actionObject;
            takepictureROI(BitMapRenderBox);
            // The current recipe name is set before the recipe defaults are applied to the object.
            actionObject.RecipeFIleName = Repetrel.Properties.Settings.Default.CurrentRecipeName;
            LoadDefaultSTLRecipeSettings(actionObject);
            ActionObjectTreeNode n = addNode(TreeNodeType.Gerber, actionObject, fileInfo.Name, fileName);
            WORKINGACTIONOBJECT = actionObject;
            // Fixed offsets are set before LoadGUIFromActionObjectProperties, so the GUI shows
            // them.
            WORKINGACTIONOBJECT.xOffset = 100.0f;
            WORKINGACTIONOBJECT.yOffset = 100.0f;
            LoadGUIFromActionObjectProperties();
            RequestSwitchView2D3D?.Invoke(true);
            RequestRedraw3D?.Invoke();
        }

        public void requestShowSLAFixture(bool b)
        {
            RequestShowSLAFixture?.Invoke(b);
        }

        /// <summary>
        /// Files are routed by extension, ignoring case: .DRL goes to the drill importer and .CSV
        /// to the pick-and-place importer. Any other file picked under "All Files" is ignored.
        /// </summary>
        public void openPickPlaceandAdd2Treeview()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string default_directory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.CSV);

            if (System.IO.Directory.Exists(default_directory))
                openFileDialog1.InitialDirectory = default_directory;
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "CSV Files (.CSV)|*.csv|Drill Files (.DRL)|*.drl|All Files(*.*)|*.*";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            foreach (string fileName in openFileDialog1.FileNames)
            {
                if (fileName.ToUpper().EndsWith(".DRL"))
                {
                    openDRLandAdd2Treeview(fileName);
                }
                else if (fileName.ToUpper().EndsWith(".CSV"))
                {
                    openPickPlaceandAdd2Treeview(fileName);
                }
            }
            openFileDialog1.Dispose();
        }
        /// <summary>
        /// Unlike the other string overloads, this one does not call writeGUIToActionObject.
        /// LastCSVFileLoaded is set before the load runs.
        /// </summary>
        public void openPickPlaceandAdd2Treeview(string fullFileName)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.CSV)) return;
            PickPlaceActionObject actionObject = new PickPlaceActionObject();
            actionObject.FULLFILENAME = fullFileName;
            FileInfo fi = new System.IO.FileInfo(fullFileName);

            LastCSVFileLoaded = fullFileName;

            openPickPlaceandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);
            treeViewActionObjects.ExpandAll();
        }

        /// <summary>
        /// The file name suffix picks the handling, and the order of tests matters.
        /// "&amp;_RAW_EASYEDA.CSV" is checked first, then "SOURCE.CSV", and anything else is
        /// treated as PCB centres.
        /// </summary>
        public ActionObjectTreeNode openPickPlaceandAdd2Treeview(PickPlaceActionObject actionObject, TreeNodeCollection Nodes)
        {
            SetEventAndControlToActionObject(actionObject);
            ActionObjectTreeNode n;
            if (actionObject.fullFileName.ToUpper().EndsWith("&_RAW_EASYEDA.CSV"))
            {
                //Post process raw data from easyeda due to inconsistencies with file format
                ImportEasyEdaPnPDataToActionObject(actionObject.fullFileName);
                // The output name is the path up to the first '&' plus ".pcb_centers.csv".
                // "C:\pcb\board&_raw_easyeda.csv" gives "C:\pcb\board.pcb_centers.csv". A '&' in a
                // folder name would cut the path there instead.
                string fullFileName = actionObject.fullFileName;
                int index = fullFileName.IndexOf('&');
                fullFileName = fullFileName.Substring(0, index);
                fullFileName += ".pcb_centers.csv";
                // Close releases the handle File.Create opens, so writeDataTablepcbcentersToFile
                // can open the file. In this branch LoadFile is not called, and PartDatatable is
                // taken as the import left it.
                if (!File.Exists(fullFileName))
                    File.Create(fullFileName).Close();
                actionObject.fullFileName = fullFileName;
                writeDataTablepcbcentersToFile(fullFileName);
                actionObject.WorkingPickPlaceDGV = DGVPickPlacePCBData;
                actionObject.PickPlaceType = PICKPLACETYPE.PCB_CENTERS;
                DT_PickandPlacePCBData = actionObject.PartDatatable;
                pcbCentersCSVFileName = actionObject.fullFileName;
                setPnpPcbCenterFileName(actionObject.fullFileName);
            }
            else if (actionObject.fullFileName.ToUpper().EndsWith("SOURCE.CSV"))
            {
                // Any name ending in SOURCE.CSV, such as "feeder_source.csv", loads into the
                // feeder grid and becomes the parts-source file.
                actionObject.WorkingPickPlaceDGV = DGVPickPlaceFeederData;
                actionObject.PickPlaceType = PICKPLACETYPE.PCB_SOURCES;
                actionObject.LoadFile(actionObject.fullFileName);
                DT_PickandPlaceFeederData = actionObject.PartDatatable;
                PartsSourceCSVFileName = actionObject.fullFileName;
                SetPnpSourceFileName(actionObject.fullFileName);
            }
            else
            {
                actionObject.WorkingPickPlaceDGV = DGVPickPlacePCBData;
                actionObject.PickPlaceType = PICKPLACETYPE.PCB_CENTERS;
                actionObject.LoadFile(actionObject.fullFileName);
                DT_PickandPlacePCBData = actionObject.PartDatatable;
                pcbCentersCSVFileName = actionObject.fullFileName;
                setPnpPcbCenterFileName(actionObject.fullFileName);
            }
            // The node text is just the file name, without the drive-and-dots form the Gerber and
            // drill imports use.
            actionObject.TEXT = Path.GetFileName(actionObject.FULLFILENAME);
            n = addNode(TreeNodeType.PickPlace, actionObject, actionObject.TEXT, Nodes, actionObject.fullFileName);

            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = actionObject;
            WORKINGACTIONOBJECT.ISSELECTED = true;
            LoadGUIFromActionObjectProperties(actionObject);
            UpdatingActionObjectFlag = false;
            LoadDefaultSTLRecipeSettings(WORKINGACTIONOBJECT);
            RequestRedraw3D?.Invoke();
            return n;
        }
        /// <summary>
        /// Starts a copy drag in FileDrop format carrying the node's full path, or an empty string
        /// for a node without an object. DoDragDrop does not return until the drag ends.
        /// </summary>
        private void treeViewActionObjects_ItemDrag(object sender, ItemDragEventArgs e)
        {
            dragNode = (ActionObjectTreeNode)e.Item;
            treeViewActionObjects.SelectedNode = dragNode;
            string[] data = new string[1] { (dragNode.ACTIONOBJECT == null) ? "" : (dragNode.ACTIONOBJECT.FULLFILENAME) };
            treeViewActionObjects.DoDragDrop(new DataObject(DataFormats.FileDrop, data), DragDropEffects.Copy);
        }

        /// <summary>
        /// Auto-scrolls the tree while dragging. Within 30 px of the top it reveals the previous
        /// visible node, and within 30 px of the bottom the next one. With a 400 px tree, Y=10
        /// scrolls up, Y=385 scrolls down and Y=200 does nothing.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            System.Drawing.Point formP = this.PointToClient(Control.MousePosition);
            TreeNode node = treeViewActionObjects.GetNodeAt(formP);
            if (null == node)
                return;
            if (formP.Y < 30)
            {
                if (node.PrevVisibleNode != null)
                {
                    node = node.PrevVisibleNode;
                    // The Win32 drag image is hidden during EnsureVisible and Refresh and shown
                    // again afterwards, so the repaint does not leave trails of it.
                    DragHelper.ImageList_DragShowNolock(false);
                    node.EnsureVisible();
                    treeViewActionObjects.Refresh();
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
            else if (formP.Y > treeViewActionObjects.Size.Height - 30)
            {
                if (node.NextVisibleNode != null)
                {
                    node = node.NextVisibleNode;
                    DragHelper.ImageList_DragShowNolock(false);
                    node.EnsureVisible();
                    treeViewActionObjects.Refresh();
                    DragHelper.ImageList_DragShowNolock(true);
                }
            }
        }

        /// <summary>
        /// Converts a STEP, IGES or Inventor file to STL by running FreeCAD on a generated Python
        /// script. The STL is then opened when the process exits.
        /// </summary>
        private void iMPORTSTEPFILEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            string default_directory = RegMemory.GetLastdirectoryUsed(ActionFileTypes.STEP);
            if (System.IO.Directory.Exists(default_directory))
                openFileDialog1.InitialDirectory = default_directory;
            openFileDialog1.Filter = "STEP Files (.stp)|*.STP| IGES Files (.igs)|*.IGS|inventor Files (.iv)|*.IV|All Files(*.*)|*.*";

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string inputfileName;
                inputfileName = openFileDialog1.FileName;
                // The output keeps the input path and swaps the extension: "C:\parts\bracket.stp"
                // becomes "C:\parts\bracket.STL". A name with no dot aborts before anything
                // starts.
                int index = inputfileName.LastIndexOf(".");
                if (index < 0)
                {
                    return;
                }
                string OutputfileName = inputfileName.Substring(0, index);
                OutputfileName += ".STL";
                LastFileConvertedOutputName = OutputfileName;
                string freeCadPath = getFreeCADLocation();
                // SynchronizingObject set to this control makes Exited run on the UI thread.
                // UseShellExecute must be false for standard output to be redirected.
                proccessFreeCadConverter = new Process();
                proccessFreeCadConverter.EnableRaisingEvents = true;
                proccessFreeCadConverter.SynchronizingObject = this;
                proccessFreeCadConverter.StartInfo.UseShellExecute = false;
                proccessFreeCadConverter.StartInfo.RedirectStandardOutput = true;
                proccessFreeCadConverter.StartInfo.FileName = freeCadPath;
                proccessFreeCadConverter.StartInfo.Arguments = FreeCadScriptFileNameforConvertingStepFiles;
                proccessFreeCadConverter.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                proccessFreeCadConverter.StartInfo.CreateNoWindow = true;
                // Backslashes and single quotes are escaped so the paths are valid inside Python
                // single-quoted literals. For example, C:\a\o'b.stp becomes 'C:\\a\\o\'b.stp'.
                string inputLiteral = inputfileName.Replace("\\", "\\\\").Replace("'", "\\'");
                string outputLiteral = OutputfileName.Replace("\\", "\\\\").Replace("'", "\\'");
                StreamWriter sw = new StreamWriter(FreeCadScriptFileNameforConvertingStepFiles);
                sw.Write("import FreeCAD\n");
                sw.Write("import sys\n");
                sw.Write("import Part\n");
                sw.Write("import Mesh\n\n");
                sw.Write("inFile, outFile = '" + inputLiteral + "','" + outputLiteral + "'\n\n");
                sw.Write("Part.open(inFile)\n");
                // The script exports the first object found in the document FreeCAD names
                // 'Unnamed' after Part.open.
                sw.Write("obj = [ FreeCAD.getDocument('Unnamed').findObjects()[0] ]\n");
                sw.Write("Mesh.export(obj, outFile)\n");
                sw.Close();
                // The handler is attached before Start, so a fast exit cannot be missed.
                proccessFreeCadConverter.Exited += new EventHandler(FileConversionExited);
                proccessFreeCadConverter.Start();
                // ReadToEnd blocks the UI thread until FreeCAD closes its output, then shows that
                // output in the raw-text box.
                RTBRawText.Text = proccessFreeCadConverter.StandardOutput.ReadToEnd();
            }
        }

        public string getFreeCADLocation()
        {
            return EcosystemConfiguration.ecosystemConf.GetFreeCADPath();
        }

        /// <summary>
        /// Runs on the UI thread through SynchronizingObject when the converter exits, after the
        /// output has been read.
        /// </summary>
        public void FileConversionExited(object sender, System.EventArgs e)
        {
            // Close frees the process resources, and the field is cleared so a later conversion
            // starts fresh.
            if (proccessFreeCadConverter != null)
            {
                proccessFreeCadConverter.Close();
            }
            proccessFreeCadConverter = null;
            // Only the expected STL file's existence decides success. The process exit code is not
            // checked.
            if (!File.Exists(LastFileConvertedOutputName))
            {
                MessageBox.Show("last conversion Failed " + LastFileConvertedOutputName + "Not Found");
            }
            else
                this.Invoke(new MethodInvoker(() => openSTLandAdd2Treeview(LastFileConvertedOutputName, 255)));
        }
        private void textBoxRecipeName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
        }

        private void textBoxTailerRecipeName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
        }

        /// <summary>
        /// Returns the chosen .rcp path, or "" if cancelled. It starts in the registry's
        /// LastRecipePath, falls back to InstallationPath\Recipes when the key or value is missing,
        /// and uses C:\ if that folder does not exist. On success, the chosen folder is saved back
        /// when the hydra key opened.
        /// </summary>
        public string GetRecipe()
        {
            string recipeName = "";
            Microsoft.Win32.RegistryKey regkeyHydra = printerKey.OpenSubKey("hydra", true);
            object s = regkeyHydra?.GetValue("LastRecipePath", InstallationPath + @"\Recipes") ?? InstallationPath + @"\Recipes";
            if (!Directory.Exists(s.ToString()))
            {
                s = @"C:\";
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = s.ToString();
            ofd.Filter = "Recipe Files (.rcp)|*.rcp";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                regkeyHydra?.SetValue("LastRecipePath", Path.GetDirectoryName(ofd.FileName));
                return ofd.FileName;
            }
            return recipeName;
        }

        /// <summary>
        /// Finds the NumericUpDown that opened the context menu through Owner.SourceControl. It
        /// copies the value as text, then zeroes it.
        /// </summary>
        private void Cut_Click(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)((ContextMenuStrip)((ToolStripItem)sender).Owner).SourceControl;
            // The value is written using the current culture, the same culture Paste_Click parses
            // with, so cut and paste round-trip.
            System.Windows.Forms.Clipboard.SetText(num.Value.ToString());
            num.Value = 0;
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)((ContextMenuStrip)((ToolStripItem)sender).Owner).SourceControl;
            System.Windows.Forms.Clipboard.SetText(num.Value.ToString());
        }

        private void Paste_Click(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)((ContextMenuStrip)((ToolStripItem)sender).Owner).SourceControl;
            // Clipboard text that is not a number, or a value outside the control's range, is
            // ignored.
            decimal value;
            if (decimal.TryParse(System.Windows.Forms.Clipboard.GetText(), out value) && value >= num.Minimum && value <= num.Maximum)
                num.Value = value;
        }

        private void Delete_Click(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)((ContextMenuStrip)((ToolStripItem)sender).Owner).SourceControl;
            num.Value = 0;
        }

        /// <summary>
        /// Controls whose Name contains "Scale" (case-sensitive) reset to 1. For example,
        /// "NudXScale" becomes 1.0 and "NudXOffset" becomes 0.
        /// </summary>
        private void SetToDefault_Click(object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)((ContextMenuStrip)((ToolStripItem)sender).Owner).SourceControl;
            string name = num.Name;
            if (name.Contains("Scale"))
            {
                num.Value = 1.0M;
            }
            else
                num.Value = 0.0M;
        }

        /// <summary>
        /// The top handle sets the first layer shown and the bottom handle the last. Listeners are
        /// told of the status change before the view is redrawn.
        /// </summary>
        public void updateRangeBarValue(int min, int max, int top, int bottom)
        {
            VisualizationSetting.FirstLayerNumber = top;
            VisualizationSetting.LastLayerNumber = bottom;
            RequestControlStatusChange?.Invoke();
            RequestRedraw3D?.Invoke();
        }

        /// <summary>
        /// Polls for an auto-load file. Nothing happens while the conversion save dialog is open.
        /// The name is uppercased before import, which Windows paths tolerate.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Stl2GcodeconversionSaveFileDialogIsOpen) return;
            if (GcodeAutoLoadFileName != "")
            {
                if (GcodeAutoLoadFileName.ToUpper().EndsWith(".GCODE"))
                {
                    ImportStl2GcodeConversionGcodeFile(GcodeAutoLoadFileName.ToUpper());
                    // PrintAfterSlice is cleared before StartPrintJob, so one slice starts at most
                    // one print.
                    if (PrintAfterSlice > 0)
                    {
                        PrintAfterSlice = 0;
                        StartPrintJob();
                        return;
                    }
                }
                // The STL check is a separate test, not an else. A name can only match one suffix,
                // so at most one import runs per tick.
                if (GcodeAutoLoadFileName.ToUpper().EndsWith(".STL"))
                {
                    ImportStlOpenScadResultMesh(GcodeAutoLoadFileName.ToUpper());
                }
            }
        }
    }
}
