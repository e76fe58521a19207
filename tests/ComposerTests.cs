/*
 * Drives the project composer control directly, hosted in a shown form, and checks the tree of
 * action objects, their offsets, the panel values and the files written. It calls public methods,
 * reaches private handlers through reflection and simulates mouse input. Each test gets a fresh
 * composer and a fresh temporary folder from the constructor, and Dispose removes both. The Write
 * and Cube helpers put input files into that folder. Children reads the root's child nodes anew on
 * every call, so each assertion sees the tree as it stands after the step before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Repetrel;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>The project composer's jobs, through the control as the main window creates it (shown in a form).</summary>
    [Collection("ProjectComposer")]
    public class ComposerTests : IDisposable
    {
        /// <summary>
        /// A GUID without dashes makes the folder unique to this test instance, so no two tests
        /// share input or output files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "pc-" + Guid.NewGuid().ToString("N"));
        readonly Form form = new Form();
        readonly ProjectComposer pc;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with an empty composer.
        /// </summary>
        public ComposerTests()
        {
            Directory.CreateDirectory(dir);
            pc = new ProjectComposer();
            pc.Dock = DockStyle.Fill;
            form.Controls.Add(pc);
            // The form is shown so the composer and its tree get window handles before any test
            // touches them.
            form.Show();
            // Processing the messages queued by Show lets layout finish, so node bounds (used by
            // ClickNode) are real.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
            // Failures such as a file still held open are swallowed, so cleanup never fails a
            // test.
            try { Directory.Delete(dir, true); } catch (Exception) { }
        }

        string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        // A closed 10 mm cube (12 triangles, outward windings) as ASCII STL, placed at the origin.
        string Cube(string name)
        {
            // The eight corners of the 0..10 cube: indices 0-3 form the bottom face at z 0 and 4-7
            // the top face at z 10.
            float[][] v = { new float[] { 0, 0, 0 }, new float[] { 10, 0, 0 }, new float[] { 10, 10, 0 }, new float[] { 0, 10, 0 },
                            new float[] { 0, 0, 10 }, new float[] { 10, 0, 10 }, new float[] { 10, 10, 10 }, new float[] { 0, 10, 10 } };
            // Two triangles per face. For example, the bottom pair (0,2,1) and (0,3,2) crosses to
            // (0,0,-100), pointing down and out of the cube.
            int[][] f = { new[] { 0, 2, 1 }, new[] { 0, 3, 2 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 }, new[] { 0, 1, 5 }, new[] { 0, 5, 4 },
                          new[] { 1, 2, 6 }, new[] { 1, 6, 5 }, new[] { 2, 3, 7 }, new[] { 2, 7, 6 }, new[] { 3, 0, 4 }, new[] { 3, 4, 7 } };
            StringBuilder sb = new StringBuilder("solid cube\n");
            foreach (int[] t in f)
            {
                // Every normal is written as zero, so only the vertex order carries the
                // orientation.
                sb.Append("facet normal 0 0 0\nouter loop\n");
                // The invariant culture keeps a dot as the decimal separator whatever the
                // machine's locale.
                foreach (int i in t) sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "vertex {0} {1} {2}\n", v[i][0], v[i][1], v[i][2]);
                sb.Append("endloop\nendfacet\n");
            }
            return Write(name, sb.Append("endsolid cube\n").ToString());
        }

        /// <summary>
        /// Nodes[0] is the project root. The cast throws if any child is not an
        /// ActionObjectTreeNode.
        /// </summary>
        List<ActionObjectTreeNode> Children => pc.treeViewActionObjects.Nodes[0].Nodes.Cast<ActionObjectTreeNode>().ToList();

        /// <summary>
        /// Finds a method by name and by the runtime types of args, public or not, and runs it on
        /// target. Each arg must be non-null, because its GetType picks the overload.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            // With the default binder, an argument whose type is assignable to the parameter still
            // matches, as when the composer is passed as the object sender.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);
        }

        [Fact]
        public void FilesOfEachTypeJoinTheTreeAndTheRecentMenu()
        {
            // Two feed moves; the first sets the feed rate 1200.
            string gcode = Write("part.gcode", "G1 X10 Y0 F1200\nG1 X10 Y10\n");
            string stl = Cube("cube.stl");
            // A metric drill file whose header defines tools T1 (0.8) and T2 (1.2), followed by
            // three T1 holes and two T2 holes. Those five positions, sorted, are the points
            // expected below.
            string drl = Write("board.drl", "M48\nMETRIC\nT1C0.8\nT2C1.2\n%\nT1\nX10.0Y10.0\nX20.0Y10.0\nX20.0Y20.0\nT2\nX5.0Y30.0\nX40.0Y30.0\nM30\n");
            // Six probe points in two rows: y 0 at Z 0.2 and y 10 at Z 0.4. X spans 0..20 and Y
            // spans 0..10, the bounds asserted below.
            string pcd = Write("scan.pcd", "G50 X0 Y0 Z5\nX0 Y0 Z0.2 Q30\nX10 Y0 Z0.2 Q40\nX20 Y0 Z0.2 Q45\nX0 Y10 Z0.4 Q35\nX10 Y10 Z0.4 Q50\nX20 Y10 Z0.4 Q55\n");
            // Gerber format 3.4 in millimetres, so X100000 is 10 mm. One 0.2 mm round aperture
            // draws a line from the origin to x 10.
            string gbr = Write("board.gtl", "%FSLAX34Y34*%\n%MOMM*%\n%ADD10C,0.2*%\nD10*\nX0Y0D02*\nX100000Y0D01*\nM02*\n");
            string plt = Write("plot.plt", "IN;PU0,0;PD400,0;PD400,400;PU;");
            string svg = Write("shape.svg", "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"20mm\" height=\"10mm\" viewBox=\"0 0 20 10\"><rect x=\"1\" y=\"1\" width=\"5\" height=\"5\"/></svg>");
            // The text object is the XmlSerializer form of a FontActionObject, so the composer can
            // read back TEXT and ISSERIALNUMBER.
            string hytxt = Path.Combine(dir, "label.hytxt");
            using (FileStream fs = File.Create(hytxt))
                new System.Xml.Serialization.XmlSerializer(typeof(FontActionObject)).Serialize(fs, new FontActionObject { TEXT = "SN0001", ISSERIALNUMBER = true });

            // Each opener appends one node under the root in call order. The two sequence
            // assertions below rely on that order.
            pc.openGCodeandAdd2Treeview(gcode);
            pc.openSTLandAdd2Treeview(stl);
            pc.openDRLandAdd2Treeview(drl);
            pc.openPCDandAdd2Treeview(pcd);
            pc.openGBRandAdd2Treeview(gbr);
            pc.openPlotandAdd2Treeview(plt);
            pc.openSVGandAdd2Treeview(svg);
            pc.openHYTEXTandAdd2Treeview(hytxt);
            // A .dxf file with no drawing in it is expected to add no node, so the tree keeps
            // eight children.
            pc.openDXFandAdd2Treeview(Write("notes.dxf", "not a drawing\n"));   // adds nothing

            Assert.Equal(new[] { TreeNodeType.GCode, TreeNodeType.STL, TreeNodeType.Drl, TreeNodeType.PointCloud, TreeNodeType.Gerber,
                TreeNodeType.HPGL, TreeNodeType.SVG, TreeNodeType.Text }, Children.Select(n => n.TREENODETYPE).ToArray());
            Assert.Equal(new[] { ActionType.Gcode, ActionType.STLFile, ActionType.DrillFile, ActionType.PointCloud, ActionType.Gerber,
                ActionType.HPGL, ActionType.SVG, ActionType.Text }, Children.Select(n => n.ACTIONOBJECT.actionType).ToArray());
            // latestNode follows the node added last, here the text object at index 7.
            Assert.Same(Children[7], pc.latestNode);
            Assert.Equal("SN0001", Children[7].ACTIONOBJECT.TEXT);
            // The drill holes keep the file's places, in the print code too.
            DrillActionObject drill = (DrillActionObject)Children[2].ACTIONOBJECT;
            // Sorting the tuples by X, then Y, makes the order of holes in the file irrelevant.
            Assert.Equal(new[] { (5f, 30f), (10f, 10f), (20f, 10f), (20f, 20f), (40f, 30f) }, drill.PathPoints.Select(p => (p.X, p.Y)).OrderBy(p => p).ToArray());
            // The hole at 40,30 is expected as a rapid move written with whole-number coordinates.
            Assert.Contains("G0 X40 Y30", drill.GcodeEditor.Text);
            // The point cloud's probe points give two layers and its bounds.
            PointCloudActionObject cloud = (PointCloudActionObject)Children[3].ACTIONOBJECT;
            Assert.Equal(2, cloud.ListLayerInfos.Count);
            Assert.Equal((0f, 20f, 0f, 10f), (cloud.XMin, cloud.XMax, cloud.YMin, cloud.YMax));

            // Set before the drop-down is built, so its history entries call back into this
            // composer.
            Utils.RegMemory.OpenRecentFileHandler = pc.OpenRecentFileHandler;
            // The G-code item's drop-down lists the file just opened, and its entry reopens it.
            Call(pc, "addGcodeFileToolStripMenuItem_MouseOver", pc.TSMIEdit_AddObjects.DropDownItems["addGcodeFileToolStripMenuItem"], EventArgs.Empty);
            // The pattern yields null when the item is missing or is not a menu item, and the
            // NotNull assertion then reports it.
            ToolStripItem recent = pc.TSMIEdit_AddObjects.DropDownItems["addGcodeFileToolStripMenuItem"] is ToolStripMenuItem m
                ? m.DropDownItems.Cast<ToolStripItem>().FirstOrDefault(i => i.Text.Contains("part.gcode")) : null;
            Assert.NotNull(recent);
            recent.PerformClick();
            // Reopening from the history adds a ninth node rather than reusing the first G-code
            // node.
            Assert.Equal(9, Children.Count);
            Assert.Equal(gcode, Children[8].ACTIONOBJECT.FULLFILENAME);

            // A picture by name (the command line, a second start, a drop) becomes the picture object.
            string jpg = Path.Combine(dir, "photo.jpg");
            // A real 4x4 JPEG, so the picture loader gets a decodable image.
            using (var bmp = new System.Drawing.Bitmap(4, 4)) bmp.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            pc.OpenandSaveRecent(jpg);
            // The picture becomes the tenth child, after the nine nodes above.
            Assert.IsType<HyBitmapActionObject>(Children[9].ACTIONOBJECT);
        }

        [Fact]
        public void SelectionIsCentredArrangedResetAndUndone()
        {
            // The expected offsets below put the bed centre at x 100, y 75.
            pc.setBedSize(100, 200, 150);
            pc.openSTLandAdd2Treeview(Cube("a.stl"));
            pc.openSTLandAdd2Treeview(Cube("b.stl"));
            // Both cubes load at the origin. Moving b 30 mm makes the pair span x 0..40 and y
            // 0..10.
            ActionObject a = Children[0].ACTIONOBJECT, b = Children[1].ACTIONOBJECT;
            b.xOffset = 30;

            // Selecting the root selects the group of everything under it.
            pc.SelectAllActionObjects();
            // Three nodes are selected: the root and its two children.
            Assert.Equal(3, pc.treeViewActionObjects.SelectedNodes.Count);
            Assert.True(a.ISSELECTED && b.ISSELECTED);

            pc.MoveCenterActionObjects();
            // The pair spans x 0..40, so it moves by 100 - 20 = 80 and by 75 - 5 = 70 in y.
            Assert.Equal(80f, a.xOffset, 3);
            // b keeps its 30 mm gap from a: 30 + 80 = 110.
            Assert.Equal(110f, b.xOffset, 3);
            Assert.Equal(70f, b.yOffset, 3);

            // One undo reverts the move of both objects, and redo replays it.
            pc.undoAction();
            Assert.Equal(0f, a.xOffset, 3);
            Assert.Equal(30f, b.xOffset, 3);
            pc.redoAction();
            Assert.Equal(110f, b.xOffset, 3);

            // a holds the pair's lowest x and y, so the corner move brings it back to 0,0.
            pc.MoveCornerActionObjects();
            Assert.Equal(0f, a.xOffset, 3);
            Assert.Equal(0f, a.yOffset, 3);

            // The reset sets offsets back to 0 and scale back to 1.
            pc.ResetOffsetActionObjects();
            Assert.Equal(0f, b.xOffset, 3);
            Assert.Equal(1f, b.scaleX, 3);

            // Arranging puts the first object on the bed centre and the next one to its right.
            pc.ArrangeAllActionObject();
            // The 10 mm cube centred on the bed: 100 - 5 = 95 in x and 75 - 5 = 70 in y.
            Assert.Equal(95f, a.xOffset, 3);
            Assert.Equal(70f, a.yOffset, 3);
            // b starts no further left than a ends, so the two do not overlap in x.
            Assert.True(b.GetRect(true).MinX >= a.GetRect(true).MaxX);
        }

        [Fact]
        public void AMissingParameterFileLeavesEditsWorking()
        {
            pc.openGCodeandAdd2Treeview(Write("e.gcode", "G1 X1 Y1\n"));

            // The file does not exist. The load must neither throw nor stop later control changes
            // from reaching objects.
            pc.LoadParameters(Path.Combine(dir, "gone.txt"));
            pc.NudPower.Value = 42;

            // The freshly opened object is the one edited, so the power value lands on it.
            Assert.Equal(42, Children[0].ACTIONOBJECT.LASERPOWER);
        }

        [Fact]
        public void PanelEditsReachTheSelectedObjectsAndReadBack()
        {
            pc.openGCodeandAdd2Treeview(Write("p.gcode", "G1 X1 Y1\n"));
            ActionObject ao = Children[0].ACTIONOBJECT;

            // Each control change goes straight to the selected object, here the only one,
            // selected as it was opened.
            pc.NudFeedRate.Value = 1234;
            pc.NudHeadIndex.Value = 3;
            pc.panelOffset.NUDXOffset.Value = 12.5m;

            Assert.Equal(1234, ao.FEEDRATE);
            Assert.Equal(3, ao.ToolPosition);
            Assert.Equal(12.5f, ao.xOffset, 3);

            // With nothing selected an edit reaches no object; loading the object's values restores the controls.
            pc.UnSelectAllActionObjects();
            // With nothing selected, the value 10 stays in the control alone. Loading from ao then
            // puts 1234 back.
            pc.NudFeedRate.Value = 10;
            pc.LoadGUIFromActionObjectProperties(ao);
            Assert.Equal(1234m, pc.NudFeedRate.Value);
            Assert.Equal(12.5m, pc.panelOffset.NUDXOffset.Value);

            // A click on a node makes its object the one edited, each with its own values.
            pc.openDXFandAdd2Treeview(Write("part.dxf", "0\nSECTION\n2\nENTITIES\n0\nLINE\n8\n0\n10\n0\n20\n0\n30\n0\n11\n10\n21\n0\n31\n0\n0\nENDSEC\n0\nEOF\n"));
            ActionObject dxf = Children[1].ACTIONOBJECT;
            dxf.FEEDRATE = 700;
            // A click selects only that node's object, so the panel shows that object's own feed
            // rate.
            ClickNode(Children[0]);
            Assert.Equal(1234m, pc.NudFeedRate.Value);
            ClickNode(Children[1]);
            Assert.Equal(700m, pc.NudFeedRate.Value);
            // The offset now reaches only dxf; ao keeps its 12.5.
            pc.panelOffset.NUDXOffset.Value = 5;
            Assert.Equal(5f, dxf.xOffset, 3);
            Assert.Equal(12.5f, ao.xOffset, 3);

            // The Repeat tab: 2 by 1 at 40 mm with Preview adds one copy 40 mm away.
            pc.NUDRepeatNumberX.Value = 2;
            pc.NUDXRepeatOffset.Value = 40;
            pc.CBRepeatPreview.Checked = true;
            Call(pc, "RepeatActionOjbectApply_Click", pc, EventArgs.Empty);
            Assert.Equal(3, Children.Count);
            Assert.Equal(45f, Children[2].ACTIONOBJECT.xOffset, 3);

            // The editor's menu: a reset clears the object's X/Y offset, find and replace changes its text.
            ClickNode(Children[0]);
            // The menu items are reached by position: item 2 resets the offset and item 5 opens
            // find and replace.
            ContextMenuStrip menu = ao.GcodeEditor.ContextMenuStrip;
            menu.Items[2].PerformClick();
            Assert.Equal((0f, 0f), (ao.xOffset, ao.yOffset));
            // Characters 3 and 4 of "G1 X1 Y1" are "X1", which seeds the find box.
            ao.GcodeEditor.Select(3, 2);
            menu.Items[5].PerformClick();
            Assert.Equal("X1", pc.panelFindReplace.txtFind.Text);
            pc.panelFindReplace.txtReplace.Text = "X9";
            pc.panelFindReplace.btnReplaceAll.PerformClick();
            Assert.StartsWith("G1 X9 Y1", ao.GcodeEditor.Text);
        }

        // A left click on the node, as the mouse gives it.
        void ClickNode(TreeNode node)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pc.treeViewActionObjects, new object[] { e });
        }

        [Fact]
        public void ParameterFileSavesAndLoadsTheControls()
        {
            string file = Path.Combine(dir, "params.txt");
            pc.NudZUpClear.Value = 7.5m;
            pc.cbCoolant.Checked = true;
            pc.NudFeedRate.Value = 2200;
            // The controls are then changed, so the load must restore each value rather than leave
            // it as it was.
            pc.SaveParameters(file);

            pc.NudZUpClear.Value = 1;
            pc.cbCoolant.Checked = false;
            pc.NudFeedRate.Value = 3;
            pc.LoadParameters(file);

            Assert.Equal(7.5m, pc.NudZUpClear.Value);
            Assert.True(pc.cbCoolant.Checked);
            Assert.Equal(2200m, pc.NudFeedRate.Value);
            // The update flag is expected to be down once loading ends.
            Assert.False(pc.UpdatingActionObjectFlag);
        }

        [Fact]
        public void AllObjectsGcodeGoesToThePrintFileBetweenHeaderAndEnding()
        {
            pc.openGCodeandAdd2Treeview(Write("one.gcode", "G1 X1 Y2\n"));
            pc.openGCodeandAdd2Treeview(Write("two.gcode", "G1 X3 Y4\n"));
            ProjectActionObject root = pc.GetProjectActionObject();
            string print = Path.Combine(dir, "print.gcode");

            int lines;
            // The order of a print file: header, every object's code, then the ending.
            using (StreamWriter sw = new StreamWriter(print))
            {
                sw.Write(root.CreateGcodeHeader());
                // Returns the count of object lines written: 2, one from each file.
                lines = pc.WriteAllObjectsGcodeToPrintFile(sw);
                sw.Write(root.CreateEndingGcode());
            }

            string[] text = File.ReadAllLines(print);
            int first = Array.IndexOf(text, "G1 X1 Y2"), second = Array.IndexOf(text, "G1 X3 Y4");
            Assert.Equal(2, lines);
            // Expected order in the file: header marker, first object line, second object line,
            // ending marker.
            Assert.True(Array.IndexOf(text, "G90 ; absolute") < first && first < second && second < Array.IndexOf(text, "; Ending"));

            // The print list finds the objects under the project node and counts their lines.
            pc.CreateGCodeLists();
            Assert.Equal(2, pc.GCodeDXFTextActionActionObjectsToPrint.Count);
            Assert.Equal(2, pc.numberOfLinesOfGCodeToPrint);

            // The repeat file holds the chosen header and ending recipes around the objects' code.
            pc.PreRecipeForGcode = Write("pre.gcode", "; pre recipe");
            pc.PostRecipeForGcode = Write("post.gcode", "; post recipe");
            // The repeat output goes into a folder named after the project file, here
            // job/job_1x1.nc.gcode. The folder is created first so the handler can write into it.
            root.fullFileName = Path.Combine(dir, "job.hyproj");
            Directory.CreateDirectory(Path.Combine(dir, "job"));
            pc.SelectAllActionObjects();
            pc.CBRepeatPreview.Checked = true;
            // A private handler, hence Call with the composer as sender.
            Call(pc, "RepeatGenerateGcode_Click", pc, EventArgs.Empty);
            string repeat = File.ReadAllText(Path.Combine(dir, "job", "job_1x1.nc.gcode"));
            Assert.StartsWith("; pre recipe", repeat);
            Assert.True(repeat.IndexOf("G1 X3 Y4") > 0 && repeat.IndexOf("G1 X3 Y4") < repeat.IndexOf("; post recipe"));
        }

        [Fact]
        public void GcodeBecomesPolarPcode()
        {
            string gcode = Write("arc.gcode", "; start\nG0 X0 Y0\nG1 X5 Y0 F600\n");
            pc.openGCodeandAdd2Treeview(gcode);
            GcodeActionObject ao = (GcodeActionObject)Children[0].ACTIONOBJECT;

            // The converter runs on this thread with the composer's print settings, so the .pcode
            // file exists when the call returns.
            Call(pc, "PCodeConvertThreadFunc", ao, pc.PrintSettingsInfo);

            string pcode = Path.Combine(dir, "arc.pcode");
            // When nothing is found under the combined path, the name joined with a backslash is
            // tried instead.
            if (!File.Exists(pcode)) pcode = dir + "\\arc.pcode";
            string[] lines = File.ReadAllLines(pcode);
            // Comment lines pass into the P-code unchanged.
            Assert.Contains("; start", lines);
            // The 5 mm move is cut into steps of about 1 mm, each a disc (A) and arm (B) move.
            Assert.True(lines.Count(l => l.StartsWith("G1") && l.Contains(" A") && l.Contains(" B")) >= 5);
        }

        [Fact]
        public void FlippedStlIsWrittenAndTheCompositionSaved()
        {
            // A tetrahedron, so the mirror shows: its corner (0,10,0) placed at x 5 mirrors to x 15.
            string tetra = Write("flip.stl", "solid t\n" +
                "facet normal 0 0 0\nouter loop\nvertex 0 0 0\nvertex 0 10 0\nvertex 10 0 0\nendloop\nendfacet\n" +
                "facet normal 0 0 0\nouter loop\nvertex 0 0 0\nvertex 10 0 0\nvertex 0 0 10\nendloop\nendfacet\n" +
                "facet normal 0 0 0\nouter loop\nvertex 0 0 0\nvertex 0 0 10\nvertex 0 10 0\nendloop\nendfacet\n" +
                "facet normal 0 0 0\nouter loop\nvertex 10 0 0\nvertex 0 10 0\nvertex 0 0 10\nendloop\nendfacet\nendsolid t\n");
            pc.openSTLandAdd2Treeview(tetra);
            // Places the tetrahedron over x 5..15.
            Children[0].ACTIONOBJECT.xOffset = 5;

            // Mirrors the selected STL across X into a new file and a new node.
            pc.ProcessStlFilp("X");

            // The result goes to C:\Repetrel\Composition\ (under the working folder here) and into the tree.
            string mirror = "C:/Repetrel/Composition/Mirror_flip.stl";
            // Backslashes become slashes, so GetFileName finds the name whichever separator the
            // path uses.
            Assert.Equal("Mirror_flip.stl", Path.GetFileName(Children[1].ACTIONOBJECT.FULLFILENAME.Replace('\\', '/')));
            Utils.StlObject mirrored = new Utils.StlObject();
            mirrored.LoadBytes(File.ReadAllBytes(mirror));
            var corners = mirrored.triangles.SelectMany(t => new[] { t.p1, t.p2, t.p3 }).ToList();
            Assert.Equal(4, mirrored.triangles.Count);
            Assert.Contains(corners, c => Math.Abs(c.X - 15) < 1e-3 && Math.Abs(c.Y - 10) < 1e-3);
            // The lowest x stays 5: the mirror maps x to 20 - x inside the object's own span
            // 5..15, so 5 becomes 15.
            Assert.Equal(5f, corners.Min(c => c.X), 3);

            string composition = Path.Combine(dir, "all.stl");
            pc.SelectAllActionObjects();
            // The slice list and the triangle total are cleared before the search, so they count
            // only the STL nodes selected now.
            pc.STLActionActionObjectsToSlice.Clear();
            // Reset to zero so the total holds only this search's triangles.
            pc.numberofTrianglesinAllMeshescombined = 0;
            pc.SearchForSelectedStlsRecursively(pc.treeViewActionObjects.Nodes);
            pc.saveComposition(composition);
            Utils.StlObject saved = new Utils.StlObject();
            saved.LoadBytes(File.ReadAllBytes(composition));
            // The saved composition holds every counted triangle, one set per selected STL node.
            Assert.Equal(pc.numberofTrianglesinAllMeshescombined, saved.triangles.Count);
            // The placement at x 5 survives into the saved mesh.
            Assert.Equal(5f, saved.triangles.Min(t => Math.Min(t.p1.X, Math.Min(t.p2.X, t.p3.X))), 3);
        }

        [Fact]
        public void ScratchGcodeAndPointCloudReuseTheirNodes()
        {
            pc.newGCodeandAdd2Treeview("G1 X1 Y1\n");
            // The second scratch G-code replaces the text in the node the first one made.
            pc.newGCodeandAdd2Treeview("G1 X2 Y2\n");
            pc.newPCDandAdd2Treeview("X0 Y0 Z1\nX1 Y1 Z2\n");

            Assert.Equal(2, Children.Count);
            // Carriage returns are stripped, so the comparison does not depend on the editor's
            // line endings.
            Assert.Equal("G1 X2 Y2\n", Children[0].ACTIONOBJECT.GcodeEditor.Text.Replace("\r", ""));
            Assert.Equal(ActionType.PointCloud, Children[1].ACTIONOBJECT.actionType);
        }

        [Fact]
        public void AutoImportTimerPicksUpTheSlicedGcodeOnce()
        {
            pc.GcodeAutoLoadFileName = Write("sliced.gcode", "G1 X1 Y1\n");

            // Two ticks: the first imports the file and clears the name, so the second finds
            // nothing to load.
            Call(pc, "timer1_Tick", pc, EventArgs.Empty);
            Call(pc, "timer1_Tick", pc, EventArgs.Empty);

            Assert.Single(Children);
            Assert.Equal(ActionType.Gcode, Children[0].ACTIONOBJECT.actionType);
            Assert.Equal("", pc.GcodeAutoLoadFileName);
        }
    }
}
