/*
 * Manages the project composer's tree of action objects. It responds to clicks and double clicks
 * in the tree and copies values from numeric, check box, combo box and offset-panel controls into
 * the selected action objects. It also moves, centres, lands, aligns and arranges those objects on
 * the bed using their bounding boxes. The move methods follow one order: record a move-history
 * snapshot, change offsets, refresh the offset panel or property grid, record another snapshot,
 * then raise RequestRedraw3D if a handler is attached. Serial-number text objects are advanced,
 * re-texted and regenerated as G-code either before a print job or after a Ctrl-click run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Utils;
using System.Diagnostics;
using Microsoft.Win32;
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK;
using System.Drawing.Drawing2D;

namespace Repetrel
{
    public partial class ProjectComposer : UserControl
    {
        /// <summary>
        /// Shows the aperture size and pad centres of the clicked aperture group, and only when its
        /// tool number is positive; a tool number of 0 or less leaves the text box and list as they
        /// were. The node must be an ActionObjectTreeNode whose action object is an
        /// AperatureActionGroup or null, since any other type makes the cast throw before the null
        /// check runs.
        /// </summary>
        private void DisplayAperaturePadInfo(TreeNodeMouseClickEventArgs e)
        {
            AperatureActionGroup aperatureActionGroup = (AperatureActionGroup)((ActionObjectTreeNode)e.Node).ACTIONOBJECT;
            if (aperatureActionGroup == null) return;

            int padSelected = aperatureActionGroup.toolNumber;
            if (padSelected > 0)
            {

                // X and Y sizes are joined by one space, so an aperture of 0.5 by 1.2 shows as
                // "0.5 1.2", formatted in the current culture.
                textBoxToolDiameter.Text = aperatureActionGroup.aperatureX.ToString() + " " + aperatureActionGroup.aperatureY.ToString();
                // The list is cleared first so it holds only this group's centres, not centres
                // left from a previous click.
                listBoxDrillCenters.Items.Clear();
                foreach (PointF p in aperatureActionGroup.PadCenters)
                {
                    listBoxDrillCenters.Items.Add(p);
                }
            }

        }


        private void addHyTextFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The drop-down is closed before the open dialog appears so the menu is not left open
            // behind the modal dialog.
            TSBFileOperations.HideDropDown();
            openHYTEXTandAdd2Treeview();
        }

        private void addHyTextFileToolStripMenuItem_MouseOver(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

            // On hover, the item's sub-items are rebuilt from the font file history, filed under
            // the HYTXT file type.
            RegMemory.PopulateTSMIWithRecentFiles(tsmi, RegMemory.FontFileHistory, ActionFileTypes.HYTXT);
        }
        /// <summary>
        /// Lets the user pick a text file, starting in the folder last used for HYTXT files. Only a
        /// .hytxt file becomes a text object. The other filter choices (.smstxt, .shelltxt, all
        /// files) are recorded in recent history and nothing more. Cancelling the dialog shows an
        /// error message instead.
        /// </summary>
        public void openHYTXTFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The installation projects folder is created if it is missing, even though the dialog
            // starts from the remembered folder rather than from this one.
            if(!Directory.Exists(InstallationProjectsPath))
            {
                Directory.CreateDirectory(InstallationProjectsPath);
            }
            String initialPath = RegMemory.GetLastdirectoryUsed(ActionFileTypes.HYTXT);
            // The remembered folder is used only while it still exists; otherwise the dialog keeps
            // its default starting folder.
            if (Directory.Exists(initialPath))
            {
                openFileDialog.InitialDirectory = initialPath;
            }
            openFileDialog.Filter = "HYTXT files (*.hytxt)|*.hytxt|SMSTXT files (*.smstxt)|*.smstxt|SHELLTXT files (*.shelltxt)|*.shelltxt|All files (*.*)|*.*";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string ext=Path.GetExtension(openFileDialog.FileName);
                // Lower-casing the extension makes ".HYTXT" and ".hytxt" both load.
                if(ext.ToLower().Equals(".hytxt"))
                {
                    CreateTextObject(openFileDialog.FileName, true, false); // user opened .hytxt file
                }
                // History is saved for every file the user picks, whatever its extension.
                RegMemory.SaveToRecentFileHistory(openFileDialog.FileName, ActionFileTypes.HYTXT);

            }
            else
            {
                MessageBox.Show("Error: please select a file a try again.");
            }
        }


        /// <summary>
        /// Prints the selected object, first advancing its serial number when it is a serial text
        /// object. A text node holding a non-serial font object stops the run with a message. A
        /// node of any other type is processed and printed as it is. The G-code sent to
        /// StartZalnotraPrintJob is read from the object's G-code editor after processing.
        /// </summary>
        public void RunNextSerialLaserJob()
        {

            if(treeViewActionObjects.SelectedNode==null)
            {
                MessageBox.Show("Select valid serial object first");
                return;
            }

            // The cast assumes every node in this tree is an ActionObjectTreeNode.
            if  ( ((ActionObjectTreeNode)treeViewActionObjects.SelectedNode).ACTIONOBJECT  == null ) return;

            ActionObjectTreeNode treeNode = (ActionObjectTreeNode)treeViewActionObjects.SelectedNode;
            string printCode;

            if (treeNode.TREENODETYPE== TreeNodeType.Text)
            {
                // WORKINGACTIONOBJECT is shared state. Setting it here makes later handlers such
                // as NUDZUpClear_ValueChanged write the GUI values into this object.
                WORKINGACTIONOBJECT = treeNode.ACTIONOBJECT;

                if (WORKINGACTIONOBJECT.actionType == ActionType.Text)
                {
                    FontActionObject f = (FontActionObject)WORKINGACTIONOBJECT;
                    if (f.ISSERIALNUMBER == true)
                    {
                        // The steps follow the data: increment changes the number, UpdateText
                        // rebuilds the text from it, and GenerateGCode rebuilds the toolpath from
                        // that text.
                        f.increment();
                        f.UpdateText();
                        f.GenerateGCode();
                    }
                    else
                    {
                        MessageBox.Show("Select valid SERIAL object");
                        return;
                    }

                }
            }

            // Processing happens after any serial update, and the editor text is read only
            // afterwards, so the job is built from the state those steps leave.
            ProcessActionObjectTreeNode(treeNode);
            printCode= treeNode.ACTIONOBJECT.GcodeEditor.Text;
            StartZalnotraPrintJob(printCode);



        }



        /// <summary>
        /// A Ctrl-click processes the node, adds the footer and only then advances a serial text
        /// object. The run therefore uses the current number and leaves the next one ready, the
        /// reverse of RunNextSerialLaserJob, which increments first. A right click only asks for a
        /// 3D redraw. Any other click does nothing here.
        /// </summary>
        private void treeViewActionObject_Click(object sender, EventArgs e)
        {
            if (treeViewActionObjects.SelectedNode == null) return;
            if  ( ((ActionObjectTreeNode)treeViewActionObjects.SelectedNode).ACTIONOBJECT  == null ) return;

            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {

                ActionObjectTreeNode treeNode = (ActionObjectTreeNode)treeViewActionObjects.SelectedNode;
                ProcessActionObjectTreeNode(treeNode);
                AddFooterToGeneratedGcode();

                if (treeNode.TREENODETYPE == TreeNodeType.Text)
                {
                    WORKINGACTIONOBJECT = treeNode.ACTIONOBJECT;

                    if (WORKINGACTIONOBJECT.actionType == ActionType.Text)
                    {
                        FontActionObject f = (FontActionObject)WORKINGACTIONOBJECT;
                        if (f.ISSERIALNUMBER == true)
                        {
                            f.increment();
                            f.UpdateText();
                            f.GenerateGCode();
                        }

                    }
                }

            }
            else
            if (((MouseEventArgs)e).Button == MouseButtons.Right)
            {
                // Reached only for a right-button click. The cast above assumes the Click event
                // carries MouseEventArgs. The null check and the ?. call each skip the redraw when
                // no handler is attached.
                if (RequestRedraw3D == null) return;
                RequestRedraw3D?.Invoke();
            }
        }

        private void buttonBrowseforRecipe_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Walks the tree depth first looking for a node with the given type and text and a
        /// non-null action object. Nodes without an object are not matched, but their children are
        /// still searched. A match in a child subtree returns only from that recursive call, and
        /// the caller's loop goes on with later siblings, so a later match can replace the
        /// selection.
        /// </summary>
        private void selectNode(TreeNodeCollection nodes,TreeNodeType treeNodeType, string NodeTextToMatch)
        {


            foreach (ActionObjectTreeNode childNode in nodes)
            {
                if ( childNode.ACTIONOBJECT != null)
                {

                    if (childNode.TREENODETYPE == treeNodeType)
                    {
                        {
                            if (childNode.Text == NodeTextToMatch)
                            {
                                treeViewActionObjects.SelectedNode = childNode;
                                return;
                            }
                        }
                    }
                   

                }

                selectNode(childNode.Nodes, treeNodeType, NodeTextToMatch);
            }
        }

        /// <summary>
        /// Writes every GUI value into the working object, not just the Z up clear value, each time
        /// this control changes.
        /// </summary>
        private void NUDZUpClear_ValueChanged(object sender, EventArgs e)
        {

            writeGUIToActionObject(WORKINGACTIONOBJECT);

        }

        /// <summary>
        /// Empties the tree and adds back a single project root node named "Main" with no file,
        /// then redraws.
        /// </summary>
        private void cleanFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {

            treeViewActionObjects.Nodes.Clear();

            addNode(TreeNodeType.Project,null, "Main", "");

            RequestRedraw3D?.Invoke();

        }

        /// <summary>
        /// Only the combo named "cmbHeadType" is handled, and other names change nothing. Its
        /// SelectedIndex is cast straight to HeadType, so the combo's item order must match the
        /// enum order.
        /// </summary>
        public void SetAllActionObjectComboValues(ComboBox WorkBox)
        {
            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode == null) continue;

                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                switch (WorkBox.Name)
                {
                    case "cmbHeadType": selectedTreeNode.ACTIONOBJECT.HeadTypeIndex = (HeadType)cmbHeadType.SelectedIndex; break;

                }
            }

        }

        /// <summary>
        /// Routes a numeric control to one property by the control's Name. Names not listed change
        /// nothing. The "NudHeadNum" case reads NudHeadIndex and stores it as the head type, and
        /// the "NudHeadIndex" case stores that same control's value as ToolPosition. Integer
        /// targets truncate the decimal value, so 12.7 becomes 12.
        /// </summary>
        public void SetAllActionObjectNudValues(ActionObject actionObject,NumericUpDown WorkNud)
        {


            switch (WorkNud.Name)
            {
                case "NudHeadNum": actionObject.HeadTypeIndex = (HeadType)(int)NudHeadIndex.Value; break;
                case "NudPower": actionObject.LASERPOWER = (int)NudPower.Value; break; 
                case "NudZDown": actionObject.ZDOWN = (float)NudZDown.Value; break; 
                case "NudZUpClear": actionObject.ZUPCLEAR = (float)NudZUpClear.Value; break; 
                case "NudZPos": actionObject.ZPOS = (float)NudZPos.Value; break; 
                case "NudZStep": actionObject.ZStep = (float)NudZStep.Value; break; 
                case "NudZQStep": actionObject.ZQStep = (float)NudZQStep.Value; break; 
                case "NudToolOffset": actionObject.ToolOffset = (float)NudToolOffset.Value; break; 
                case "NudFeedRate": actionObject.FEEDRATE = (int)NudFeedRate.Value; break; 
                case "NudHeadIndex": actionObject.ToolPosition = (int)NudHeadIndex.Value; break; 
                case "NudDiameter": actionObject.ToolDiameter = (float)NudDiameter.Value; break; 
                case "NudPitch": actionObject.Pitch = (float)NudPitch.Value; break; 
                case "NudPercentOverlap": actionObject.OVERLAP= (float)NudPercentOverlap.Value; break;
                case "NUDToolChangeX": actionObject.ToolChangeLocationX = (int)NUDToolChangeX.Value; break;
                case "NUDToolChangeY": actionObject.ToolChangeLocationY = (int)NUDToolChangeY.Value; break;
                case "NUDToolChangeZ": actionObject.ToolChangeLocationZ = (int)NUDToolChangeZ.Value; break;

            }
        }

        /// <summary>
        /// Uses the selected object's layer height when it is above zero. Otherwise it falls back
        /// to the largest layer height in the whole tree. For example, a selected object with
        /// height 0 in a tree holding 0.1 and 0.2 gives 0.2.
        /// </summary>
        public float GetLayerHeight()
        {
            ActionObject actionObject = GetSelectedActionObject();

            if (actionObject != null && actionObject.LayerHeight > 0) return actionObject.LayerHeight;

            return GetMaxLayerHeight(treeViewActionObjects.Nodes);
        }

        /// <summary>
        /// Outside ObjectMode this returns the project object's layer height without walking the
        /// tree. In ObjectMode it takes the maximum over all nodes recursively, children included.
        /// Nodes without an object still pass on their children's values. An empty collection gives
        /// 0, and because the maximum starts at 0, a negative height never wins.
        /// </summary>
        public float GetMaxLayerHeight(TreeNodeCollection Nodes)
        {
            float maxLayerHeight = 0;
            if (Mode != OperationMode.ObjectMode) return GetProjectActionObject().LayerHeight;
            foreach(ActionObjectTreeNode node in Nodes)
            {
                float nodeHeight = GetMaxLayerHeight(node.Nodes);
                if (maxLayerHeight < nodeHeight) maxLayerHeight = nodeHeight;
                if (node.ACTIONOBJECT != null)
                {
                    if (maxLayerHeight < node.ACTIONOBJECT.LayerHeight) maxLayerHeight = node.ACTIONOBJECT.LayerHeight;
                }
            }
            return maxLayerHeight;
        }
        /// <summary>
        /// Copies one check box or combo box into a node's object, chosen by the control's Name.
        /// The sender must be of the type its name implies, or the cast throws. "cbProfileOnly"
        /// stores GetProfileStatus() rather than the box's own Checked value. Combo indices are
        /// cast to DrillMode or InFillMode, so item order must match those enums. The property grid
        /// refreshes only when the node has an object.
        /// </summary>
        public void SetAllActionObjectCBValues(ActionObjectTreeNode node, Control workCB, bool IsForceSelected)
        {

            if(node == null) return;

            if (node.ACTIONOBJECT != null)
            {

                switch (workCB.Name)
                {
                    case "cbGenerateONLYDrillCode":  node.ACTIONOBJECT.CBGenerateONLYDrillCode = ((CheckBox)workCB).Checked; break;
                    case "cbTrackVectorOn4thAxis": node.ACTIONOBJECT.CBTrackVectorOn4thAxis = ((CheckBox)workCB).Checked; break;
                    case "cbCoolant": node.ACTIONOBJECT.Coolant = ((CheckBox)workCB).Checked; break;
                    case "cbProfileOnly": node.ACTIONOBJECT.CBProfileStatus = GetProfileStatus(); break;
                    case "cmbDrillMode": node.ACTIONOBJECT.DrillMode = (DrillMode)((ComboBox)workCB).SelectedIndex; break;// cmbDrillMode
                    case "cmbInFill": node.ACTIONOBJECT.InFill= (InFillMode)((ComboBox)workCB).SelectedIndex; break;// cmbInFill
                }

                UpdatePropertyGrid(ObjectProperty,null);
            }
        }

        public void SetAllActionObjectNudValues(NumericUpDown workNud)
        {


            // Gathers the selected objects and adds the bio-scaffold preview object when its
            // preview box is ticked.
            List<ActionObject> actionObjects = GetSelectedActionObjectList(ActionType.Project,false);
            if (panelBioScaffold.cbScaffoldPreview.Checked) actionObjects.Add(panelBioScaffold.actionObject);
            foreach (ActionObject actionObject in actionObjects)
            {
                // Only objects flagged ISSELECTED receive the value, so the scaffold object is
                // updated only while its own flag is set.
                if (!actionObject.ISSELECTED) continue;
                SetAllActionObjectNudValues(actionObject,workNud);


            }

            // The grid is refreshed once after all objects are updated, not once per object.
            UpdatePropertyGrid(ObjectProperty,null);


        }

        /// <summary>
        /// Nothing is written when no tree node is selected. Nothing is written while
        /// UpdatingActionObjectFlag is set either, so value changes made by code that raises that
        /// flag do not flow back into the objects. A redraw follows only if a handler is attached.
        /// </summary>
        private void NUDParamControl_ValueChanged(object sender, EventArgs e)
        {

            NumericUpDown workNUD = (NumericUpDown)sender;
            if (treeViewActionObjects.SelectedNodes.Count == 0) return;
            if (UpdatingActionObjectFlag) return;

            SetAllActionObjectNudValues(workNUD);
            if (RequestRedraw3D == null) return;

            RequestRedraw3D();
        }

        /// <summary>
        /// Applies a check box or combo change to each selected node with an object. It uses the
        /// same guards as the numeric handler: no selection, or UpdatingActionObjectFlag set, means
        /// no change.
        /// </summary>
        private void CBParamControl_ValueChanged(object sender, EventArgs e)
        {
            if (treeViewActionObjects.SelectedNodes.Count == 0) return;

            if (UpdatingActionObjectFlag) return;

            Control wordCB = (Control)sender;
            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT  == null)
                    continue;

                // A leaf node whose object is not flagged selected is skipped. A node with
                // children is updated even when its own object is not flagged.
                if (!selectedTreeNode.ACTIONOBJECT.ISSELECTED && selectedTreeNode.Nodes.Count == 0)
                {
                    
                    continue;
                }
                

                SetAllActionObjectCBValues(selectedTreeNode, wordCB, selectedTreeNode.ACTIONOBJECT.ISSELECTED);
            }
            if (RequestRedraw3D == null) return;

            RequestRedraw3D();
        }


        private void addPhotoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;

            // Despite the click event, this fills the item's sub-items from the picture file
            // history under the BMP file type.
            RegMemory.PopulateTSMIWithRecentFiles(tsmi, RegMemory.PictureFileHistory, ActionFileTypes.BMP);
        }

        private void TSBFileOperations_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens Windows Explorer at the folder, or shows a message naming the folder when it does
        /// not exist.
        /// </summary>
        public void OpenWindowsExplorer(string DirectoryToOpen)
        {
            if (Directory.Exists(DirectoryToOpen))
            {

                Process.Start("explorer.exe", DirectoryToOpen);
            }
            else MessageBox.Show(DirectoryToOpen+" Not a found ");
        }

        /// <summary>
        /// A double click opens the folder holding the node's source file. Nothing happens when the
        /// node has no object or the file is no longer on disk.
        /// </summary>
        private void treeViewActionObjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (((ActionObjectTreeNode)e.Node).ACTIONOBJECT == null) return;
            string fileNameToOpen= ((ActionObjectTreeNode)e.Node).ACTIONOBJECT.fullFileName;
            if (!File.Exists(fileNameToOpen)) return;
            string directoryOfFile=System.IO.Path.GetDirectoryName(fileNameToOpen);
            OpenWindowsExplorer(directoryOfFile);

        }

        /// <summary>
        /// Drops the selection so the lowest point of its combined bounding box sits at Z zero. X
        /// and Y offsets are left unchanged. For example, with a combined MinZ of 3.5, every
        /// selected object's zOffset falls by 3.5. History is pushed both before and after the
        /// move.
        /// </summary>
        public void MoveLandActionObjects()
        {
            PushActionObjectMoveHistory(true);
            Rect3D bbBB= new Rect3D();
            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;

                Rect3D bbItem= actionObject.GetRect(true);
                // Union grows the box to enclose each selected object's rectangle, so all objects
                // are treated as one block.
                bbBB.Union(bbItem);
            }
            float xDelta = (int)bedWidth / 2 - bbBB.Center.X;
            float yDelta = (int)bedDepth / 2 - bbBB.Center.Y;
            float zDelta = (float)bbBB.MinZ;

            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;


                actionObject.zOffset += -zDelta;
            }
            // The offset panel is reloaded so it shows the moved values of the selected object.
            panelOffset.setActionObject(GetSelectedActionObject());

            PushActionObjectMoveHistory(true);
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();

        }


        /// <summary>
        /// Centres the selection on the fixture size taken from the SLA config panel, with the
        /// fixture corner at the origin, and lands it on Z zero. A fixture side of zero falls back
        /// to the bed size.
        /// </summary>
        public void MoveFixtureCenterActionObjes()
        {
            PushActionObjectMoveHistory(true);
            PointF topLeft = new PointF( 0,0);
            SizeF size=panelSlaConfig.getFixtureSize();

            PointF bottomRight= new PointF(size.Width, size.Height);

            float fixtureWidth = bottomRight.X - topLeft.X;
            float fixtureDepth = bottomRight.Y - topLeft.Y;

            if (fixtureWidth == 0) fixtureWidth = bedWidth;
            // The depth fallback uses bedDepth, like the other centring methods.
            if (fixtureDepth == 0) fixtureDepth = bedDepth;


            Rect3D bbBB = new Rect3D();
            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;

                Rect3D bbItem = actionObject.GetRect(true);
                bbBB.Union(bbItem);
            }
            // Casting to int before dividing gives integer division. A fixture 101 wide has its
            // centre at 50, so a selection centred at X 20 moves by 30.
            float xDelta = ((int)fixtureWidth) / 2 - bbBB.Center.X;
            float yDelta = ((int)fixtureDepth) / 2 - bbBB.Center.Y;
            // With topLeft at (0,0), these additions add zero.
            xDelta += topLeft.X;
            yDelta += topLeft.Y;

            float zDelta = (float)bbBB.MinZ;

            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;


                actionObject.xOffset = xDelta+ actionObject.xOffset;
                actionObject.yOffset = yDelta+ actionObject.yOffset;
                // Subtracting MinZ lands the block on Z zero, as in MoveLandActionObjects.
                actionObject.zOffset = -zDelta+ actionObject.zOffset;
            }
            panelOffset.setActionObject(GetSelectedActionObject());

            PushActionObjectMoveHistory(true);
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();


        }


        /// <summary>
        /// Centres the combined selection on the bed in X and Y and lands it on Z zero, keeping
        /// each object's position within the group.
        /// </summary>
        public void MoveCenterActionObjects()
        {
            PushActionObjectMoveHistory(true);
            Rect3D bbBB = new Rect3D();
            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;

                Rect3D bbItem = actionObject.GetRect(true);
                bbBB.Union(bbItem);
            }
            // The int cast makes this integer division, so a bed 235 wide gives 117 and a box
            // centred at 100 moves by 17.
            float xDelta = (int)bedWidth / 2 - bbBB.Center.X;
            float yDelta = (int)bedDepth / 2 - bbBB.Center.Y;
            float zDelta = (float)bbBB.MinZ;

            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;


                actionObject.xOffset = xDelta+ actionObject.xOffset;
                actionObject.yOffset = yDelta+ actionObject.yOffset;
                actionObject.zOffset = -zDelta+ actionObject.zOffset;
            }
            panelOffset.setActionObject(GetSelectedActionObject());

            PushActionObjectMoveHistory(true);
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();


        }

        /// <summary>
        /// Moves the combined selection box so its centre sits at half its own width and depth, and
        /// lands it on Z zero. For example, a box spanning X 40 to 100 (width 60, centre 70) gets
        /// xDelta = 30 - 70 = -40, ending at 0 to 60 when Center is the midpoint.
        /// </summary>
        public void MoveCornerActionObjects()
        {
            PushActionObjectMoveHistory(true);
            Rect3D bbBB = new Rect3D();
            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;

                Rect3D bbItem = actionObject.GetRect(true);
                bbBB.Union(bbItem);
            }
            float xDelta = (float)bbBB.Width *0.5f - bbBB.Center.X;
            float yDelta = (float)bbBB.Depth*0.5f - bbBB.Center.Y;
            float zDelta = (float)bbBB.MinZ;

            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;


                actionObject.xOffset = xDelta+ actionObject.xOffset;
                actionObject.yOffset = yDelta+ actionObject.yOffset;
                actionObject.zOffset = -zDelta+ actionObject.zOffset;
            }
            panelOffset.setActionObject(GetSelectedActionObject());

            PushActionObjectMoveHistory(true);
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();


        }

        /// <summary>
        /// Returns each selected object to zero offset, zero rotation and unit scale, with history
        /// pushed before and after.
        /// </summary>
        public void ResetOffsetActionObjects()
        {
            PushActionObjectMoveHistory(true);
            
            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                ActionObject actionObject = selectedTreeNode.ACTIONOBJECT;

                actionObject.xOffset = 0;
                actionObject.yOffset = 0;
                actionObject.zOffset = 0;
                actionObject.rotationX = 0;
                actionObject.rotationY = 0;
                actionObject.rotationZ = 0;
                actionObject.scaleX = 1.0f;
                actionObject.scaleY = 1.0f;
                actionObject.scaleZ = 1.0f;
            }

            panelOffset.setActionObject(GetSelectedActionObject());

            PushActionObjectMoveHistory(true);
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();


        }


        /// <summary>
        /// Lays out every object in the tree, not just the selection. Object 0 is centred on the
        /// bed. Each later object is placed against the rectangle of the object placed just before
        /// it, with the index choosing the side. Indices above 20 match no case and keep their
        /// position, but they still become the reference for the next object.
        /// </summary>
        public void ArrangeAllActionObject()
        {
        

            List <ActionObject> actionObjects = GetListActionObjects(treeViewActionObjects.Nodes, TreeNodeType.None, false);
            ActionObject firstActionObject = null;
            Rect3D bbLast= new Rect3D();

            PushActionObjectMoveHistory(true);
            for (int i = 0; i < actionObjects.Count; i++)
            {
                ActionObject actionObject = actionObjects[i];

                Rect3D rect = actionObject.GetRect(true);
                float xDelta, yDelta;
                float zDelta = (float)rect.MinZ;


                // Cases 1 and 7 to 9 use the previous RightBackBottom X plus one previous width.
                // Cases 2 and 10 to 12 use the previous RightBackBottom Y plus one depth. Cases 3,
                // 4 and 13 to 16 use the previous LeftFrontTop X minus one width. Cases 5, 6 and
                // 17 to 20 use the previous LeftFrontTop Y minus one depth.
                switch (i)
                {
                    case 0:
                        xDelta = (int)bedWidth / 2 - rect.Center.X;
                        yDelta = (int)bedDepth / 2 - rect.Center.Y;

                        actionObject.xOffset = xDelta + actionObject.xOffset;
                        actionObject.yOffset = yDelta + actionObject.yOffset;
                        break;

                    case 1:
                    case 7:
                    case 8:
                    case 9:
                        
                        // For example, with a previous RightBackBottom of (10,8), width 10 and
                        // depth 4, and a current centre of (3,2), xDelta = 10 - 3 + 10 = 17 and
                        // yDelta = 8 - 2 - 2 = 4.
                        xDelta = (float)bbLast.RightBackBottom.X - rect.Center.X+bbLast.Width;
                        yDelta = (float)bbLast.RightBackBottom.Y - rect.Center.Y-bbLast.Depth/2;

                        actionObject.xOffset = xDelta + actionObject.xOffset;
                        actionObject.yOffset = yDelta + actionObject.yOffset;

                        break;
                    case 2:
                    case 10:
                    case 11:
                    case 12:

                        xDelta = (float)bbLast.RightBackBottom.X - rect.Center.X-bbLast.Width/2;
                        yDelta = (float)bbLast.RightBackBottom.Y - rect.Center.Y+bbLast.Depth;

                        actionObject.xOffset = xDelta + actionObject.xOffset;
                        actionObject.yOffset = yDelta + actionObject.yOffset;

                        break;
                    case 3:
                    case 4:
                    case 13:
                    case 14:
                    case 15:
                    case 16:

                            
                        xDelta = (float)bbLast.LeftFrontTop.X - rect.Center.X - bbLast.Width;
                        yDelta = (float)bbLast.LeftFrontTop.Y - rect.Center.Y + bbLast.Depth / 2;

                        actionObject.xOffset = xDelta + actionObject.xOffset;
                        actionObject.yOffset = yDelta + actionObject.yOffset;

                        break;
                    case 5:
                    case 6:
                    case 17:
                    case 18:
                    case 19:
                    case 20:


                        xDelta = (float)bbLast.RightBackBottom.X - rect.Center.X -bbLast.Width/2;
                        yDelta = (float)bbLast.LeftFrontTop.Y - rect.Center.Y - bbLast.Depth;

                        actionObject.xOffset = xDelta + actionObject.xOffset;
                        actionObject.yOffset = yDelta + actionObject.yOffset;

                        break;
                }
                // The rectangle is read again after the move so the next object is placed against
                // this object's new position.
                bbLast = actionObject.GetRect(true);
            }


            PushActionObjectMoveHistory(true);
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();


        }

        /// <summary>
        /// Spreads three or more selected objects evenly along Y (vertical) or X. The objects are
        /// sorted, the first stays where it is, and each following object starts one gap after the
        /// end of the one before. The gap is the free space inside the combined box divided by n -
        /// 1. Fewer than three objects leave everything unchanged.
        /// </summary>
        public void ArrangeActionObject(bool vertical)
        {

            List <ActionObject> actionObjects= GetSelectedActionObjectList(ActionType.Project, false);
            
            int n = actionObjects.Count;

            if (n < 3) return;

            SortActionObjectAlgorithm comparer = new SortActionObjectAlgorithm();
            comparer.IsVertical = vertical;

            Rect3D bb= new Rect3D();
            float gap =0;
            float actionObjectSpace=0;
            actionObjects.Sort(comparer);
            for (int i = 0; i < actionObjects.Count; i++)
            {
                Rect3D item = actionObjects[i].GetRect(true);
                if(vertical) actionObjectSpace += item.Depth;
                else actionObjectSpace += item.Width;
                bb.Union(item);
            }
            // For example, three objects each 10 wide inside a combined box 50 wide give gap = (50
            // - 30) / 2 = 10.
            if (vertical) gap = (bb.Depth - actionObjectSpace) / (n - 1); else  gap = (bb.Width - actionObjectSpace) / (n - 1);

            Rect3D last = actionObjects[0].GetRect(true); // first one

            float lastXOrY = vertical? last.RightBackBottom.Y: last.RightBackBottom.X;

            float moveAmount= 0;
            // When the objects overlap, their summed sizes exceed the box and the gap turns
            // negative. It is then set to 1, so the objects sit end to end one unit apart and the
            // row grows longer.
            if (gap < 0) gap = 1;

            PushActionObjectMoveHistory(true);
            for (int i = 1; i < n; i++)
            {
                lastXOrY += gap;

                Rect3D item=actionObjects[i].GetRect(true);
                if (vertical)
                {
                    // The shift moves the object's LeftFrontTop edge onto the running position,
                    // and the running position then advances by the object's own size.
                    moveAmount = lastXOrY - item.LeftFrontTop.Y;
                    actionObjects[i].yOffset += moveAmount;
                    lastXOrY += item.Depth;
                }
                else
                {
                    moveAmount = lastXOrY - item.LeftFrontTop.X;
                    actionObjects[i].xOffset += moveAmount;
                    lastXOrY += item.Width;
                }
            }

            PushActionObjectMoveHistory(true);
            RequestReDraw3D();

        }

        /// <summary>
        /// Aligns objects to one edge or centre of their combined box. Directions 0 to 2 act on X:
        /// 0 uses LeftFrontTop, 1 the centre, 2 RightBackBottom. Directions 3 to 5 act on Y: 3 uses
        /// RightBackBottom, 4 the centre, 5 LeftFrontTop. Any other value pushes history but moves
        /// nothing. With no list given, the selected objects are used.
        /// </summary>
        public void  AlignActionObjects( int direction, List<ActionObject>actionObjects=null)
        {
            if(actionObjects == null) actionObjects = GetSelectedActionObjectList(ActionType.Project, false);
            Rect3D bb = new Rect3D();
            // The combined box is built once, before any object moves, so every object aligns to
            // the original extent. xDelta below also carries the Y shifts.
            foreach (ActionObject actionObject in actionObjects)
            {
                Rect3D actionObjectRect = actionObject.GetRect(true);
                bb.Union(actionObjectRect);
            }

            float xDelta = 0;
            PushActionObjectMoveHistory(true);
            foreach (ActionObject actionObject in actionObjects)
            {
                switch (direction)
                {
                    case 0://AlignLeftButton
                        xDelta = bb.LeftFrontTop.X - actionObject.GetRect(true).LeftFrontTop.X;
                        actionObject.xOffset += xDelta;
                        break;
                    case 1: // Align Center X Button
                        xDelta = bb.Center.X - actionObject.GetRect(true).Center.X;
                        actionObject.xOffset += xDelta;
                        break;
                    case 2: // Align Right
                        xDelta = bb.RightBackBottom.X - actionObject.GetRect(true).RightBackBottom.X;
                        actionObject.xOffset += xDelta;
                        break;
                    case 3: // Bottom
                        xDelta = bb.RightBackBottom.Y - actionObject.GetRect(true).RightBackBottom.Y;
                        actionObject.yOffset += xDelta;
                        break;

                    case 4: // Middle
                        xDelta = bb.Center.Y - actionObject.GetRect(true).Center.Y;
                        actionObject.yOffset += xDelta;
                        break;
                    case 5: // Bottom
                        xDelta = bb.LeftFrontTop.Y - actionObject.GetRect(true).LeftFrontTop.Y;
                        actionObject.yOffset += xDelta;
                        break;
                }
            }
            PushActionObjectMoveHistory(true);
            RequestRedraw3D?.Invoke();

        }
        private void buttonMidScale_Click(object sender, EventArgs e)
        {
            // Centres the selection on the bed in X and Y and lands it on Z zero.
            MoveCenterActionObjects();
        }

        /// <summary>
        /// Applies an offset-profile control change, dispatched first by the sender's type name and
        /// then by its control name. For DXF or SVG objects with a selected sub-element, the change
        /// goes to that element instead of the whole object. Changes are ignored while
        /// UpdatingActionObjectFlag is set or when nothing is selected.
        /// </summary>
        private void ControlOffsetControl_ValueChanged(object sender, EventArgs e)
        {

            if (UpdatingActionObjectFlag) return;

            ActionObject actionObject = GetSelectedActionObject();
            if (actionObject == null) return;
            ZalnotraElement selectedElement = null;
            if (actionObject.actionType == ActionType.DXFFile || actionObject.actionType == ActionType.SVG)
            {
                if (actionObject.SelectedSubElement != null)
                {
                    selectedElement = actionObject.SelectedSubElement;
                }

            }

            


            string typeName = sender.GetType().Name;
            switch (typeName)
            {
                case "NumericUpDown":
                    NumericUpDown NUD = (NumericUpDown)sender;
                    if(NUD.Name == "NUDLines" ) 
                    {
                        if (selectedElement != null)
                        {
                            selectedElement.LINENUM = (float)NUD.Value;
                        }
                        else actionObject.LINENUM = (float)NUD.Value;
                    }
                    else  if (NUD.Name == "NUDOffsetSpace" )
                    {
                        if (selectedElement != null) selectedElement.LINESPACE= (float)NUD.Value; else actionObject.LINESPACE= (float)NUD.Value;
                    }
                    break;
                case "CheckBox":
                    CheckBox CB = (CheckBox)sender;
                    if (CB.Name == "CBOffsetPreview")
                    {
                        if (selectedElement != null)
                        {
                            selectedElement.ProfilePreview = CB.Checked;
                        }
                        else actionObject.ProfilePreview = CB.Checked;
                    }
                    else if (CB.Name == "cbDirection")
                    {
                        if (selectedElement != null)
                            selectedElement.ProfileDirectionType = CB.Checked ? DirectionType.CounterClockwise : DirectionType.Clockwise;
                        else actionObject.ProfileDirectionType = CB.Checked ? DirectionType.CounterClockwise : DirectionType.Clockwise;
                    }
                    else if (CB.Name == "CBOffsetFill")
                    {
                        if (selectedElement != null)
                            selectedElement.ProfileFill = CB.Checked;
                        else actionObject.ProfileFill = CB.Checked;
                    }
                    else if (CB.Name == "CBOffsetOnly")
                    {
                        if (selectedElement != null)
                            selectedElement.ProfileOffsetOnly = CB.Checked;
                        else actionObject.ProfileOffsetOnly = CB.Checked;
                    }
                    else if (CB.Name == "CBOffsetDirectionVisible")
                    {
                        if (selectedElement != null)
                            selectedElement.ProfileDirectionVisible= CB.Checked;
                        else actionObject.ProfileDirectionVisible = CB.Checked;

                    }
                    break;

                case "RadioButton":
                    RadioButton RB=(RadioButton)sender;
                    // Radio buttons report both the one being cleared and the one being set.
                    // Returning for the cleared one means the choice is handled once. If several
                    // were checked, Outset would win because it is tested last, and Inset is the
                    // default.
                    if (!RB.Checked)return;
                    ProfileOptionType profileOptionType = ProfileOptionType.Inset;
                    if (RDProfileInset.Checked) profileOptionType = ProfileOptionType.Inset;
                    if (RDProfileMidset.Checked) profileOptionType = ProfileOptionType.Midset;
                    if (RDProfileOutset.Checked) profileOptionType = ProfileOptionType.Outset;

                    if (selectedElement != null)
                        selectedElement.ProfileOptionType = profileOptionType;

                    else actionObject.ProfileOptionType = profileOptionType;
                    break;
                case "TrackBar":

                    TrackBar TB = (TrackBar)sender;


                    // The trackbar always sets the whole object's start position, even when a
                    // sub-element is selected.
                    actionObject.ProfileStartPosition = TB.Value;
                    if (TB.Tag != null)
                    {
                        Type TBTagType = TB.Tag.GetType();

                        // BaseType matches only when the Tag's runtime type derives directly from
                        // ZalnotraElement. A ZalnotraElement instance itself, or a type two levels
                        // down, fails this test.
                        if (TBTagType.BaseType == typeof(ZalnotraElement))
                        {
                            ZalnotraElement selectedZalnotraElement = (ZalnotraElement)TB.Tag;
                            GraphicsPath selectedPath = selectedZalnotraElement.Path;
                            
                            // TB.Value indexes PathPoints, so the trackbar's Maximum must stay
                            // below the path's point count.
                            lblPathStartValue.Text = TB.Value.ToString() + ":(" + selectedPath.PathPoints[TB.Value].X.ToString("0.00")
                                + "," + selectedPath.PathPoints[TB.Value].Y.ToString("0.00") + ")";
                            // The label follows the thumb. With Bounds.Bottom 300, height 225 and
                            // value 50 of 100, Top = 300 - 20 - 0.5 * 200 = 180.
                            lblPathStartValue.Top =(int)( TB.Bounds.Bottom - 20- ((float)TB.Value / TB.Maximum) * ((float)TB.Bounds.Height-25));
                            selectedZalnotraElement.ProfileStartPosition= TB.Value;
                        }

                    }
                    break;
            }
       
            // A sub-element's path is rebuilt with the object's scale and an offset of half the
            // size removed by scaling on each axis. For example, an object 40 wide at scaleX 0.5
            // gives xDelta = 40 * 0.5 / 2 = 10.
            if(selectedElement!=null)
            {
                Point3D scale = new Point3D(actionObject.scaleX,actionObject.scaleY,actionObject.scaleZ);
                float xDelta= (actionObject.XMax-actionObject.XMin)* (1-actionObject.scaleX)/2;
                float yDelta = (actionObject.YMax - actionObject.YMin) * (1 - actionObject.scaleY) / 2;
                float zDelta = (actionObject.ZMax - actionObject.ZMin) * (1 - actionObject.scaleZ) / 2;
                Point3D Offset = new Point3D(xDelta,yDelta,zDelta);
                selectedElement.UpdatePathPoints(scale, Offset);
                UpdatePropertyGrid(ObjectProperty, selectedElement);
            }
            else
            {
                // Whole-object paths are rebuilt for every control except the trackbar, which only
                // moves the profile start point.
                if(typeName!="TrackBar") actionObject.UpdatePathPoints();
                UpdatePropertyGrid(ObjectProperty, actionObject);
            }
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();
        }


        /// <summary>
        /// Reads all nine offset, scale and rotation values from the offset panel and applies them
        /// to the selection.
        /// </summary>
        public void SetActionObjectOffsetRotateScaleValue()
        {

            SetActionObjectOffsetRotateScaleValue(panelOffset.XOFFSET, panelOffset.YOFFSET, panelOffset.ZOFFSET
                , panelOffset.XSCALE, panelOffset.YSCALE, panelOffset.ZSCALE
                , panelOffset.XROTATE, panelOffset.YROTATE, panelOffset.ZROTATE);
        }
        /// <summary>
        /// Works in differences from the panel's own object, so a multi-selection moves, rotates
        /// and scales together instead of all taking the same absolute values. For example, if the
        /// panel object's xOffset goes from 10 to 15, xDelta is -5 and another selected object at 3
        /// becomes 8. Scale changes add the same way: 1 to 1.2 adds 0.2 to each.
        /// </summary>
        public void SetActionObjectOffsetRotateScaleValue(float xOffset, float yOffset, float zOffset, float xScale, float yScale, float zScale,float xRotate,float yRotate, float zRotate)
        {
            // Without an object loaded in the panel there is no reference to measure differences
            // from, so nothing changes.
            if (panelOffset.actionObject == null) return;
            float xDelta = panelOffset.actionObject.xOffset - xOffset;
            float yDelta = panelOffset.actionObject.yOffset - yOffset;
            float zDelta = panelOffset.actionObject.zOffset - zOffset;


            float xRotateDelta = panelOffset.actionObject.rotationX - xRotate;
            float yRotateDelta = panelOffset.actionObject.rotationY - yRotate;
            float zRotateDelta = panelOffset.actionObject.rotationZ - zRotate;

            float xScaleDelta = panelOffset.actionObject.scaleX - xScale;
            float yScaleDelta = panelOffset.actionObject.scaleY - yScale;
            float zScaleDelta = panelOffset.actionObject.scaleZ - zScale;


            PushActionObjectMoveHistory(true);


            foreach (ActionObjectTreeNode selectedTreeNode in treeViewActionObjects.SelectedNodes)
            {
                if (selectedTreeNode.ACTIONOBJECT == null)
                    continue;

                selectedTreeNode.ACTIONOBJECT.xOffset -= xDelta;
                selectedTreeNode.ACTIONOBJECT.yOffset -= yDelta;
                selectedTreeNode.ACTIONOBJECT.zOffset -= zDelta;

                selectedTreeNode.ACTIONOBJECT.rotationX -= xRotateDelta;
                selectedTreeNode.ACTIONOBJECT.rotationY -= yRotateDelta;
                selectedTreeNode.ACTIONOBJECT.rotationZ -= zRotateDelta;



                selectedTreeNode.ACTIONOBJECT.scaleX -= xScaleDelta;
                selectedTreeNode.ACTIONOBJECT.scaleY -= yScaleDelta;
                selectedTreeNode.ACTIONOBJECT.scaleZ -= zScaleDelta;
            

                // Path points are rebuilt only for DXF, image, SVG and Gerber objects, and only
                // when a scale actually changed. Moves and rotations leave the paths as they are.
                if (selectedTreeNode.ACTIONOBJECT.actionType == ActionType.DXFFile || selectedTreeNode.ACTIONOBJECT.actionType == ActionType.IMAGE
                    || selectedTreeNode.ACTIONOBJECT.actionType == ActionType.SVG || selectedTreeNode.ACTIONOBJECT.actionType == ActionType.Gerber)
                    {
                    if (xScaleDelta != 0 || yScaleDelta != 0 || zScaleDelta != 0)
                    {
                        selectedTreeNode.ACTIONOBJECT.UpdatePathPoints();
                    }
                }


            }

            PushActionObjectMoveHistory(true);
            // The grid shows the selected object after every selected object has been updated.
            UpdatePropertyGrid(ObjectProperty,GetSelectedActionObject());
            if (RequestRedraw3D == null) return;
            RequestRedraw3D();

        }

        public void SetSelectionNode(ActionObjectTreeNode node)
        {
            treeViewActionObjects.SelectedNode = node;
        }

    }


}
