/*
 * Menu, tab and panel handlers for the project composer. Tree commands select, clear or reorder
 * nodes; a nested node order is sorted by distance from the XY origin. Repeat settings copy one
 * object into an X-by-Y grid, either as new tree nodes or as one combined G-code file. Selected
 * STL/STEP meshes are mirrored or combined with CSGLib, and each result opens as a new node.
 * G-code can be rewritten as polar A/B moves on a worker thread, using per-instance fields that
 * carry the last angles and feeds from one move to the next. Parameter files, recipe boxes and
 * splitter positions are also handled here.
 */
using PelvaVo;
using Microsoft.Win32;
using Repetrel.GcodeClasses;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Utils;

namespace Repetrel
{
    public partial class ProjectComposer : UserControl
    {
        #region Treeview event

        private void pickAndPlaceGridToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            // The cast throws if this handler is attached to anything other than a
            // ToolStripMenuItem.
            ToolStripMenuItem OpenCsvSelect = (ToolStripMenuItem)sender;
            // The recent CSV file list is rebuilt each time the pointer hovers over the item, so
            // it reflects the latest history.
            RegMemory.PopulateTSMIWithRecentFiles(OpenCsvSelect, RegMemory.CSVFileHistory, ActionFileTypes.CSV);
        }

        private void insertG54OffsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Newlines on both sides put the G54 word on its own line wherever the editor inserts
            // it. The numbers use the default ToString formatting of the current positions.
            string szG54 = "\nG54 X" + CurrentXAbsolutePosition.ToString() + " Y" + CurrentYAbsolutePosition.ToString() + "\n";
            GcodeEditor gcodeEditor = getVisibleFCTB();
            // When no G-code editor is visible, nothing is inserted.
            if (gcodeEditor == null) return;
            gcodeEditor.InsertCommand(szG54);
        }

        private void toolStripMenuItemArrangement_Click(object sender, EventArgs e)
        {
            ArrangmentTreeviewActionObjects();
        }

        private void toolStripMenuItemCenter_Click(object sender, EventArgs e)
        {
            MoveCenterActionObjects();
        }

        private void toolStripMenuItemCorner_Click(object sender, EventArgs e)
        {
            MoveCornerActionObjects();
        }

        private void toolStripMenuItemResetOffset_Click(object sender, EventArgs e)
        {
            ResetOffsetActionObjects();
        }

        public void SelectAllActionObjects()
        {
            // The root node is treated as the project node elsewhere (GetProjectActionObject casts
            // it), so this assumes the tree has at least one node.
            treeViewActionObjects.SetSelectNode(treeViewActionObjects.Nodes[0]);
            RequestReDraw3D();
        }

        public void UnSelectAllActionObjects()
        {
            // All three selection traces are cleared: the tree selection, the pre-selected object
            // and the visible editor. Then a redraw is requested.
            treeViewActionObjects.SelectedNode = null;
            preSelectedActionObject = null;
            setVisibleFCTB(null);
            RequestReDraw3D();
        }

        private void selectAllTloolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAllActionObjects();
        }

        private void unselctAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UnSelectAllActionObjects();
        }

        /// <summary>
        /// TreeviewAction objects arrangement
        /// </summary>
        /// <param name="parent"></param>
        public void ArrangmentTreeviewActionObjects(ActionObjectTreeNode parent = null)
        {
            // With no parent the top-level nodes are sorted; recursive calls pass each node so its
            // own children are sorted too.
            TreeNodeCollection tNc = null;
            if (parent == null) tNc = treeViewActionObjects.Nodes;
            else tNc = parent.Nodes;

            Point3D lp = new Point3D();
            Point3D lp2 = new Point3D();

            double dst1, dst2;
            for (int n = 0; n < tNc.Count; n++)
            {
                ActionObjectTreeNode tn = (ActionObjectTreeNode)tNc[n];

                // Children are ordered before the node's position among its siblings is settled,
                // so the whole subtree ends up sorted.
                ArrangmentTreeviewActionObjects(tn);

                // A node without an action object keeps lp from the previous node (the origin for
                // the first), so it sorts as if it sat there.
                if (tn.ACTIONOBJECT != null) lp = tn.ACTIONOBJECT.LeftTopPoint();

                // Only the XY distance of the left-top point counts; Z is ignored. For example,
                // (3, 4) gives 5.
                dst1 = Math.Sqrt(lp.X * lp.X + lp.Y * lp.Y);
                for (int m = n + 1; m < tNc.Count; m++)
                {
                    ActionObjectTreeNode ttn = (ActionObjectTreeNode)tNc[m];

                    if (tn == ttn) continue;

                    if (ttn.ACTIONOBJECT != null) lp2 = ttn.ACTIONOBJECT.LeftTopPoint();

                    dst2 = Math.Sqrt(lp2.X * lp2.X + lp2.Y * lp2.Y);

                    // This is a selection-sort pass: whenever a later sibling is nearer the
                    // origin, the two are swapped. tn and dst1 are then rebound to the nearer
                    // node, so index n ends with the smallest distance. Example: distances 5, 3, 4
                    // become 3, 5, 4 after n=0 and 3, 4, 5 after n=1.
                    if (dst1 > dst2)
                    {
                        treeViewActionObjects.swapNodes(tn, ttn);
                        tn = ttn;
                        dst1 = dst2;
                    }
                }
            }
        }

        #endregion

        #region Find Replace

        public void FindRelpaceStringInGcodeEditor(string sz, bool FindReplace)
        {
            // Tab 0 is selected before the request is passed to the find/replace panel.
            geTabcontrol1.SelectedIndex = 0;
            panelFindReplace.RequestFindReplace(sz, FindReplace);
        }

        #endregion

        #region Flip Horizontal Vertical

        private void flipHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The axis letter is passed through ProcessStlFilp to CSGUtils.Mirror; "Y" is used for
            // the vertical flip below.
            ProcessStlFilp("X");
        }

        private void flipVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessStlFilp("Y");
        }

        #endregion

        #region Repeat an object

        /// <summary>The Repeat tab's counts, offsets and preview go onto the selected objects.</summary>
        private void RepeatValues_Changed(object sender, EventArgs e)
        {
            // While UpdatingActionObjectFlag is set, control changes come from code rather than
            // the user, so they are not written back to the objects.
            if (UpdatingActionObjectFlag) return;
            // Every selected object receives the same counts, offsets and preview flag. The
            // decimal control values are truncated to int or converted to float.
            foreach (ActionObject ao in GetSelectedActionObjectList(ActionType.Project))
            {
                ao.RepeatXNum = (int)NUDRepeatNumberX.Value;
                ao.RepeatYNum = (int)NUDRepeatNumberY.Value;
                ao.RepeatXOffset = (float)NUDXRepeatOffset.Value;
                ao.RepeatYOffset = (float)NUDYRepeatOffset.Value;
                ao.RepeatePreview = CBRepeatPreview.Checked;
            }
            // The redraw runs only if a handler is subscribed.
            RequestRedraw3D?.Invoke();
        }

        private void RepeatActionOjbectApply_Click(object sender, EventArgs e)
        {
            // Apply works only on the previewed layout, so it refuses when Preview is off.
            if (!CBRepeatPreview.Checked)
            {
                MessageBox.Show("You need to select the Preview to do this.");
                return;
            }
            int nx = (int)NUDRepeatNumberX.Value;
            int ny = (int)NUDRepeatNumberY.Value;
            float ox = (float)NUDXRepeatOffset.Value;
            float oy = (float)NUDYRepeatOffset.Value;

            List<ActionObject> aol = new List<ActionObject>();
            // With scaffold preview on, the generated scaffold object is repeated instead of the
            // tree selection. Its repeat settings are copied from the controls because it was not
            // part of the selection loop.
            if (panelBioScaffold.cbScaffoldPreview.Checked)
            {
                panelBioScaffold.CreateAutoScaffoldGcodeActionObjectsFromMoves();
                // The method waits a fixed second after creating the scaffold objects before it
                // reads panelBioScaffold.actionObject.
                Thread.Sleep(1000);
                panelBioScaffold.actionObject.RepeatXNum = nx;
                panelBioScaffold.actionObject.RepeatYNum = ny;
                panelBioScaffold.actionObject.RepeatXOffset = ox;
                panelBioScaffold.actionObject.RepeatYOffset = oy;
                aol.Add(panelBioScaffold.actionObject);
            }
            else
            {
                aol = GetSelectedActionObjectList(ActionType.Project);
            }

            foreach (ActionObject ao in aol)
            {
                // Each copy returned by ProcessRepeatActionObject is opened through the loader for
                // its type and added under the root's children.
                List<ActionObject> arrayAO = ao.ProcessRepeatActionObject();

                foreach (ActionObject childAO in arrayAO)
                {
                    // Action types without a case here are skipped, so their copies are not added
                    // to the tree.
                    switch (childAO.actionType)
                    {
                        case ActionType.Gcode:
                            openGCodeandAdd2Treeview((GcodeActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.Pcode:
                            openPCodeandAdd2Treeview((PcodeActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.DXFFile:
                            openDXFandAdd2TreeView((DXFActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.SVG:
                            openSVGandAdd2Treeview((SvgActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.Gerber:
                            openGBRandAdd2Treeview((GerberActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.Text:
                            openHYTEXTandAdd2Treeview((FontActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.PointCloud:
                            openPCDandAdd2Treeview((PointCloudActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.STLFile:
                            openSTLandAdd2Treeview((STLActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        case ActionType.STEPFIle:
                            openSTEPandAdd2Treeview((StepActionObject)childAO, treeViewActionObjects.Nodes[0].Nodes);
                            break;

                        // Scaffold copies are reopened from their file as G-code at the copy's
                        // offsets, not passed as an object.
                        case ActionType.Scaffold:
                            openGCodeandAdd2Treeview(childAO.fullFileName, childAO.xOffset, childAO.yOffset, childAO.zOffset);
                            break;
                    }
                }

                // Once its copies exist, the source object goes back to a single 1x1 instance with
                // no offset and no preview, so it does not draw the grid twice.
                ao.RepeatePreview = false;
                ao.RepeatXNum = 1;
                ao.RepeatYNum = 1;
                ao.RepeatXOffset = 0;
                ao.RepeatYOffset = 0;
            }
            // The Repeat tab controls are also reset to 1, 1, 0, 0 with Preview off, to match the
            // reset objects.
            CBRepeatPreview.Checked = false;

            NUDRepeatNumberX.Value = 1;
            NUDRepeatNumberY.Value = 1;
            NUDXRepeatOffset.Value = 0;
            NUDYRepeatOffset.Value = 0;
        }

        private void TSMIConvertToGcode_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDownButton dropDownButton = (ToolStripDropDownButton)sender;
            // A button without drop-down items gets no direction change.
            if (!dropDownButton.HasDropDownItems)
            {
                return;
            }

            // The toolbar bounds are converted to screen coordinates, and the screen holding their
            // top-left corner is used for the edge test.
            Rectangle screenLocation = RectangleToScreen(dropDownButton.GetCurrentParent().Bounds);
            Screen currentScreen = Screen.FromPoint(screenLocation.Location);

            // get the length of the longest item
            int width = 0;
            // Items that are not ToolStripMenuItem, such as separators, fail the cast and are
            // skipped, so only menu items set the width.
            foreach (object obj in dropDownButton.DropDownItems)
            {
                ToolStripMenuItem menuItem;
                try
                {
                    menuItem = (ToolStripMenuItem)obj;
                }
                catch
                {
                    continue;
                }

                width = Math.Max(menuItem.Width, width);
            }

            // add a little padding
            width += 10;

            // If the widest item plus 10 px would pass the screen's right edge, the menu opens to
            // the left. Example: right edge 1800 and widest item 150 give 1960; on a screen ending
            // at 1920, Left is chosen.
            var menuLocationRight = screenLocation.Right + width;
            var screenRight = currentScreen.Bounds.Right;

            if (menuLocationRight > screenRight)
            {
                dropDownButton.DropDownDirection = ToolStripDropDownDirection.Left;
            }
            else
            {
                dropDownButton.DropDownDirection = ToolStripDropDownDirection.Right;
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog ofd = new SaveFileDialog();
            // The dialog starts in the parameters folder, which CBLoadParams also lists.
            ofd.InitialDirectory = Constants.PRINT_PATH_PARAMETERS;
            ofd.Filter = "text files (*.txt)|*.TXT|All files (*.*)|*.*";
            ofd.FilterIndex = 1;
            if (!(ofd.ShowDialog() == DialogResult.OK)) return;

            SaveParameters(ofd.FileName);

            // The compare ignores case. A file saved in the parameters folder is shown and stored
            // by name only; anywhere else the full path is kept. CBLoadParams_SelectedIndexChanged
            // resolves both forms.
            string fdn = System.IO.Path.GetDirectoryName(ofd.FileName).ToLower();
            if (fdn == Constants.PRINT_PATH_PARAMETERS.ToLower()) CBLoadParams.Text = Path.GetFileName(ofd.FileName);
            else CBLoadParams.Text = ofd.FileName;

            // The shown name or path is written under the Hydra subkey as PrinterParameter.
            RegistryKey key = printerKey.CreateSubKey("Hydra");
            key.SetValue("PrinterParameter", CBLoadParams.Text);

            ofd.Dispose();
        }

        private void CBLoadParams_DropDown(object sender, EventArgs e)
        {
            // The typed or shown text is saved first, so rebuilding the item list does not replace
            // what the box displays.
            string TXT = CBLoadParams.Text;
            string[] FileList = Directory.GetFiles(Constants.PRINT_PATH_PARAMETERS, "*.txt");
            // The list is refilled only when the folder holds more than one .txt file. With zero
            // or one file, the existing items stay.
            if (FileList.Length > 1)
            {
                CBLoadParams.Items.Clear();
                foreach (string f in FileList)
                    CBLoadParams.Items.Add(Path.GetFileName(f));
            }

            CBLoadParams.Text = TXT;
        }

        private void CBLoadParams_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fn = CBLoadParams.Text;
            // Text that is not an existing path is taken as a file name inside the parameters
            // folder.
            if (!File.Exists(fn))
                fn = Constants.PRINT_PATH_PARAMETERS + "\\" + fn;

            LoadParameters(fn);

            // After loading, the new GUI values are pushed into every selected object.
            List<ActionObject> aol = GetSelectedActionObjectList(ActionType.Project);
            foreach (ActionObject aoj in aol)
                writeGUIToActionObject(aoj);
        }

        public ProjectActionObject GetProjectActionObject()
        {
            // The root node must hold a ProjectActionObject, or the cast throws.
            ActionObjectTreeNode actionObjTreeNode = (ActionObjectTreeNode)treeViewActionObjects.Nodes[0];

            return (ProjectActionObject)(actionObjTreeNode.ACTIONOBJECT);
        }

        private void RepeatGenerateGcode_Click(object sender, EventArgs e)
        {
            if (!CBRepeatPreview.Checked)
            {
                MessageBox.Show("You need to select the Preview to do this.");
                return;
            }

            // With scaffold preview on, that panel writes its own repeated G-code and nothing
            // below runs.
            if (panelBioScaffold.cbScaffoldPreview.Checked)
            {
                panelBioScaffold.CreateAutoScaffoldGcodeFromMoves(true);
            }
            else
            {
                String sFileName;
                ProjectActionObject pao = GetProjectActionObject();
                // An unsaved project (empty fullFileName) asks for an output file. Cancel or an
                // empty name stops without writing.
                if (pao.fullFileName == "")
                {
                    SaveFileDialog ofd = new SaveFileDialog();
                    ofd.Filter = "NC Gcode files (*.nc.gcode)|*.nc.gcode";
                    ofd.Title = "Save NC Gcode File";
                    ofd.InitialDirectory = Constants.PRINT_PATH_PROJECTDEFAULTFOLDERPATH;

                    DialogResult rslt = ofd.ShowDialog();
                    if (!(rslt == DialogResult.OK))
                        return;
                    sFileName = ofd.FileName;

                    if (string.IsNullOrEmpty(sFileName))
                    {
                        MessageBox.Show("Invalid file selection.  Please try again.");
                        return;
                    }
                }
                else
                {
                    // A saved project writes into a subfolder named after the project. Example:
                    // C:\p\job.prj with 3x2 repeats gives C:\p\job\job_3x2.nc.gcode.
                    sFileName = Path.GetDirectoryName(pao.fullFileName);
                    sFileName = sFileName + "\\" + Path.GetFileNameWithoutExtension(pao.fullFileName) + "\\";
                    sFileName = sFileName + Path.GetFileNameWithoutExtension(pao.fullFileName) + $"_{NUDRepeatNumberX.Value}x{NUDRepeatNumberY.Value}.nc.gcode";
                }

                List<ActionObject> aol = GetSelectedActionObjectList(ActionType.Project);
                if (panelBioScaffold.cbScaffoldPreview.Checked) aol.Add(panelBioScaffold.actionObject);

                // The output is built in this order: pre-recipe, header, Z clearance move, each
                // object's body, ending G-code, post-recipe, then a closing comment.
                StringBuilder sb = new StringBuilder();
                sb.Append((pao).ClearTextAndReadRecipe(PreRecipeForGcode));
                sb.AppendLine();
                sb.Append((pao).CreateGcodeHeader());
                // The head is lifted to ZUPCLEAR plus the project's Z offset before any object
                // body is emitted.
                sb.Append("\nG0 Z" + (pao.ZUPCLEAR + pao.zOffset).ToString() + "\n");

                foreach (ActionObject ao in aol)
                {
                    // Only DXF, G-code, SVG and Gerber objects add moves. Other selected types
                    // contribute nothing to this file.
                    if (ao.actionType == ActionType.DXFFile || ao.actionType == ActionType.Gcode || ao.actionType == ActionType.SVG || ao.actionType == ActionType.Gerber)
                    {
                        ao.GenerateGCodeWithoutHeader(sb);
                    }
                }

                sb.Append((pao).CreateEndingGcode());
                sb.AppendLine();
                sb.Append((pao).LastTextReadReceipe(PostRecipeForGcode));
                sb.AppendLine("\n;End of Gcode from Gerber Pad object " + pao.fullFileName + " <\n\n");
                // The whole text is written in one call, replacing any existing file with the same
                // name.
                StreamWriter file = new StreamWriter(sFileName);
                file.Write(sb.ToString());
                file.Close();

                // The flag stays set while the new file loads, so RepeatValues_Changed ignores
                // control updates made during the load.
                UpdatingActionObjectFlag = true;
                openGCodeandAdd2Treeview(sFileName, 0, 0, 0);
                UpdatingActionObjectFlag = false;
            }
        }

        #endregion Repeat an object

        #region STEP and STL file

        public void ProcessStlFilp(string Axis)
        {
            ActionObject ao = GetSelectedActionObject();
            // A flip needs a selected object; with none, nothing happens.
            if (ao == null) return;

            // Only STEP and STL objects are mirrored; any other type shows a message.
            if (ao.actionType == ActionType.STEPFIle || ao.actionType == ActionType.STLFile)
            {
                string sFileName = Constants.STL_COMPOSITON_DIR;
                if (!Directory.Exists(Constants.STL_COMPOSITON_DIR))
                {
                    Directory.CreateDirectory(Constants.STL_COMPOSITON_DIR);
                }

                string An;
                An = Path.GetFileNameWithoutExtension(ao.FULLFILENAME);
                // The output is Mirror_<name>.stl in the composition folder, so flipping the same
                // source again overwrites the earlier result.
                sFileName = sFileName + "Mirror_" + An + ".stl";

                Csg.Vector3D AMN = new Csg.Vector3D((double)ao.XMin, (double)ao.YMin, (double)ao.ZMin);
                Csg.Vector3D AMX = new Csg.Vector3D((double)ao.XMax, (double)ao.YMax, (double)ao.ZMax);
                Csg.Vector3D BO = new Csg.Vector3D((double)ao.xOffset, (double)ao.yOffset, (double)ao.zOffset);
                Csg.Vector3D scaleA = new Csg.Vector3D((double)ao.scaleX, (double)ao.scaleY, (double)ao.scaleZ);
                Csg.Vector3D rotateA = new Csg.Vector3D((double)ao.rotationX, (double)ao.rotationY, (double)ao.rotationZ);

                // The matrix is built from the bounding box, offsets, rotation and scale, the same
                // inputs ProcessStlBoolean uses for each operand.
                Csg.Matrix4x4 mA = CSGLib.CSGUtils.GetMatrix4X4(AMN, AMX, BO, rotateA, scaleA);

                STLActionObject stlAObj = (STLActionObject)ao;

                // The mirrored file is opened as a new STL node whatever Mirror returns.
                bool Subtracted = CSGLib.CSGUtils.Mirror(ao.FULLFILENAME, mA, Axis, sFileName);
                openSTLandAdd2Treeview(sFileName);
            }
            else
                MessageBox.Show("Please select the STL or Step file.");
        }

        #endregion STEP and STL file

        #region pc4_code

        private void toolStripMenuItemIceSLSVG_Click(object sender, EventArgs e)
        {
        }

        #endregion pc4_code

        #region Convert to Polar G-Code

        private void convertToPolarGCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionObject actionObject = GetSelectedActionObject();
            // Only a selected G-code object can be converted; anything else stops with a message.
            if (actionObject == null || actionObject.actionType != ActionType.Gcode)
            {
                MessageBox.Show("Can't convert to Polar Gcode.");
                return;
            }
            // The conversion runs on a new thread using the settings captured at click time. The
            // UI stays responsive, and the .pcode file is written when the thread finishes.
            Thread nt = new Thread(() => PCodeConvertThreadFunc((GcodeActionObject)actionObject, PrintSettingsInfo));
            nt.Start();
        }

        /// <summary>
        /// Converts one G0/G1 move to polar lines and returns its Cartesian end point, which the
        /// caller uses as the next start. A is written from D and B from A, as
        /// ConvertCartesionToPolarCoodinate returns them. The Last* fields carry angles and feed
        /// between calls. Moves shorter than 1 unit become one line. Longer moves are split into
        /// points 1 unit apart, plus a final line at the exact end.
        /// </summary>
        private Point3D ConvertShortToPolarCode(StreamWriter file, GCodeShort gs, Point3D startPos, Point3D offset, PrintSettingsInformation info)
        {
            string szNewGcodeLine = "";
            Point3D NewGcodeEndCartesion = new Point3D();
            Point3D NewGcodeStartCartesion = new Point3D();
            float lastD = 0.0f, lastA = 0.0f, currentF;

            //Get New G-Code end Cartesion Corrdinates;
            NewGcodeEndCartesion.X = gs.hasX ? (offset.X + gs.x) : startPos.X;
            // An axis the line omits keeps the start position. An axis it has is shifted by the
            // active offset, so the geometry is in offset-adjusted coordinates.
            NewGcodeEndCartesion.Y = gs.hasY ? (offset.Y + gs.y) : startPos.Y;
            NewGcodeEndCartesion.Z = gs.hasZ ? (offset.Z + gs.z) : startPos.Z;

            // Only the two codes matched below add a digit. Any other code would leave a bare "G",
            // though the caller only sends these two.
            string szGx = "G";
            switch (gs.compressedCommand)
            {
                case 0X32: szGx += "0"; break;//G0
                case 0X01: szGx += "1"; break;//G1
            }

            float D = 0.0f, A = 0.0f, D0 = 0.0f, A0 = 0.0f;

            //New G-Code Cartesion Distance
            double dist = Point3D.Distance(startPos, NewGcodeEndCartesion);

            float dst = 0.0f;

            // The last Cartesian F persists across lines, so moves without F reuse the previous
            // feed when their polar feed is computed.
            if (gs.hasF) LastCartesionFeedRate = gs.f;

            // Moves under 1 unit are emitted as one line. Z is written from gs.z without the
            // offset, and A and B are always present.
            if (dist < 1)
            {
                Utils.Convertion.ConvertCartesionToPolarCoodinate(NewGcodeEndCartesion.X, NewGcodeEndCartesion.Y, info, out D, out A);
                szNewGcodeLine = szGx;
                if (gs.hasZ) szNewGcodeLine += " Z" + gs.z.ToString("0.000");
                szNewGcodeLine += " A" + D.ToString("0.000");
                szNewGcodeLine += " B" + A.ToString("0.000");

                // The angle changes since the previous emitted line feed CalculateFeedRate. They
                // are taken before LastDiscRotationA/B are overwritten below.
                lastD = Math.Abs(D - LastDiscRotationA);
                lastA = Math.Abs(A - LastArmRotationB);

                if (gs.hasE) szNewGcodeLine += " E" + gs.e.ToString("0.0000");
                // Feed is recalculated only for G1 (code 1) with nonzero length, and F is written
                // only when it differs from the last polar feed written.
                if (gs.compressedCommand == 1 && dist > 0)
                {
                    dst = Utils.Convertion.CalculateFeedRate((float)dist, lastD, lastA, LastCartesionFeedRate);
                    if (dst != LastPolarFeedRate)
                        szNewGcodeLine += " F" + dst.ToString("0.0000");
                    LastPolarFeedRate = dst;
                }

                LastDiscRotationA = D;
                LastArmRotationB = A;

                if (gs.Type < GCodeEnum.G32) szNewGcodeLine += " " + gs.comment;
                file.WriteLine(szNewGcodeLine);

                return NewGcodeEndCartesion;
            }

            // The 0.001 added to the X difference keeps a vertical move from dividing by zero.
            // Vertical and horizontal moves are handled separately in the loop anyway.
            float k = (NewGcodeEndCartesion.Y - startPos.Y) / (NewGcodeEndCartesion.X - startPos.X + 0.001f);

            double d_angle = Math.Atan(k);

            NewGcodeStartCartesion = startPos;

            // Points are placed every 1 unit along the move. Example: (0,0) to (3,4) has dist 5,
            // so i runs 1 to 4. X steps by 3/5 (0.6, 1.2, 1.8, 2.4) and Y follows the slope (about
            // 0.8, 1.6, 2.4, 3.2).
            for (var i = 1; i < dist; i++)
            {
                Point3D dp = new Point3D();
                // A purely vertical or purely horizontal move steps only one axis by i, with the
                // sign taken from the direction.
                if (NewGcodeEndCartesion.X - startPos.X == 0)
                {
                    dp.X = startPos.X;
                    if (NewGcodeEndCartesion.Y - startPos.Y >= 0)
                        dp.Y = startPos.Y + i;
                    else
                        dp.Y = startPos.Y - i;
                }
                else if (NewGcodeEndCartesion.Y - startPos.Y == 0)
                {
                    dp.Y = startPos.Y;
                    if (NewGcodeEndCartesion.X - startPos.X >= 0)
                        dp.X = startPos.X + i;
                    else
                        dp.X = startPos.X - i;
                }
                else
                {
                    // For diagonal moves X advances by its share of dist per unit, and Y comes
                    // from the slope through the start point.
                    dp.X = (float)(startPos.X + (NewGcodeEndCartesion.X - startPos.X) / dist * i);
                    dp.Y = k * (dp.X - startPos.X) + startPos.Y;
                }

                dp.Z = NewGcodeEndCartesion.Z;

                szNewGcodeLine = szGx;

                dst = (float)Point3D.Distance(dp, NewGcodeStartCartesion);

                // An intermediate point within 0.5 of the end is dropped so the final line is not
                // crowded. Example: dist 4.3 at i=4 leaves 0.3, so the loop breaks.
                if (dist - i > 0.5)
                {
                    Utils.Convertion.ConvertCartesionToPolarCoodinate(dp.X, dp.Y, info, out D, out A);
                    // Z is written only when it changes from the previous point. Subtracting
                    // offset.Z returns it to the file's own coordinates, matching gs.z on the
                    // other lines.
                    if (NewGcodeStartCartesion.Z != dp.Z)
                        szNewGcodeLine += " Z" + (dp.Z - offset.Z).ToString("0.000");
                    // D0 and A0 start at 0, so the first split point writes both angles unless one
                    // is exactly zero. Later points write an angle only when it changes.
                    if (D0 != D) szNewGcodeLine += " A" + D.ToString("0.000");
                    if (A0 != A) szNewGcodeLine += " B" + A.ToString("0.000");

                    // Every split line repeats the same E value from the source line.
                    if (gs.hasE)
                        szNewGcodeLine += " E" + gs.e.ToString("0.0000");
                    if (gs.compressedCommand == 1 && dst > 0)
                    {
                        lastD = Math.Abs(D - LastDiscRotationA);
                        lastA = Math.Abs(A - LastArmRotationB);
                        currentF = Utils.Convertion.CalculateFeedRate(dst, lastD, lastA, LastCartesionFeedRate);
                        if (currentF != LastPolarFeedRate)
                            szNewGcodeLine += " F" + currentF.ToString("0.0000");
                        LastPolarFeedRate = currentF;
                    }

                    LastDiscRotationA = D;
                    LastArmRotationB = A;

                    if (gs.Type < GCodeEnum.G32) szNewGcodeLine += " " + gs.comment;
                    // Split lines are tagged ";Added" to set them apart from lines that correspond
                    // one-to-one with source moves.
                    file.WriteLine(szNewGcodeLine + "     ;Added");
                }
                else break;

                // The previous angles and point advance so the next split line writes only what
                // changed.
                D0 = D;
                A0 = A;
                NewGcodeStartCartesion = dp;
            }

            // The final line lands exactly on the Cartesian end. Its A/B are compared with the
            // last split point; when no split point was written, they are compared with zero.
            Utils.Convertion.ConvertCartesionToPolarCoodinate(NewGcodeEndCartesion.X, NewGcodeEndCartesion.Y, info, out D, out A);
            dst = (float)Point3D.Distance(NewGcodeStartCartesion, NewGcodeEndCartesion);
            szNewGcodeLine = szGx;
            if (gs.hasZ) szNewGcodeLine += " Z" + gs.z.ToString("0.000");
            // Because the loop updates D0 and A0 on each written point, an angle unchanged from
            // the last point is omitted here.
            if (D0 != D) szNewGcodeLine += " A" + D.ToString("0.000");
            if (A0 != A) szNewGcodeLine += " B" + A.ToString("0.000");

            if (gs.hasE)
                szNewGcodeLine += " E" + gs.e.ToString("0.0000");
            if (gs.compressedCommand == 1 && dst > 0)
            {
                lastD = Math.Abs(D - LastDiscRotationA);
                lastA = Math.Abs(A - LastArmRotationB);
                // The feed here is computed with the remaining segment length, which the gate
                // above also uses.
                currentF = Utils.Convertion.CalculateFeedRate(dst, lastD, lastA, LastCartesionFeedRate);
                if (currentF != LastPolarFeedRate)
                    szNewGcodeLine += " F" + currentF.ToString("0.0000");
                LastPolarFeedRate = currentF;
            }

            LastDiscRotationA = D;
            LastArmRotationB = A;

            if (gs.Type < GCodeEnum.G32) szNewGcodeLine += " " + gs.comment;
            file.WriteLine(szNewGcodeLine);

            return NewGcodeEndCartesion;
        }

        /// <summary>
        /// The output goes next to the source with a .pcode extension, replacing any existing file.
        /// Source lines are read in order from the editor's gcodeBytesList. startPos and offset
        /// carry from line to line, so the offset set by an earlier line applies to later moves.
        /// </summary>
        private void PCodeConvertThreadFunc(GcodeActionObject actionObject, PrintSettingsInformation PrintSettingInfo)
        {
            //1. Read Gcode from action Object to GcodeShort List
            //2. With Making new Gcode File
            //      2.1 Read GcodeShort List
            //      2.2 If Not G01 or G00, add new GcodeShot to file
            //      2.3 If G00 or G01, check if coordinate has points quiet faraway. Divide

            string szFn = Path.GetDirectoryName(actionObject.FULLFILENAME);
            string An = Path.GetFileNameWithoutExtension(actionObject.FULLFILENAME);
            // Path.GetFileNameWithoutExtension strips only the last extension, so a.nc.gcode
            // becomes a.nc.pcode.
            szFn = szFn + "\\" + An + ".pcode";

            using (StreamWriter file = new StreamWriter(szFn))
            {
                // A comment header records the source file and the polar settings used for the
                // conversion.
                file.WriteLine("; This file Converted from " + actionObject.FULLFILENAME);
                file.WriteLine("; Polar Print Setting Information:");
                file.WriteLine($";             Bed Diameter: {PrintSettingInfo.BedDiameter}");
                file.WriteLine($";             Arm X Offset: {PrintSettingInfo.PolarArmOffsetX}");
                file.WriteLine($";             Arm Y Offset: {PrintSettingInfo.PolarArmOffsetY}");
                file.WriteLine(";");
                file.WriteLine(";");

                // Both the position and the offset start at the origin, so moves before any offset
                // line are taken as absolute.
                Point3D startPos = new Point3D();
                Point3D offset = new Point3D();
                float pangle = 0, plen = 0;
                foreach (byte[] bytes in actionObject.GcodeEditor.gcodeBytesList)
                {
                    GCodeShort gsShort = new GCodeShort(bytes);
                    gsShort.parse();
                    // Comment lines are copied through unchanged.
                    if (gsShort.IsCommentLine)
                    {
                        file.WriteLine(gsShort.Text);
                        continue;
                    }
                    switch (gsShort.compressedCommand)
                    {
                        // Only these two codes are split and converted; the returned end point
                        // becomes the next start.
                        case 0x32://G0
                        case 0x01://G1
                            startPos = ConvertShortToPolarCode(file, gsShort, startPos, offset, PrintSettingInfo);
                            break;

                        // This code clears the offset for later moves; the line itself is not
                        // written.
                        case 0X35://G53
                            offset.Zero();
                            break;

                        // These six codes replace the offset on each axis the line gives, not add
                        // to it. An axis the line omits keeps its old offset, and the line itself
                        // is not written.
                        case 0X36:
                        case 0X37:
                        case 0X38:
                        case 0X39:
                        case 0X3A:
                        case 0X3B:
                            if (gsShort.hasX) offset.X = gsShort.x;
                            if (gsShort.hasY) offset.Y = gsShort.y;
                            if (gsShort.hasZ) offset.Z = gsShort.z;
                            break;

                        // Every other command is copied as-is, with no polar rewrite.
                        default:
                            file.WriteLine(gsShort.Text);
                            break;
                    }
                }
            }
        }

        #endregion Convert to Polar G-Code

        #region Mesh Boolean

        /// <summary>
        /// type 0 is union, 1 is subtract and 2 is intersection. Any other value writes nothing,
        /// since Subtracted stays false.
        /// </summary>
        public void ProcessStlBoolean(int type)
        {
            List<ActionObject> ao = GetSelectedActionObjectList(ActionType.Project);
            List<STLActionObject> stlList = new List<STLActionObject>();

            foreach (ActionObject ao1 in ao)
            {
                if (ao1.actionType == ActionType.STEPFIle || ao1.actionType == ActionType.STLFile)
                {
                    stlList.Add((STLActionObject)ao1);
                }
            }

            if (stlList.Count == 0)
            {
                MessageBox.Show("Please select the STL Objects");
                return;
            }

            // Exactly two STL/STEP objects must be selected, and their order in the selection list
            // decides which is A and which is B.
            if (stlList.Count != 2)
            {
                MessageBox.Show("Please select only two Stl(Step) objects");
                return;
            }

            STLActionObject A = stlList[0];
            STLActionObject B = stlList[1];

            string An, Bn;
            // Only the first letter of each file name is used, upper-cased. Example: gear.stl and
            // box.stl give Subtract_GB.stl, so pairs with the same initials overwrite each other.
            An = Path.GetFileNameWithoutExtension(A.FULLFILENAME).ToUpper().ElementAt(0).ToString();
            Bn = Path.GetFileNameWithoutExtension(B.FULLFILENAME).ToUpper().ElementAt(0).ToString();
            string sFileName = Constants.STL_COMPOSITON_DIR;
            if (!Directory.Exists(Constants.STL_COMPOSITON_DIR))
            {
                Directory.CreateDirectory(Constants.STL_COMPOSITON_DIR);
            }

            bool Subtracted = false;

            Csg.Vector3D AMN = new Csg.Vector3D((double)A.XMin, (double)A.YMin, (double)A.ZMin);
            Csg.Vector3D AMX = new Csg.Vector3D((double)A.XMax, (double)A.YMax, (double)A.ZMax);
            Csg.Vector3D BMN = new Csg.Vector3D((double)B.XMin, (double)B.YMin, (double)B.ZMin);
            Csg.Vector3D BMX = new Csg.Vector3D((double)B.XMax, (double)B.YMax, (double)B.ZMax);

            Csg.Vector3D AO = new Csg.Vector3D((double)A.xOffset, (double)A.yOffset, (double)A.zOffset);
            Csg.Vector3D BO = new Csg.Vector3D((double)B.xOffset, (double)B.yOffset, (double)B.zOffset);
            Csg.Vector3D scaleA = new Csg.Vector3D((double)A.scaleX, (double)A.scaleY, (double)A.scaleZ);
            Csg.Vector3D scaleB = new Csg.Vector3D((double)B.scaleX, (double)B.scaleY, (double)B.scaleZ);
            Csg.Vector3D rotateA = new Csg.Vector3D((double)A.rotationX, (double)A.rotationY, (double)A.rotationZ);
            Csg.Vector3D rotateB = new Csg.Vector3D((double)B.rotationX, (double)B.rotationY, (double)B.rotationZ);

            Csg.Matrix4x4 mA = CSGLib.CSGUtils.GetMatrix4X4(AMN, AMX, AO, rotateA, scaleA);
            Csg.Matrix4x4 mB = CSGLib.CSGUtils.GetMatrix4X4(BMN, BMX, BO, rotateB, scaleB);

            // Each operand is passed with its own transform matrix, so the operation uses the
            // objects as placed, scaled and rotated in the scene.
            switch (type)
            {
                case 0:
                    sFileName = sFileName + "Union_" + An + Bn + ".stl";
                    Subtracted = CSGLib.CSGUtils.Union(A.FULLFILENAME, mA, B.FULLFILENAME, mB, sFileName);
                    break;

                case 1:
                    sFileName = sFileName + "Subtract_" + An + Bn + ".stl";
                    Subtracted = CSGLib.CSGUtils.Subtract(A.FULLFILENAME, mA, B.FULLFILENAME, mB, sFileName);
                    break;

                case 2:
                    sFileName = sFileName + "Intersection_" + An + Bn + ".stl";
                    Subtracted = CSGLib.CSGUtils.Intersection(A.FULLFILENAME, mA, B.FULLFILENAME, mB, sFileName);
                    break;
            }

            // The result file is opened only when the CSG call reports success.
            if (Subtracted)
            {
                openSTLandAdd2Treeview(sFileName);
            }
        }

        #endregion Mesh Boolean

        #region GeComposer tools

        private void splitContainerComposeer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The splitter's name and new distance are reported only if a handler is subscribed.
            if (SetSplitComposerValue != null) SetSplitComposerValue(splitContainerComposeer.Name, splitContainerComposeer.SplitterDistance);
        }

        private void splitContainerProperties_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (SetSplitComposerValue != null) SetSplitComposerValue(splitContainerProperties.Name, splitContainerProperties.SplitterDistance);
        }

        #endregion GeComposer tools

        private void panelOffset_Load(object sender, EventArgs e)
        {
        }

        private void buttonMakeG1UniformSpeedFromThisLayer_Click(object sender, EventArgs e)
        {
            // The speed is passed boxed as a float, together with the start layer, and the work
            // runs on a new thread so the UI does not block.
            Thread nt = new Thread(() => MakeG1PrintSpeedUniform((object)(float)NudUniformPrintSpeed.Value, (int)NUDStartLayerforSettingG1Speed.Value));
            nt.Start();
        }

        private void NUDZebraParam_ValueChanged(object sender, EventArgs e)
        {
            // Zebra values take effect only in zebra mode, which rebuilds the scaffold and
            // redraws.
            if (panelBioScaffold.cbScaffoldZebraMode.Checked)
            {
                panelBioScaffold.UpdateScaffold(false);
                RequestReDraw3D();
            }
        }

        private void btnDeletePrevReceipe_Click(object sender, EventArgs e)
        {
            // Clearing the field empties the recipe used for G-code generation. The box's Text and
            // Tag are cleared as well, because the context-menu handlers read the file path from
            // Tag.
            PreRecipeForGcode = "";
            PreRecipeForGcodeeGeneration.Text = "";
            PreRecipeForGcodeeGeneration.Tag = "";
        }

        private void btnDeletePostReceipe_Click(object sender, EventArgs e)
        {
            PostRecipeForGcode = "";
            PostRecipeForGcodeeGeneration.Text = "";
            PostRecipeForGcodeeGeneration.Tag = "";
        }

        private void btnDeleteZebraPrevRecipes_Click(object sender, EventArgs e)
        {
            // Clears the zebra header recipe in both the text box (Text and Tag) and the stored
            // path.
            textBoxZebraHeaderRecipe.Text = "";
            textBoxZebraHeaderRecipe.Tag = "";
            ZebraHeaderRecipeFilePath = "";
        }

        private void btnDeleteZebraPostRecipes_Click(object sender, EventArgs e)
        {
            textBoxZebraFooterRecipe.Text = "";
            textBoxZebraFooterRecipe.Tag = "";
            ZebraFooterRecipeFilePath = "";
        }

        private void RecipeOpenFolderLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The clicked item's owner menu gives the TextBox that opened it, and that box's Tag
            // holds the recipe file path.
            ToolStripMenuItem toolStip = sender as ToolStripMenuItem;
            ContextMenuStrip toolStip2 = toolStip.Owner as ContextMenuStrip;
            TextBox txt = toolStip2.SourceControl as TextBox;
            // A box with no stored path (null Tag) does nothing.
            if (txt.Tag == null) return;
            String FolderPath = Path.GetDirectoryName((string)txt.Tag);

            OpenWindowsExplorer(FolderPath);
        }

        private void RecipeOpenFileInNotepadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStip = sender as ToolStripMenuItem;
            ContextMenuStrip toolStip2 = toolStip.Owner as ContextMenuStrip;
            TextBox txt = toolStip2.SourceControl as TextBox;
            if (txt.Tag == null) return;
            string filePath = (string)txt.Tag;
            try
            {
                // The file opens in Notepad++ with its path quoted. If that launch throws, it
                // falls back to notepad.exe.
                Process.Start("notepad++.exe", "\"" + filePath + "\"");
            }
            catch (System.Exception)
            {
                Process.Start("notepad.exe", filePath);
            }
        }
    }
}
