/*
 * Opens files of several kinds (G-code, P-code, CNC, STL, STEP, plot, SVG, DXF, image folders,
 * HyBMP images and text objects) and adds each one as an action object node in
 * treeViewActionObjects. Most path-based entry points share one pattern: they register the path
 * with RegMemory, build the matching action object, copy GUI values into it with
 * writeGUIToActionObject, and pass it to an object overload. That overload wires events, loads the
 * file, calls addNode, links the node back, and then updates the working object, the GUI, the
 * layer range and the 3D view. State shared across these methods includes WORKINGACTIONOBJECT,
 * CurrentActionObject, UpdatingActionObjectFlag, MaxNumberOfLayersToPrint and the layer fields of
 * VisualizationSetting. The file also relays G-code editor events, turns boolean-result solids
 * into STL triangles and copies tree views.
 */
using Net3dBool;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utils;

namespace Repetrel
{
    public partial class ProjectComposer : UserControl
    {
        #region Variables
        /// <summary>
        /// Signature for callbacks that take a single integer value.
        /// </summary>
        public delegate void intDelegate(int Value);
        #endregion
        #region Openers
        /// <summary>
        /// Adds an already built text object without registering or loading a file. Its colours are
        /// fixed to yellow and fuchsia rather than taken from VisualizationSetting, and the node
        /// label is the object's TEXT rather than a file name.
        /// </summary>
        public ActionObjectTreeNode openHYTEXTandAdd2Treeview(FontActionObject actionObject, TreeNodeCollection Nodes)
        {
            string fileName = actionObject.FULLFILENAME;
            SetEventAndControlToActionObject(actionObject);
            actionObject.COLOR = Color.Yellow;
            actionObject.SelectedColor = Color.Fuchsia;
            ActionObjectTreeNode node = addNode(TreeNodeType.Text, actionObject, actionObject.TEXT, Nodes, fileName);

            // The object is linked to its node before UpdateText runs, and it is also assigned to
            // latestNode.ACTIONOBJECT right after.
            actionObject.treeNode = node;
            actionObject.UpdateText();
            latestNode.ACTIONOBJECT = actionObject;

            // Both the current and the working object are set before the parameterless
            // LoadGUIFromActionObjectProperties call below.
            CurrentActionObject = WORKINGACTIONOBJECT = actionObject;
            LoadGUIFromActionObjectProperties();

            RequestRedraw3D?.Invoke();
            return node;
        }
        /// <summary>
        /// Path entry point for G-code. A false result from RegMemory.RegisterFileToOpen stops the
        /// open before any object is built. The offsets are assigned only after the object overload
        /// has loaded the file and requested a redraw.
        /// </summary>
        public void openGCodeandAdd2Treeview(string fullFileName, float xOffset = 0, float yOffset = 0, float zOffset = 0)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.GCODE))
                return;


            // Starts as the NC file type; updateGcodeLayerRangeBar switches it to NORMAL once the
            // loaded file yields any layer infos.
            GcodeActionObject actionObject = new GcodeActionObject(GCODEFILETYPE.NC);
            actionObject.FULLFILENAME = fullFileName;
            FileInfo info = new FileInfo(fullFileName);
            // Once loading finishes, the object calls back into OnFinishGcodeFileLoaded, which
            // refreshes the used-head status.
            actionObject.OnFinishLoadFile = this.OnFinishGcodeFileLoaded;
            actionObject.TEXT = info.Name;
            writeGUIToActionObject(actionObject);
            // Passing null makes the overload fall back to the children of the first root node.
            openGCodeandAdd2Treeview(actionObject, null);
            actionObject.xOffset = xOffset;
            actionObject.yOffset = yOffset;
            actionObject.zOffset = zOffset;

            // The first root is expanded only when it is collapsed, so an already expanded tree
            // keeps its state.
            if (!treeViewActionObjects.Nodes[0].IsExpanded)
            {
                treeViewActionObjects.Nodes[0].ExpandAll();
            }


        }
        public ActionObjectTreeNode openGCodeandAdd2Treeview(GcodeActionObject actionObject, System.Windows.Forms.TreeNodeCollection Nodes = null)
        {
            // With no target collection given, the node goes under the first root of the action
            // object tree.
            if (Nodes == null) Nodes = treeViewActionObjects.Nodes[0].Nodes;
            CurrentActionObject = WORKINGACTIONOBJECT = actionObject;

            SetEventAndControlToActionObject(actionObject);
            // The file is loaded before the node is added, so the layer info read below already
            // reflects the file's contents.
            actionObject.LoadFile(actionObject.FULLFILENAME, false);


            ActionObjectTreeNode node = addNode(TreeNodeType.GCode, actionObject, Path.GetFileName(actionObject.FULLFILENAME), Nodes, actionObject.FULLFILENAME);



            // When the file is flagged as too big and is displayed only in part, the layer range
            // bar and the layer maximum are left unchanged.
            if (!actionObject.FileToBigDisplayOnly1E6lines) updateGcodeLayerRangeBar(actionObject, true);

            // Check if file is a simulator file.
            if (actionObject.FULLFILENAME.ToUpper().EndsWith(".NC.GCODE"))
            {
                // The suffix test is case-insensitive through ToUpper, so "part.nc.gcode" matches
                // but "part.gcode" does not. Only matching files receive the three simulator
                // position labels.
                actionObject.XSimulatorPosition = this.labelSimulatorXPosition;
                actionObject.YSimulatorPosition = this.labelSimulatorYPosition;
                actionObject.ZSimulatorPosition = this.labelSimulatorZPosition;
            }


            actionObject.treeNode = node;
            LoadGUIFromActionObjectProperties();
            RequestRedraw3D?.Invoke();
            return node;
        }
        /// <summary>
        /// Callback set as OnFinishLoadFile for G-code objects opened from a path.
        /// </summary>
        public void OnFinishGcodeFileLoaded(ActionObject obj)
        {
            UpdateUsedHeadStatus();
        }
        /// <summary>
        /// Forwards to the two-argument overload with forceSaveAs set to false.
        /// </summary>
        public void openPCodeandAdd2Treeview(string fullFileName)
        {
            openPCodeandAdd2Treeview(fullFileName, false);
        }
        public void openPCodeandAdd2Treeview(string fullFileName, bool forceSaveAs)
        {
            // P-code files are registered under the PCODE type. An open that is not accepted
            // leaves the tree unchanged.
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.PCODE))
                return;

            PcodeActionObject actionObject = new PcodeActionObject();
            actionObject.FULLFILENAME = fullFileName;
            FileInfo info = new FileInfo(fullFileName);
            actionObject.TEXT = info.Name;
            writeGUIToActionObject(actionObject);
            // P-code from a path always goes under the first root's children.
            openPCodeandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);

            if (!treeViewActionObjects.Nodes[0].IsExpanded)
            {
                treeViewActionObjects.Nodes[0].ExpandAll();
            }


        }
        public ActionObjectTreeNode openPCodeandAdd2Treeview(PcodeActionObject actionObject, System.Windows.Forms.TreeNodeCollection Nodes)
        {

            CurrentActionObject = WORKINGACTIONOBJECT = actionObject;
            // Print settings are attached before LoadFile runs, so they are already present while
            // the file is read.
            actionObject.printSettingInfo = this.PrintSettingsInfo;

            SetEventAndControlToActionObject(actionObject);
            actionObject.LoadFile(actionObject.FULLFILENAME, false);

            ActionObjectTreeNode node = addNode(TreeNodeType.PCode, actionObject, Path.GetFileName(actionObject.FULLFILENAME), Nodes, actionObject.FULLFILENAME);



            if (!actionObject.FileToBigDisplayOnly1E6lines) updateGcodeLayerRangeBar(actionObject, true);

            // Check if file is a simulator file.
            if (actionObject.FULLFILENAME.ToUpper().EndsWith(".NC.PCODE"))
            {
                // Same simulator hookup as for G-code, but keyed on the ".NC.PCODE" suffix.
                actionObject.XSimulatorPosition = this.labelSimulatorXPosition;
                actionObject.YSimulatorPosition = this.labelSimulatorYPosition;
                actionObject.ZSimulatorPosition = this.labelSimulatorZPosition;
            }


            actionObject.treeNode = node;
            LoadGUIFromActionObjectProperties();
            RequestRedraw3D?.Invoke();
            return node;

        }
        /// <summary>
        /// Reset handler: it zeroes only the X and Y offsets and leaves Z as it was, then reloads
        /// the GUI. The sender must be an ActionObject, because the cast throws otherwise.
        /// </summary>
        private void GcodeEditor_requestResetEvent(object sender, EventArgs e)
        {
            var ao = (ActionObject)sender;
            ao.xOffset = 0;
            ao.yOffset = 0;
            LoadGUIFromActionObjectProperties();
        }
        /// <summary>
        /// Passes the editor's event arguments on unchanged, with this control as the sender.
        /// Nothing happens if there is no subscriber.
        /// </summary>
        private void GcodeEditor_SendTextToPrintWithoutStartingJob(object sender, Repetrel.GcodeClasses.GcodeEditorEventArgs e)
        {
            //we are going to relay this to the top TabUI_Primary
            if (SendTextToPrintWithoutStartingJob != null)
            {
                SendTextToPrintWithoutStartingJob(this, e);
            }
        }
        private void GcodeEditor_SendTextToPrint(object sender, Repetrel.GcodeClasses.GcodeEditorEventArgs e)
        {
            //we are going to relay this to the top TabUI_Primary
            if (SendTextToPrint != null)
            {
                SendTextToPrint(this, e);
            }
        }
        /// <summary>
        /// Raises requestSplitStlJob with empty arguments when it has a subscriber.
        /// </summary>
        public void ReuestSplitStlJob()
        {
            if (requestSplitStlJob != null)
            {
                requestSplitStlJob(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Recomputes MaxNumberOfLayersToPrint. Outside production mode it takes the project action
        /// object's layer count. In production mode it takes the maximum over all listed action
        /// objects, and an empty list leaves it at 0.
        /// </summary>
        public void updateMaxNumberOfLayerToPrint()
        {
            MaxNumberOfLayersToPrint = 0;
            if (Mode != OperationMode.productionMode)
            {
                var FileToPrintAO = GetProjectActionObject();
                MaxNumberOfLayersToPrint = FileToPrintAO.numberOfLayersTall;
            }
            else
            {
                MaxNumberOfLayersToPrint = 0;
                var list = GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.Listed, false);
                foreach (var item in list)
                {
                    if (item.actionType == ActionType.STLFile || item.actionType == ActionType.STEPFIle)
                    {
                        // STL and STEP objects have no layer count of their own, so one is
                        // estimated from the Z extent at 0.3 per layer. For example, ZMin 0 and
                        // ZMax 10 give 10 / 0.3 ≈ 33.3, which is ceiled to 34. Abs keeps the
                        // result positive even if ZMin exceeds ZMax.
                        MaxNumberOfLayersToPrint = Math.Max(MaxNumberOfLayersToPrint, (int)Math.Ceiling(Math.Abs(item.ZMax - item.ZMin) / 0.3f));
                    }
                    else
                        MaxNumberOfLayersToPrint = Math.Max(MaxNumberOfLayersToPrint, item.numberOfLayersTall);

                }
            }
        }
        /// <summary>
        /// Refreshes the layer slider range. The maximum always follows the recomputed layer count
        /// and the first layer is always reset to 0. The last layer moves to the maximum only when
        /// UpdateRange is true, so a caller passing false keeps the user's current upper bound.
        /// </summary>
        public void updateGcodeLayerRangeBar(ActionObject actionObj, bool UpdateRange = false)
        {
            // Any parsed layer info marks the object as a NORMAL G-code file, overriding a type
            // such as NC that was set at construction.
            if (actionObj.ListLayerInfos.Count > 0)
            {
                actionObj.GcodeFileType = GCODEFILETYPE.NORMAL;
            }

            updateMaxNumberOfLayerToPrint();


            VisualizationSetting.MaxLayerNumber = MaxNumberOfLayersToPrint;
            if (UpdateRange)
                VisualizationSetting.LastLayerNumber = MaxNumberOfLayersToPrint;
            VisualizationSetting.FirstLayerNumber = 0;
            // Listeners are notified only after all three layer values have been written.
            RequestControlStatusChange?.Invoke();
        }

        public void RequestReDraw3D()
        {
            RequestRedraw3D?.Invoke();
        }


        public void RequestChangedGcodeEditor()
        {
            // While IsUpdatingGcodeVisual is set the request is dropped; otherwise
            // IsUpdateGcodeVisual is raised to mark that a visual update is wanted.
            if (IsUpdatingGcodeVisual)
                return;            
            IsUpdateGcodeVisual = true;
        }

        /// <summary>
        /// Acts only when an action object is selected and the control is in production mode. If
        /// the editor's file path exists on disk, the selected node is removed and the file is
        /// reopened through the G-code path entry point, which registers it again under the GCODE
        /// type.
        /// </summary>
        public void RequestSaveAsGcodeEditor()
        {
            var actionObject = GetSelectedActionObject();
            if (actionObject == null)
                return;
            if (Mode != OperationMode.productionMode)
                return;
            // The path comes from the editor, not from the object's FULLFILENAME, so a save under
            // a new name opens that new file.
            string fileName = actionObject.GcodeEditor.FilePath;
            RegMemory.RegisterFileToOpen(fileName, ActionFileTypes.IMG);

            if (File.Exists(fileName))
            {
                deleteNode(treeViewActionObjects.SelectedNode);
                openGCodeandAdd2Treeview(fileName);
            }
        }

        /// <summary>
        /// The selected node is deleted once, and then every given path is opened as G-code. An
        /// empty array therefore removes the node and adds nothing, and with no selection nothing
        /// happens at all.
        /// </summary>
        public void RequestOpenFilsFromGcodeEditor(string[] filepaths)
        {
            if (treeViewActionObjects.SelectedNode == null)
                return;

            deleteNode(treeViewActionObjects.SelectedNode);
            foreach (var filename in filepaths)
            {
                openGCodeandAdd2Treeview(filename);
            }


        }
        #region CNC Functions
        /// <summary>
        /// CNC entry point. Unlike most other openers, GUI values are written before FULLFILENAME
        /// is set.
        /// </summary>
        public void openCNCandAdd2Treeview(string fullFileName)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.CNC))
                return;

            var actionObject = new CNCActionObject();
            writeGUIToActionObject(actionObject);
            actionObject.FULLFILENAME = fullFileName;
            openCNCandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);

        }
        #endregion

        /// <summary>
        /// Adds a CNC object and one child node per tool path. The rich text editor is attached
        /// before LoadFile runs, and the parse mode is switched to G-code only after loading.
        /// </summary>
        public ActionObjectTreeNode openCNCandAdd2Treeview(CNCActionObject actionObject, TreeNodeCollection Nodes)
        {

            string fileName = actionObject.FULLFILENAME;


            FileInfo info = new FileInfo(fileName);
            actionObject.TEXT = info.Name;
            actionObject.RTBGCodeEditor = this.RTBGCodeEditor;
            actionObject.LoadFile(fileName);
            CurrentActionObject = WORKINGACTIONOBJECT = actionObject;
            actionObject.GcodeEditor.ParseMode = Repetrel.GcodeClasses.PARSE_MODE.GCODE;
            SetEventAndControlToActionObject(actionObject);

            var node = addNode(TreeNodeType.CNC, actionObject, info.Name, Nodes, fileName);

            // UpdatingActionObjectFlag is held true only for the duration of the GUI load from the
            // working object.
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT.ISSELECTED = true;
            LoadGUIFromActionObjectProperties(WORKINGACTIONOBJECT);
            UpdatingActionObjectFlag = false;
            // The new node is selected by type and file name after the GUI has been filled.
            selectNode(treeViewActionObjects.Nodes, TreeNodeType.CNC, info.Name);


            // Add ToolPath List To TreeNode
            foreach (MillToolAction item in actionObject.ToolPaths)
            {
                // A missing tool description is replaced by "Unknown" on the tool path itself, not
                // just in the label, before it becomes a child of the CNC node.
                if (item.ToolDescription == null)
                    item.ToolDescription = "Unknown";
                addNode(TreeNodeType.MillToolPath, item, item.ToolDescription, node.Nodes, "");

            }



            // The G-code editor text is cleared after the CNC object has been added.
            this.FCTBGCODEEditor.Clear();

            RequestRedraw3D?.Invoke();
            return node;
        }
        private void addSTLFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dropdown is hidden before the modal file dialog opens.
            TSBFileOperations.HideDropDown();
            openSTLandAdd2Treeview();
        }
        private void addSTLFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
        {
            // The hovered menu item is filled with the recent STL file history.
            var tsmi = (ToolStripMenuItem)sender;

            RegMemory.PopulateTSMIWithRecentFiles(tsmi, RegMemory.STLFileHistory, ActionFileTypes.STL);
        }
        private void addSTEPFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TSBFileOperations.HideDropDown();
            openSTEPandAdd2Treeview();
        }
        private void addSTEPFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
        {
            var tsmi = (ToolStripMenuItem)sender;

            RegMemory.PopulateTSMIWithRecentFiles(tsmi, RegMemory.STEPFileHistory, ActionFileTypes.STEP);
        }
        /// <summary>
        /// Lets the user pick one or more STL files and opens each one at full opacity (255). The
        /// start folder is the last STL folder used, but only if it still exists.
        /// </summary>
        public void openSTLandAdd2Treeview()
        {
            // Create an instance of the open file dialog box.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string lastDirUsed = RegMemory.GetLastdirectoryUsed(ActionFileTypes.STL);
            if (Directory.Exists(lastDirUsed))
                openFileDialog1.InitialDirectory = lastDirUsed;
            openFileDialog1.Multiselect = true;
            // Set filter options and filter index.
            openFileDialog1.Filter = "STL Files (.stl)|*.STL";

            // Call the ShowDialog method to show the dialog box.
            DialogResult result = openFileDialog1.ShowDialog();

            // Process input if the user clicked OK.
            if (result != DialogResult.OK)
            {
                return;
            }


            // Files are opened one after another in the order the dialog returns them; each
            // registers and adds its own node.
            foreach (var fileName in openFileDialog1.FileNames)
            {
                openSTLandAdd2Treeview(fileName, 255);
            }

            // dispose the object.
            openFileDialog1.Dispose();
        }



        /// <summary>
        /// Copies the default colours and edge settings from VisualizationSetting. When that is
        /// null, the object keeps its own values.
        /// </summary>
        public void InitActionObjectProperties(ActionObject actionObject)
        {
            if (this.VisualizationSetting != null)
            {
                actionObject.COLOR = this.VisualizationSetting.DefaultObjectColor;
                actionObject.SelectedColor = this.VisualizationSetting.DefaultSelectedObjectColor;
                actionObject.EdgeColor = this.VisualizationSetting.EdgeColor;
                actionObject.ShowEdges = this.VisualizationSetting.ShowEdges;
            }
        }
        /// <summary>
        /// Adds an already built STL object. Only WORKINGACTIONOBJECT is updated here, not
        /// CurrentActionObject. Nodes is passed to addNode as given, including null.
        /// </summary>
        public ActionObjectTreeNode openSTLandAdd2Treeview(STLActionObject actionObject,
            TreeNodeCollection Nodes = null)
        {
            string fileName = actionObject.FULLFILENAME;
            FileInfo info = new FileInfo(fileName);
            actionObject.TEXT = info.Name;
            // The parse mode is set to OTHER before the file is loaded.
            actionObject.GcodeEditor.ParseMode = Repetrel.GcodeClasses.PARSE_MODE.OTHER;
            SetEventAndControlToActionObject(actionObject);
            actionObject.LoadFile(info.FullName, false);

            WORKINGACTIONOBJECT = actionObject;
            ActionObjectTreeNode node = addNode(TreeNodeType.STL, actionObject, actionObject.TEXT, Nodes, fileName);
            actionObject.treeNode = node;


            latestNode.ACTIONOBJECT = actionObject;
            //INITIAL STL Setting
            LoadDefaultSTLRecipeSettings(actionObject);
            // The recipe defaults are applied before the layer range is refreshed with UpdateRange
            // true, so the slider ends at the new maximum.
            updateGcodeLayerRangeBar(actionObject, true);





            LastSTLActionObjectEdited = actionObject;
            // Auto-centering in simple mode applies only to fully opaque objects (Alpha 255). An
            // object opened with a lower alpha keeps its file position.
            if (SimpleMode && actionObject.Alpha == 255)
            {
                actionObject.Center();
            }

            RequestRedraw3D?.Invoke();
            return node;
        }
        /// <summary>
        /// Path entry point for STL. Alpha defaults to 255 and is set before the object overload,
        /// because that overload reads it for the centering check.
        /// </summary>
        public void openSTLandAdd2Treeview(string fullFileName, int Alpha = 255)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.STL))
                return;

            STLActionObject actionObject = new STLActionObject();
            actionObject.FULLFILENAME = fullFileName;
            writeGUIToActionObject(actionObject);
            actionObject.Alpha = Alpha;
            openSTLandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);


            if (!treeViewActionObjects.Nodes[0].IsExpanded)
            {
                treeViewActionObjects.Nodes[0].ExpandAll();
            }


        }
        /// <summary>
        /// Same multi-select flow as for STL, but for .stp files and without an alpha argument.
        /// </summary>
        public void openSTEPandAdd2Treeview()
        {
            // Create an instance of the open file dialog box.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string lastDirUsed = RegMemory.GetLastdirectoryUsed(ActionFileTypes.STEP);
            if (Directory.Exists(lastDirUsed))
                openFileDialog1.InitialDirectory = lastDirUsed;
            openFileDialog1.Multiselect = true;
            // Set filter options and filter index.
            openFileDialog1.Filter = "STEP Files (.stp)|*.stp";

            // Call the ShowDialog method to show the dialog box.
            DialogResult result = openFileDialog1.ShowDialog();

            // Process input if the user clicked OK.
            if (result != DialogResult.OK)
            {
                return;
            }


            foreach (var fileName in openFileDialog1.FileNames)
            {
                openSTEPandAdd2Treeview(fileName);
            }

            // dispose the object.
            openFileDialog1.Dispose();
        }
        public void openSTEPandAdd2Treeview(string fullFileName)
        {
            // A false result from registration stops the open before any object is built.
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.STEP))
                return;

            StepActionObject actionObject = new StepActionObject();
            actionObject.FULLFILENAME = fullFileName;
            writeGUIToActionObject(actionObject);
            openSTEPandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);


            if (!treeViewActionObjects.Nodes[0].IsExpanded)
            {
                treeViewActionObjects.Nodes[0].ExpandAll();
            }


        }
        /// <summary>
        /// Mirrors the STL overload, with two differences: it also reloads the GUI from this
        /// object, and in simple mode it centers every object with no alpha check.
        /// </summary>
        public ActionObjectTreeNode openSTEPandAdd2Treeview(StepActionObject actionObject, System.Windows.Forms.TreeNodeCollection Nodes)
        {
            string fileName = actionObject.FULLFILENAME;
            FileInfo info = new FileInfo(fileName);
            actionObject.TEXT = info.Name;
            actionObject.GcodeEditor.ParseMode = Repetrel.GcodeClasses.PARSE_MODE.OTHER;
            SetEventAndControlToActionObject(actionObject);
            actionObject.LoadFile(info.FullName, false);
            WORKINGACTIONOBJECT = actionObject;
            ActionObjectTreeNode node = addNode(TreeNodeType.STEP, actionObject, actionObject.TEXT, Nodes, fileName);
            actionObject.treeNode = node;
            latestNode.ACTIONOBJECT = actionObject;

            LoadGUIFromActionObjectProperties(actionObject);
            //INITIAL STL Setting
            LoadDefaultSTLRecipeSettings(actionObject);
            updateGcodeLayerRangeBar(actionObject, true);

            LastSTLActionObjectEdited = actionObject;
            if (SimpleMode)
            {
                actionObject.Center();
            }

            RequestRedraw3D?.Invoke();
            return node;
        }
        /// <summary>
        /// Opens a plot file, registered under the PCODE type. Moves are reordered by nearest
        /// neighbour right after loading. The node is added without a target collection, and no
        /// redraw or layer range refresh is requested here.
        /// </summary>
        public void openPlotandAdd2Treeview(string fullFileName)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.PCODE))
                return;

            HPGLActionObject actionObject = new HPGLActionObject();
            actionObject.FULLFILENAME = fullFileName;
            FileInfo info = new FileInfo(fullFileName);
            actionObject.TEXT = info.Name;
            actionObject.loadFile(fullFileName);
            actionObject.sortMovesbyNearestNeighbor();
            // The recipe name is taken from the current application setting when the file is
            // opened.
            actionObject.RecipeFIleName = Repetrel.Properties.Settings.Default.CurrentRecipeName;
            ActionObjectTreeNode node = addNode(TreeNodeType.HPGL, actionObject, actionObject.TEXT, actionObject.FULLFILENAME);
            actionObject.treeNode = node;

            // The flag is raised before the object becomes working and selected, and it is lowered
            // only after the GUI has been loaded from it.
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = actionObject;
            WORKINGACTIONOBJECT.ISSELECTED = true;


            LoadGUIFromActionObjectProperties(WORKINGACTIONOBJECT);
            UpdatingActionObjectFlag = false;
        }

        /// <summary>
        /// For SVG, recipe defaults are applied before the object overload loads the file, which is
        /// the reverse of the STL order.
        /// </summary>
        public void openSVGandAdd2Treeview(string fullFileName)
        {
            if (!RegMemory.RegisterFileToOpen(fullFileName, ActionFileTypes.SVG))
                return;

            SvgActionObject actionObject = new SvgActionObject();
            actionObject.FULLFILENAME = fullFileName;
            LoadDefaultSTLRecipeSettings(actionObject);
            openSVGandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);


            if (!treeViewActionObjects.Nodes[0].IsExpanded)
            {
                treeViewActionObjects.Nodes[0].ExpandAll();
            }


        }
        /// <summary>
        /// A fresh TreeView for the SVG elements is assigned before LoadFile runs. The layer range
        /// refresh comes after the redraw request.
        /// </summary>
        public ActionObjectTreeNode openSVGandAdd2Treeview(SvgActionObject actionObject, System.Windows.Forms.TreeNodeCollection Nodes)
        {
            string fileName = actionObject.FULLFILENAME;
            FileInfo info = new FileInfo(fileName);
            SetEventAndControlToActionObject(actionObject);
            actionObject.treeViewElements = new TreeView();
            actionObject.LoadFile(fileName, false);
            actionObject.RecipeFIleName = Repetrel.Properties.Settings.Default.CurrentRecipeName;
            CurrentActionObject = WORKINGACTIONOBJECT = actionObject;
            ActionObjectTreeNode node = addNode(TreeNodeType.SVG, actionObject, System.IO.Path.GetFileName(fileName), Nodes, fileName);
            actionObject.treeNode = node;
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = actionObject;
            WORKINGACTIONOBJECT.ISSELECTED = true;

            LoadGUIFromActionObjectProperties(WORKINGACTIONOBJECT);
            UpdatingActionObjectFlag = false;
            RequestRedraw3D?.Invoke();
            updateGcodeLayerRangeBar(actionObject, true);

            return node;
        }


        // Iterate all nodes
        private void IterateTreeNodes(TreeNode originalNode, TreeNode rootNode, TreeView destinationTV)
        {
            foreach (TreeNode item in originalNode.Nodes)
            {


                TreeNode newNode = new TreeNode(item.Text);
                newNode.Tag = item.Tag;

                // Children are added through the destination's SelectedNode, so after the copy the
                // selection is left on the last parent that was handled.
                destinationTV.SelectedNode = rootNode;
                destinationTV.SelectedNode.Nodes.Add(newNode);


                IterateTreeNodes(item, newNode, destinationTV);

            }
        }

        // Method to copy treeview from one to another

        private void CopyTreeView(TreeView sourceTV, TreeView DestinationTV)
        {

            // The destination is cleared first; each top-level node is then recreated and its
            // subtree copied.
            DestinationTV.Nodes.Clear();
            foreach (TreeNode item in sourceTV.Nodes)
            {

                TreeNode rootNode = new TreeNode(item.Text);
                rootNode.Tag = item.Tag;
                DestinationTV.Nodes.Add(rootNode);
                IterateTreeNodes(item, rootNode, DestinationTV);
            }

        }
        /// <summary>
        /// Turns a boolean-operation result into an STL object named "Result " plus the action
        /// name. This name is not a file path. Vertices are converted to float, and each group of
        /// three indices forms one triangle.
        /// </summary>
        public void AddBooleanResultSolidAsSTLMesh2Treeview(Solid ResultSolid, string BooleanAction)
        {
            STLActionObject actionObject = new STLActionObject();
            actionObject.FULLFILENAME = "Result " + BooleanAction;
            actionObject.TEXT = "Result " + BooleanAction;
            LoadGUIFromActionObjectProperties(actionObject);


            actionObject.stlTriangleList = new List<STLTriangle>();


            Point3d[] vertices = ResultSolid.getVertices();
            int[] indices = ResultSolid.getIndices();

            Vector3 p1, p2, p3;
            Vector3 FaceNormal = new Vector3(1, 1, 1);
            // The loop reads three indices per pass: i advances twice in the body and once in the
            // header. Six indices, for example, give triangles (0,1,2) and (3,4,5). The index
            // count must be a multiple of three, or the last read goes past the array.
            for (int i = 0; i < indices.Length; i++)
            {

                p1 = new Vector3((float)vertices[indices[i]].x,
                           (float)vertices[indices[i]].y, (float)vertices[indices[i]].z);
                i++;
                p2 = new Vector3((float)vertices[indices[i]].x,
                           (float)vertices[indices[i]].y, (float)vertices[indices[i]].z);
                i++;
                p3 = new Vector3((float)vertices[indices[i]].x,
                           (float)vertices[indices[i]].y, (float)vertices[indices[i]].z);


                STLTriangle triangle = new STLTriangle();
                // Every triangle gets the same normal: (1,1,1) normalized, about (0.577, 0.577,
                // 0.577), rather than one derived from its vertices.
                triangle.normal = new Vector3(FaceNormal);
                triangle.p1 = new Vector3(p1);
                triangle.p2 = new Vector3(p2);
                triangle.p3 = new Vector3(p3);
                triangle.normal = Vector3.Normalize(triangle.normal);



                actionObject.stlTriangleList.Add(triangle);
            }


            // The node is added without a target collection, and the object is also stored on
            // latestNode.
            addNode(TreeNodeType.STL, actionObject, actionObject.TEXT, actionObject.FULLFILENAME);

            latestNode.ACTIONOBJECT = actionObject;
            //INITIAL STL Setting
            LoadDefaultSTLRecipeSettings(actionObject);
            // Recipe defaults and GUI values are applied after the mesh and node exist, and only
            // then is a redraw requested.
            writeGUIToActionObject(actionObject);
            RequestRedraw3D?.Invoke();

        }

        private void addDXFFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dropdown is hidden before the DXF dialog opens.
            TSBFileOperations.HideDropDown();
            openDXFandAdd2Treeview();
        }
        private void addDXFFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
        {
            var tsmi = (ToolStripMenuItem)sender;
            RegMemory.PopulateTSMIWithRecentFiles(tsmi, RegMemory.DXFFileHistory, ActionFileTypes.DXF);
        }
        public void openDXFandAdd2Treeview()
        {
            // isDxfAdd is set before the dialog is shown, so it stays true even if the user
            // cancels.
            isDxfAdd = true;
            // Create an instance of the open file dialog box.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string lastDirUsed = RegMemory.GetLastdirectoryUsed(ActionFileTypes.DXF);
            if (Directory.Exists(lastDirUsed))
                openFileDialog1.InitialDirectory = lastDirUsed;
            // Set filter options and filter index.
            openFileDialog1.Filter = "DXF Files (.dxf)|*.dxf";
            // Call the ShowDialog method to show the dialog box.
            DialogResult result = openFileDialog1.ShowDialog();

            // Process input if the user clicked OK.
            if (result == DialogResult.OK)
            {
                openDXFandAdd2Treeview(openFileDialog1.FileName);
            }
        }
        /// <summary>
        /// Returns null without adding a node when LoadFile reports failure. The raw text box is
        /// attached beforehand so that loading can use it.
        /// </summary>
        public ActionObjectTreeNode openDXFandAdd2TreeView(DXFActionObject actionObject, System.Windows.Forms.TreeNodeCollection Nodes)
        {


            actionObject.TEXT = Path.GetFileName(actionObject.FULLFILENAME);
            SetEventAndControlToActionObject(actionObject);
            actionObject.RTBRawTextDisplay = this.RTBRawText;
            if (!actionObject.LoadFile(actionObject.FULLFILENAME, false)) return null;
            actionObject.RecipeFIleName = Repetrel.Properties.Settings.Default.CurrentRecipeName;
            ActionObjectTreeNode node = addNode(TreeNodeType.DXF, actionObject, actionObject.TEXT, Nodes, actionObject.FULLFILENAME);

            LoadGUIFromActionObjectProperties();
            actionObject.treeNode = node;

            RequestRedraw3D?.Invoke();
            return node;
        }
        /// <summary>
        /// Registers the path, applies recipe defaults, then opens. The first root is expanded in
        /// every case, even when loading failed.
        /// </summary>
        public void openDXFandAdd2Treeview(string fileName)
        {
            if (!RegMemory.RegisterFileToOpen(fileName, ActionFileTypes.DXF))
                return;

            DXFActionObject actionObject = new DXFActionObject();
            actionObject.FULLFILENAME = fileName;
            writeGUIToActionObject(actionObject);
            LoadDefaultSTLRecipeSettings(actionObject);
            openDXFandAdd2TreeView(actionObject, treeViewActionObjects.Nodes[0].Nodes);
            treeViewActionObjects.Nodes[0].ExpandAll();
        }


        #region ImageFolder
        /// <summary>
        /// Folder picker for image folders. It starts at the last folder used, if that folder still
        /// exists.
        /// </summary>
        public void openImageFolderAndAdd2Treeview()
        {
            FolderBrowserDialog openFileDialog1 = new FolderBrowserDialog();
            string lastDirUsed = RegMemory.GetLastdirectoryUsed(ActionFileTypes.IMGFOLDER);
            if (Directory.Exists(lastDirUsed))
                openFileDialog1.SelectedPath = lastDirUsed;
            // Call the ShowDialog method to show the dialog box.
            DialogResult result = openFileDialog1.ShowDialog();

            // Process input if the user clicked OK.
            if (result == DialogResult.OK)
            {
                openImageFolderAndAdd2Treeview(openFileDialog1.SelectedPath);
            }
        }

        /// <summary>
        /// Unlike the other openers, the path is registered only after the object overload returns
        /// a node, and the result of that registration is ignored.
        /// </summary>
        public void openImageFolderAndAdd2Treeview(string fileName)
        {

            ImageFolderActionObject actionObject = new ImageFolderActionObject();
            actionObject.FULLFILENAME = fileName;
            writeGUIToActionObject(actionObject);
            if (openImageFolderAndAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes) != null)
            {
                RegMemory.RegisterFileToOpen(fileName, ActionFileTypes.IMGFOLDER);
            }
        }
        public ActionObjectTreeNode openImageFolderAndAdd2Treeview(ImageFolderActionObject actionObject, System.Windows.Forms.TreeNodeCollection Nodes)
        {

            SetEventAndControlToActionObject(actionObject);


            string fileName = actionObject.FULLFILENAME;
            var Directory = fileName;

            // A folder that fails to load triggers a message box and a null return, before any
            // node is created.
            if (!actionObject.LoadFile(Directory, false))
            {
                MessageBox.Show("This folder is invalid.");
                return null;
            }
            // MaxNumberOfSliceLayers keeps a running maximum across opened folders. For example,
            // if it is 120 and this folder has 80 layers, it stays 120; a folder with 150 raises
            // it to 150.
            MaxNumberOfSliceLayers = MaxNumberOfSliceLayers > actionObject.LayerCount ? MaxNumberOfSliceLayers : actionObject.LayerCount;

            ActionObjectTreeNode node = addNode(TreeNodeType.ImageFolder, actionObject, Path.GetFileName(fileName), Nodes, fileName);

            actionObject.treeNode = node;
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = actionObject;
            WORKINGACTIONOBJECT.ISSELECTED = true;

            LoadGUIFromActionObjectProperties();

            //INITIAL HyBitMap Setting
            LoadDefaultSTLRecipeSettings(actionObject);
            // Listeners receive the updated maximum slice layer count before the redraw is
            // requested.
            RequestUpdateMaxLayerCount?.Invoke(MaxNumberOfSliceLayers);
            RequestRedraw3D?.Invoke();
            return node;
        }
        #endregion

        #region HyBMP

        /// <summary>
        /// Single-file picker for JPEG and PNG images, starting in the last HyBMP folder used if it
        /// still exists.
        /// </summary>
        public void openHyBMPandAdd2Treeview()
        {
            // Create an instance of the open file dialog box.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            string lastDirUsed = RegMemory.GetLastdirectoryUsed(ActionFileTypes.HYBMP);
            if (Directory.Exists(lastDirUsed))
                openFileDialog1.InitialDirectory = lastDirUsed;

            // Set filter options and filter index.
            openFileDialog1.Filter =
                "HyBMP files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";


            // Call the ShowDialog method to show the dialog box.
            DialogResult result = openFileDialog1.ShowDialog();

            // Process input if the user clicked OK.
            if (result == DialogResult.OK)
            {
                openHyBMPandAdd2Treeview(openFileDialog1.FileName);
            }
        }
        /// <summary>
        /// The result of LoadFile is not checked, so a node is added whatever loading returns.
        /// Recipe defaults are applied after the GUI load.
        /// </summary>
        public ActionObjectTreeNode openHyBMPandAdd2Treeview(HyBitmapActionObject actionObject, System.Windows.Forms.TreeNodeCollection Nodes)
        {

            SetEventAndControlToActionObject(actionObject);

            string fileName = actionObject.FULLFILENAME;

            actionObject.LoadFile(fileName, false);
            ActionObjectTreeNode node = addNode(TreeNodeType.HyBMP, actionObject, Path.GetFileName(fileName), Nodes, fileName);

            actionObject.treeNode = node;
            UpdatingActionObjectFlag = true;
            WORKINGACTIONOBJECT = actionObject;
            WORKINGACTIONOBJECT.ISSELECTED = true;


            LoadGUIFromActionObjectProperties();

            //INITIAL HyBitMap Setting
            LoadDefaultSTLRecipeSettings(actionObject);
            RequestRedraw3D?.Invoke();

            return node;
        }
        /// <summary>
        /// Registration gates the open. The root node is not expanded here, unlike for most other
        /// file types.
        /// </summary>
        public void openHyBMPandAdd2Treeview(string fileName)
        {
            if (!RegMemory.RegisterFileToOpen(fileName, ActionFileTypes.HYBMP))
                return;

            HyBitmapActionObject actionObject = new HyBitmapActionObject();
            actionObject.FULLFILENAME = fileName;
            writeGUIToActionObject(actionObject);
            openHyBMPandAdd2Treeview(actionObject, treeViewActionObjects.Nodes[0].Nodes);


        }
        #endregion


        /// <summary>
        /// Places the given G-code text in a temp file named Temp.pcd in the user's Personal
        /// folder. If a TEMP.PCD node already exists, the file and the editor text of that node are
        /// updated in place; otherwise the file is written and opened as a new node.
        /// </summary>
        public void newPCDandAdd2Treeview(string gcode)
        {
            string directory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var node = FindTempTreeNode("TEMP.PCD", treeViewActionObjects.Nodes);
            string tempFile = directory + "\\Temp.pcd";

            if (node != null)
            {
                // File change checking is switched off during the write and the editor update. It
                // is switched back on only after a 500 ms pause, which blocks the calling thread.
                node.ACTIONOBJECT.IsCheckFileChanged = false;
                File.WriteAllText(tempFile, gcode);
                node.ACTIONOBJECT.GcodeEditor.Text = gcode;
                Thread.Sleep(500);
                node.ACTIONOBJECT.IsCheckFileChanged = true;
            }
            else
            {
                File.WriteAllText(tempFile, gcode);
                openPCDandAdd2Treeview(tempFile);
            }


        }
        #endregion
    }
}
