using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenTK;
using Repetrel.GcodeClasses;

namespace Repetrel
{
    /// <summary>
    /// The composer's tree, GUI transfer, selection, host callbacks and the members the main
    /// window sets or calls.
    /// </summary>
    public partial class ProjectComposer : UserControl
    {
        #region Fields
        public delegate void boolDelegate(bool value);
        public delegate int intIntDelegate(int value);
        public delegate HeadType headTypeDelegate(int index);
        public delegate void splitValueDelegate(string name, int distance);
        public delegate PointF pointDelegate();
        public delegate List<string> stringListDelegate();
        public delegate void xyDelegate(float x, float y);
        public delegate bool boolResultDelegate();
        public delegate bool intBoolDelegate(int index);
        public delegate Drive driveDelegate();

        private ActionObject _workingActionObject;
        private static bool _writeOffsets;
        public static ProjectComposer projectComposer;
        public ActionObject CurrentActionObject;
        /// <summary>The node addNode created last.</summary>
        public ActionObjectTreeNode latestNode;
        public STLActionObject LastSTLActionObjectEdited;
        bool isDxfAdd = false;
        public Net3dBool.Solid ResultMesh;
        public RegistryKey printerKey;
        public RegistryKey repetierKey;
        public Process proccessFreeCadConverter;
        GcodeEditor visibleFCTB;

        // Set by the main window.
        public DataGridView DGVPickPlacePCBData;
        public DataGridView DGVPickPlaceFeederData;
        public DataGridView DGVDrillData;
        public PictureBox BitMapRenderBox;
        public FastColoredTextBoxNS.FastColoredTextBox RTBGCodeEditor;
        public FastColoredTextBoxNS.FastColoredTextBox gCodeExportBox;
        public PelvaVo.LogMasterRichTextBox MainlogBox;
        public CustomTools.ScrollableImagePanel BitmapEditPanel;
        public Font FONT = SystemFonts.DefaultFont;
        /// <summary>Folder of the external slicer's profiles (Printer, Print and Filament below it).</summary>
        public string PrusaDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PrusaSlicer");
        #endregion

        #region Host callbacks
        public simpleDelegate RequestRedraw3D;
        public simpleDelegate RequestControlStatusChange;
        public simpleDelegate RequestSimulationTimeLineMaxValue;
        public boolDelegate RequestSwitchView2D3D;
        public boolDelegate RequestShowSLAFixture;
        public intDelegate RequestUpdateMaxLayerCount;
        public intIntDelegate RequestHeadStatus;
        public headTypeDelegate RequestHeadInfoForSimulation;
        public intDelegate RequestUpdateHeadPanel;
        public GetStringDelegate RequestMcodeSettingsForVALBEZA;
        public BooleanDelegate RequestEnabledCDll;
        public stringDelegate RequireUpdateErrorMessages;
        public splitValueDelegate SetSplitComposerValue;
        public pointDelegate getHeadActualPosition;
        public stringListDelegate RequestPopulatedHeadCommandList;
        public stringDelegate StartZalnotraPrintJob;
        public simpleDelegate StartPrintJob;
        public stringDelegate OpenandLoadProject;
        public stringDelegate loadPDFFile;
        public simpleDelegate SetDisplayTabPage;
        public simpleDelegate SetEditTabPage;
        public intDelegate ReportGcodePrintTime;
        public stringDelegate RunSlicer;
        public stringDelegate HotInjectCommand;
        public simpleDelegate ConvertZalnotraViewToSlic3rMultiMaterialFileSet;
        public xyDelegate PanViewerToXYLocation;
        public boolResultDelegate CheckToSeeIfHeadsInstalledMatchesGcodeHeadsUsed;
        public intDelegate UpdateProgress;
        public intBoolDelegate IsHeadRegistered;
        public simpleDelegate UpdateHeadColors;
        public simpleDelegate OpenSlic3rRecipies;
        public simpleDelegate RepeatLastPrintJob;
        public driveDelegate LocateFirstJumpDrive;
        public GetStringDelegate GetFirstExtruder;
        public GetStringDelegate TurnOnAllExtruderHeaters;
        #endregion

        #region Tree
        /// <summary>Adds the node under the root's children, or as the root when the tree is empty.</summary>
        public ActionObjectTreeNode addNode(TreeNodeType type, ActionObject actionObject, string text, string fullPath)
        {
            return addNode(type, actionObject, text, null, fullPath);
        }

        /// <summary>Adds a node for the object (null for a new project root, which gets its project object) to the collection (null: as above) and selects it.</summary>
        public ActionObjectTreeNode addNode(TreeNodeType type, ActionObject actionObject, string text, TreeNodeCollection nodes, string fullPath)
        {
            if (actionObject == null && type == TreeNodeType.Project) actionObject = new ProjectActionObject { TEXT = text };
            if (nodes == null)
                nodes = treeViewActionObjects.Nodes.Count == 0 ? treeViewActionObjects.Nodes : treeViewActionObjects.Nodes[0].Nodes;
            ActionObjectTreeNode node = new ActionObjectTreeNode(type, actionObject, text, fullPath);
            nodes.Add(node);
            latestNode = node;
            if (node.Parent != null) node.Parent.Expand();
            if (actionObject != null) treeViewActionObjects.SetSelectNode(node);
            return node;
        }

        public void deleteNode(TreeNode node)
        {
            if (node == null) return;
            if (treeViewActionObjects.SelectedNode == node) treeViewActionObjects.SelectedNode = null;
            treeViewActionObjects.SelectedNodes.Remove(node as ActionObjectTreeNode);
            node.Remove();
        }

        /// <summary>The object of the selected node, else of the first node of the selection.</summary>
        public ActionObject GetSelectedActionObject()
        {
            if (treeViewActionObjects.SelectedNode is ActionObjectTreeNode n && n.ACTIONOBJECT != null) return n.ACTIONOBJECT;
            foreach (ActionObjectTreeNode s in treeViewActionObjects.SelectedNodes)
                if (s.ACTIONOBJECT != null) return s.ACTIONOBJECT;
            return null;
        }

        /// <summary>The objects of the selected nodes other than those of type exclude; with IncludeChildren the objects under them too.</summary>
        public List<ActionObject> GetSelectedActionObjectList(ActionType exclude, bool IncludeChildren = true)
        {
            List<ActionObject> list = new List<ActionObject>();
            foreach (ActionObjectTreeNode node in treeViewActionObjects.SelectedNodes.ToList())
            {
                if (node.ACTIONOBJECT != null && node.ACTIONOBJECT.actionType != exclude && !list.Contains(node.ACTIONOBJECT))
                    list.Add(node.ACTIONOBJECT);
                if (IncludeChildren)
                    foreach (ActionObject child in GetListActionObjects(node.Nodes, TreeNodeType.None))
                        if (child.actionType != exclude && !list.Contains(child)) list.Add(child);
            }
            return list;
        }

        /// <summary>
        /// The objects in the nodes and all under them, the project root excepted: every one for
        /// None and Listed, those loaded from a file for AllFileTypes, else those of the node type.
        /// IncludeSuppressed false leaves suppressed objects out.
        /// </summary>
        public List<ActionObject> GetListActionObjects(TreeNodeCollection nodes, TreeNodeType filter, bool IncludeSuppressed = true)
        {
            List<ActionObject> list = new List<ActionObject>();
            foreach (ActionObjectTreeNode node in nodes)
            {
                ActionObject ao = node.ACTIONOBJECT;
                bool match = filter == TreeNodeType.None || filter == TreeNodeType.Listed
                    || (filter == TreeNodeType.AllFileTypes ? !string.IsNullOrEmpty(ao?.FULLFILENAME) : node.TREENODETYPE == filter);
                if (ao != null && ao.actionType != ActionType.Project && match && (IncludeSuppressed || !ao.SUPPRESSED))
                    list.Add(ao);
                list.AddRange(GetListActionObjects(node.Nodes, filter, IncludeSuppressed));
            }
            return list;
        }

        public void UpdateTreeViewScrollBar()
        {
            treeViewActionObjects.SelectedNode?.EnsureVisible();
        }

        public string GetDirectoryNameOfFirstActionObjectInTreeView()
        {
            foreach (ActionObject ao in GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.AllFileTypes))
                return Path.GetDirectoryName(ao.FULLFILENAME);
            return "";
        }
        #endregion

        #region GUI and objects
        public void LoadGUIFromActionObjectProperties()
        {
            LoadGUIFromActionObjectProperties(WORKINGACTIONOBJECT);
        }

        /// <summary>The clicked node's object becomes the one being edited: the controls, panels and grid show it, its editor too.</summary>
        private void treeViewActionObjects_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ActionObject ao = ((ActionObjectTreeNode)e.Node).ACTIONOBJECT;
            if (ao == null) return;
            CurrentActionObject = WORKINGACTIONOBJECT = ao;
            LoadGUIFromActionObjectProperties(ao);
            if (ao is AperatureActionGroup) DisplayAperaturePadInfo(e);
        }

        /// <summary>Shows the object's parameters in the controls (without writing them back) and its editor.</summary>
        public void LoadGUIFromActionObjectProperties(ActionObject ao)
        {
            if (ao == null) return;
            bool updating = UpdatingActionObjectFlag;
            UpdatingActionObjectFlag = true;
            SafeSetNUD(NudPower, ao.LASERPOWER);
            SafeSetNUD(NudZDown, ao.ZDOWN);
            SafeSetNUD(NudZUpClear, ao.ZUPCLEAR);
            SafeSetNUD(NudZPos, ao.ZPOS);
            SafeSetNUD(NudZStep, ao.ZStep);
            SafeSetNUD(NudZQStep, ao.ZQStep);
            SafeSetNUD(NudToolOffset, ao.ToolOffset);
            SafeSetNUD(NudFeedRate, ao.FEEDRATE);
            SafeSetNUD(NudHeadIndex, ao.ToolPosition);
            SafeSetNUD(NudDiameter, ao.ToolDiameter);
            SafeSetNUD(NudPitch, ao.Pitch);
            SafeSetNUD(NudPercentOverlap, ao.OVERLAP);
            SafeSetNUD(NUDToolChangeX, ao.ToolChangeLocationX);
            SafeSetNUD(NUDToolChangeY, ao.ToolChangeLocationY);
            SafeSetNUD(NUDToolChangeZ, ao.ToolChangeLocationZ);
            cbGenerateONLYDrillCode.Checked = ao.CBGenerateONLYDrillCode;
            cbTrackVectorOn4thAxis.Checked = ao.CBTrackVectorOn4thAxis;
            cbCoolant.Checked = ao.Coolant;
            SafeSetIndex(cmbHeadType, (int)ao.HeadTypeIndex);
            SafeSetIndex(cmbDrillMode, (int)ao.DrillMode);
            SafeSetIndex(cmbInFill, (int)ao.InFill);
            SafeSetNUD(NUDLines, ao.LINENUM);
            SafeSetNUD(NUDOffsetSpace, ao.LINESPACE);
            CBOffsetPreview.Checked = ao.ProfilePreview;
            cbDirection.Checked = ao.ProfileDirectionType == DirectionType.CounterClockwise;
            CBOffsetFill.Checked = ao.ProfileFill;
            CBOffsetOnly.Checked = ao.ProfileOffsetOnly;
            CBOffsetDirectionVisible.Checked = ao.ProfileDirectionVisible;
            RDProfileInset.Checked = ao.ProfileOptionType == ProfileOptionType.Inset;
            RDProfileMidset.Checked = ao.ProfileOptionType == ProfileOptionType.Midset;
            RDProfileOutset.Checked = ao.ProfileOptionType == ProfileOptionType.Outset;
            SafeSetNUD(NUDRepeatNumberX, ao.RepeatXNum);
            SafeSetNUD(NUDRepeatNumberY, ao.RepeatYNum);
            SafeSetNUD(NUDXRepeatOffset, ao.RepeatXOffset);
            SafeSetNUD(NUDYRepeatOffset, ao.RepeatYOffset);
            CBRepeatPreview.Checked = ao.RepeatePreview;
            panelOffset.setActionObject(ao);
            UpdatePropertyGrid(ObjectProperty, ao);
            setVisibleFCTB(ao.GcodeEditor);
            UpdatingActionObjectFlag = updating;
        }

        /// <summary>Copies the parameter controls into the object (a new object takes the values on show).</summary>
        public void writeGUIToActionObject(ActionObject ao)
        {
            if (ao == null) return;
            ao.LASERPOWER = (int)NudPower.Value;
            ao.ZDOWN = (float)NudZDown.Value;
            ao.ZUPCLEAR = (float)NudZUpClear.Value;
            ao.ZPOS = (float)NudZPos.Value;
            ao.ZStep = (float)NudZStep.Value;
            ao.ZQStep = (float)NudZQStep.Value;
            ao.ToolOffset = (float)NudToolOffset.Value;
            ao.FEEDRATE = (int)NudFeedRate.Value;
            ao.ToolPosition = (int)NudHeadIndex.Value;
            ao.ToolDiameter = (float)NudDiameter.Value;
            ao.Pitch = (float)NudPitch.Value;
            ao.OVERLAP = (float)NudPercentOverlap.Value;
            ao.ToolChangeLocationX = (int)NUDToolChangeX.Value;
            ao.ToolChangeLocationY = (int)NUDToolChangeY.Value;
            ao.ToolChangeLocationZ = (int)NUDToolChangeZ.Value;
            ao.CBGenerateONLYDrillCode = cbGenerateONLYDrillCode.Checked;
            ao.CBTrackVectorOn4thAxis = cbTrackVectorOn4thAxis.Checked;
            ao.Coolant = cbCoolant.Checked;
            if (cmbHeadType.SelectedIndex >= 0) ao.HeadTypeIndex = (HeadType)cmbHeadType.SelectedIndex;
            if (cmbDrillMode.SelectedIndex >= 0) ao.DrillMode = (DrillMode)cmbDrillMode.SelectedIndex;
            if (cmbInFill.SelectedIndex >= 0) ao.InFill = (InFillMode)cmbInFill.SelectedIndex;
        }

        public void StoreGUIToActionObject()
        {
            writeGUIToActionObject(WORKINGACTIONOBJECT);
        }

        /// <summary>
        /// Gives a new object the project's defaults: the recipe chosen, the head and feature
        /// colours and the display settings. With null the project root takes them.
        /// </summary>
        public void LoadDefaultSTLRecipeSettings(ActionObject ao)
        {
            if (ao == null) ao = GetProjectActionObject();
            if (ao == null) return;
            if (string.IsNullOrEmpty(ao.RecipeFIleName)) ao.RecipeFIleName = Repetrel.Properties.Settings.Default.CurrentRecipeName;
            if (HeadFilamentColors != null) ao.HeadFilamentColors = HeadFilamentColors;
            if (FeatureColors != null) ao.FeatureColors = FeatureColors;
            if (VisualizationSetting != null) ao.displayinfo = VisualizationSetting;
            InitActionObjectProperties(ao);
        }

        /// <summary>Shows the object (null: the selected object) in the property grid.</summary>
        public void UpdatePropertyGrid(PropertyGrid grid, object obj)
        {
            if (grid == null) return;
            grid.SelectedObject = obj ?? GetSelectedActionObject();
            grid.Refresh();
        }

        /// <summary>Tells the host which heads the G-code objects use.</summary>
        public void UpdateUsedHeadStatus()
        {
            if (RequestUpdateHeadPanel == null) return;
            bool[] used = new bool[15];
            foreach (ActionObject ao in GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.None))
                if (ao is GcodeActionObject g)
                    for (int i = 0; i < used.Length && i < g.headsUsed.Length; i++) used[i] |= g.headsUsed[i];
            for (int i = 0; i < used.Length; i++)
                if (used[i]) RequestUpdateHeadPanel(i);
        }

        /// <summary>Shows the editor in the G-code tab (null: none).</summary>
        public void setVisibleFCTB(GcodeEditor editor)
        {
            if (editor == visibleFCTB && (editor == null || editor.Parent == TPGcode)) return;
            TPGcode.Controls.Clear();
            visibleFCTB = editor;
            if (editor == null) return;
            editor.Dock = DockStyle.Fill;
            TPGcode.Controls.Add(editor);
        }

        public GcodeEditor getVisibleFCTB()
        {
            return visibleFCTB;
        }

        /// <summary>The profile check box's state (offset only) for the object.</summary>
        public CheckState GetProfileStatus()
        {
            return CBOffsetOnly.CheckState;
        }

        /// <summary>Sets the control from a number or text, clamped to its range; text that is no number leaves it.</summary>
        public void SafeSetNUD(NumericUpDown nud, string value)
        {
            decimal d;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out d)
                && !decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return;
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, d));
        }

        void SafeSetNUD(NumericUpDown nud, float value)
        {
            if (float.IsNaN(value) || float.IsInfinity(value)) return;
            nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, (decimal)Math.Max(-7.9e27f, Math.Min(7.9e27f, value))));
        }

        static void SafeSetIndex(ComboBox cb, int index)
        {
            if (index >= 0 && index < cb.Items.Count) cb.SelectedIndex = index;
        }

        /// <summary>Shows the recipe in use (null: the one last chosen, from the settings).</summary>
        public void LoadProjectComposerSettings(string recipeName)
        {
            textBoxRecipeName.Text = recipeName ?? Repetrel.Properties.Settings.Default.CurrentRecipeName;
        }

        public void setBedSize(float height, float width, float depth)
        {
            PrintSettingsInfo.BedHeight = height;
            PrintSettingsInfo.BedWidth = width;
            PrintSettingsInfo.BedDepth = depth;
        }

        /// <summary>Lays the parameter controls out again (after the host resized or re-parented the composer).</summary>
        public void SetNudLocations()
        {
            tabControlActionObjectProperties.PerformLayout();
        }

        private void cmbHeadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingActionObjectFlag) return;
            SetAllActionObjectComboValues(cmbHeadType);
        }

        /// <summary>Rebuilds the visible G-code object's view after its editor changed (RequestChangedGcodeEditor).</summary>
        private void timerGcodeUpdate_Tick(object sender, EventArgs e)
        {
            if (!IsUpdateGcodeVisual) return;
            IsUpdateGcodeVisual = false;
            IsUpdatingGcodeVisual = true;
            if (GetSelectedActionObject() is GcodeActionObject g) g.UpdateVisualGcode(true);
            else if (GetSelectedActionObject() is PointCloudActionObject p) p.RebuildPointCloudFromEditorText();
            IsUpdatingGcodeVisual = false;
        }
        #endregion

        #region G-code
        /// <summary>
        /// Generates the node's G-code into its editor: the header recipe, the project's header and
        /// the object's tool path. G-code, P-code and point-cloud objects keep the code they hold.
        /// </summary>
        public void ProcessActionObjectTreeNode(ActionObjectTreeNode node)
        {
            ActionObject ao = node?.ACTIONOBJECT;
            if (ao == null || ao is GcodeActionObject || ao.actionType == ActionType.PointCloud) return;
            ProjectActionObject pao = GetProjectActionObject();
            StringBuilder sb = new StringBuilder();
            if (pao != null)
            {
                string recipe = pao.ClearTextAndReadRecipe(PreRecipeForGcode);
                if (recipe.Length > 0) sb.Append(recipe).Append('\n');
                sb.Append(pao.CreateGcodeHeader());
            }
            ao.GenerateGCodeWithoutHeader(sb);
            ao.GcodeEditor.Text = sb.ToString();
        }

        /// <summary>Appends the project's ending and the ending recipe to the selected object's generated G-code.</summary>
        public void AddFooterToGeneratedGcode()
        {
            ActionObject ao = GetSelectedActionObject();
            ProjectActionObject pao = GetProjectActionObject();
            if (ao == null || pao == null || ao is GcodeActionObject) return;
            StringBuilder sb = new StringBuilder(ao.GcodeEditor.Text);
            sb.Append(pao.CreateEndingGcode());
            string recipe = pao.LastTextReadReceipe(PostRecipeForGcode);
            if (recipe.Length > 0) sb.Append(recipe).Append('\n');
            ao.GcodeEditor.Text = sb.ToString();
        }

        /// <summary>Reads every G-code object's lines into the preview list.</summary>
        public void CreateGcodePreview(List<GCodeShort> preview)
        {
            foreach (ActionObject ao in GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.None, false))
                if (ao is GcodeActionObject)
                    foreach (byte[] line in ao.GcodeEditor.gcodeBytesList)
                        preview.Add(new GCodeShort(line));
        }

        /// <summary>Rebuilds the view of every G-code object from its editor, then the layer range.</summary>
        public void ReAnalyzeGcode()
        {
            foreach (ActionObject ao in GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.None))
                if (ao is GcodeActionObject g) g.UpdateVisualGcode(false);
            updateMaxNumberOfLayerToPrint();
            RequestRedraw3D?.Invoke();
        }

        /// <summary>
        /// Sets the feed of every G1 move from the layer fromLayer on (layers counted by Z rises,
        /// the first at 0) to speed, in the selected G-code object; runs on a worker thread.
        /// </summary>
        public void MakeG1PrintSpeedUniform(object speed, int fromLayer)
        {
            GcodeActionObject g = null;
            string text = null;
            Invoke((MethodInvoker)delegate { g = GetSelectedActionObject() as GcodeActionObject; if (g != null) text = g.GcodeEditor.Text; });
            if (g == null) return;
            string f = " F" + ((float)speed).ToString("0.###", CultureInfo.InvariantCulture);
            StringBuilder sb = new StringBuilder();
            int layer = -1;
            float lastZ = float.NaN;
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                GCodeShort gs = new GCodeShort(line);
                if (gs.hasZ && gs.z != lastZ) { if (float.IsNaN(lastZ) || gs.z > lastZ) layer++; lastZ = gs.z; }
                if (gs.compressedCommand == 1 && layer >= fromLayer)
                {
                    string code = line, comment = "";
                    int cut = line.IndexOf(';');
                    if (cut >= 0) { code = line.Substring(0, cut); comment = line.Substring(cut); }
                    code = System.Text.RegularExpressions.Regex.Replace(code, @"\s*[Ff][-+0-9.]+", "").TrimEnd();
                    line = code + f + (comment.Length > 0 ? " " + comment : "");
                }
                sb.Append(line).Append('\n');
            }
            Invoke((MethodInvoker)delegate { g.GcodeEditor.Text = sb.ToString().TrimEnd('\n'); g.UpdateVisualGcode(true); });
        }

        /// <summary>Writes the job's G-code (project header, every object, ending) to the first removable drive as &lt;job&gt;.gcode.</summary>
        public void exportJobGcodeToUSB()
        {
            Drive drive = LocateFirstJumpDrive?.Invoke();
            if (drive == null)
            {
                MessageBox.Show("No USB drive found");
                return;
            }
            string name = string.IsNullOrEmpty(CurrentJobName) ? "job" : CurrentJobName;
            string file = Path.Combine(drive.RootDirectory, name + ".gcode");
            ProjectActionObject pao = GetProjectActionObject();
            using (StreamWriter sw = new StreamWriter(file))
            {
                if (pao != null) sw.Write(pao.CreateGcodeHeader());
                WriteAllObjectsGcodeToPrintFile(sw);
                if (pao != null) sw.Write(pao.CreateEndingGcode());
            }
        }
        #endregion

        #region Files
        /// <summary>Opens a text object (.hytxt) and, with addToTree, adds it to the project.</summary>
        public void CreateTextObject(string file, bool addToTree, bool IsReload)
        {
            FontActionObject fo = new FontActionObject();
            fo.FULLFILENAME = file;
            writeGUIToActionObject(fo);
            if (!fo.LoadFile(file, IsReload)) return;
            if (addToTree) openHYTEXTandAdd2Treeview(fo, treeViewActionObjects.Nodes[0].Nodes);
        }

        /// <summary>Loads a DXF file into the object (a project being reopened) and shows it.</summary>
        public void processDxfFile(DXFActionObject dxf, string fileName)
        {
            SetEventAndControlToActionObject(dxf);
            dxf.RTBRawTextDisplay = RTBRawText;
            dxf.LoadFile(fileName, true);
            WORKINGACTIONOBJECT = dxf;
            LoadGUIFromActionObjectProperties(dxf);
        }

        /// <summary>Writes every STL object, placed as on the bed, to the folder as &lt;name&gt;.stl.</summary>
        public void writeModifiedStlFilesToWorkingDirectory(string folder)
        {
            Directory.CreateDirectory(folder);
            foreach (ActionObject ao in GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.None, false))
                if (ao is STLActionObject stl)
                    saveAdjustedMeshToFile(stl, Path.Combine(folder, Path.GetFileNameWithoutExtension(stl.FULLFILENAME) + ".stl"));
        }

        /// <summary>Imports the G-code the slicer wrote (auto-import) once, then stops watching for it.</summary>
        public void ImportStl2GcodeConversionGcodeFile(string fileName)
        {
            string file = ResolveAutoLoadFile(fileName);
            if (!File.Exists(file)) return;
            GcodeAutoLoadFileName = "";
            openGCodeandAdd2Treeview(file);
        }

        /// <summary>Imports the mesh the mesh generator wrote (auto-import) once, then stops watching for it.</summary>
        public void ImportStlOpenScadResultMesh(string fileName)
        {
            string file = ResolveAutoLoadFile(fileName);
            if (!File.Exists(file)) return;
            GcodeAutoLoadFileName = "";
            openSTLandAdd2Treeview(file);
        }

        // The poll passes the name upper-cased; on a case-sensitive file system the name as set is the file.
        string ResolveAutoLoadFile(string fileName)
        {
            if (!File.Exists(fileName) && string.Equals(fileName, GcodeAutoLoadFileName, StringComparison.OrdinalIgnoreCase))
                return GcodeAutoLoadFileName;
            return fileName;
        }

        /// <summary>
        /// Reads a raw pick-and-place export (comma or tab separated, quoted, the first line the
        /// column names) into the PCB-centres table.
        /// </summary>
        public void ImportEasyEdaPnPDataToActionObject(string fileName)
        {
            DataTable table = new DataTable();
            string[] lines = File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0).ToArray();
            if (lines.Length == 0) return;
            char sep = lines[0].Contains('\t') ? '\t' : ',';
            foreach (string h in lines[0].Split(sep)) table.Columns.Add(h.Trim().Trim('"'));
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(sep).Select(c => c.Trim().Trim('"')).ToArray();
                DataRow row = table.NewRow();
                for (int c = 0; c < table.Columns.Count && c < cells.Length; c++) row[c] = cells[c];
                table.Rows.Add(row);
            }
            DT_PickandPlacePCBData = table;
        }

        /// <summary>Writes the PCB-centres table as CSV (column names first).</summary>
        public void writeDataTablepcbcentersToFile(string fileName)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(",", DT_PickandPlacePCBData.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
            foreach (DataRow row in DT_PickandPlacePCBData.Rows)
                sb.AppendLine(string.Join(",", row.ItemArray.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));
            File.WriteAllText(fileName, sb.ToString());
        }

        public void setPnpPcbCenterFileName(string fileName)
        {
            pcbCentersCSVFileName = fileName;
        }

        public void SetPnpSourceFileName(string fileName)
        {
            PartsSourceCSVFileName = fileName;
        }

        /// <summary>Shows the current bitmap object's picture in the box.</summary>
        public void takepictureROI(PictureBox box)
        {
            if (box != null && CurrentActionObject is BitmapActionObject b && b.workingBitMap != null)
                box.Image = b.workingBitMap;
        }
        #endregion

        #region Text objects
        /// <summary>Gives the working text object the font chosen in FONT.</summary>
        public void UpdateFontObject()
        {
            if (!(WORKINGACTIONOBJECT is FontActionObject f)) return;
            f.FONT = FONT;
            f.UpdateText();
            f.GenerateGCode();
            RequestRedraw3D?.Invoke();
        }

        /// <summary>Copies the selected text object; with cut it is removed from the project.</summary>
        public void cutSelectedFontObject(bool cut)
        {
            ActionObject ao = GetSelectedActionObject();
            if (!(ao is FontActionObject)) return;
            actionObjectForCopy = ao.Clone();
            if (cut) deleteSelectedFontObject();
        }

        public void deleteSelectedFontObject()
        {
            ActionObject ao = GetSelectedActionObject();
            if (!(ao is FontActionObject)) return;
            deleteNode(ao.treeNode);
            RequestRedraw3D?.Invoke();
        }

        /// <summary>Adds a copy of the text object cut or copied last.</summary>
        public void pasteSelectedFontObject()
        {
            if (!(actionObjectForCopy is FontActionObject)) return;
            FontActionObject copy = (FontActionObject)actionObjectForCopy.Clone();
            openHYTEXTandAdd2Treeview(copy, treeViewActionObjects.Nodes[0].Nodes);
        }
        #endregion
    }
}
