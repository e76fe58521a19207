/*
 * Covers saving a project tree to XML and reading it back with its node types and objects, and the
 * slicing path that runs an STL through a slicer executable and opens the G-code it writes. The
 * tree test serializes SerializableTreeCollection the way the main window does and checks that
 * each level comes back. The slice tests change global configuration singletons, so they record
 * the old values and put them back when done.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Repetrel.view;
using Repetrel.view.utils;
using Utils;
using Xunit;

namespace Repetrel.Tests
{
    /// <summary>
    /// Checks the project-tree round trip and the mapping from object kinds to tree node types.
    /// </summary>
    public class ComponentsProjectTreeTests
    {
        [Fact]
        public void ProjectTreeIsSavedToXmlAndReadBackWithItsNodeTypes()
        {
            // A fresh folder under the system temp path is made for each run and removed in the
            // finally block, even when an assert fails.
            string folder = Path.Combine(Path.GetTempPath(), "components-tree-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                TreeView tree = new TreeView();
                // The root carries no object, while getTreeNodeType maps each child object to its
                // node type.
                ActionObjectTreeNode root = new ActionObjectTreeNode(TreeNodeType.Project, null, "Main", "");
                tree.Nodes.Add(root);
                GcodeActionObject gcode = new GcodeActionObject { FULLFILENAME = "/parts/bracket.gcode", TEXT = "bracket" };
                ActionObjectTreeNode gcodeNode = new ActionObjectTreeNode(SerializableTreeCollection.getTreeNodeType(gcode), gcode, "bracket", "/parts/bracket.gcode");
                root.Nodes.Add(gcodeNode);
                STLActionObject stl = new STLActionObject { FULLFILENAME = "/parts/cover.stl", TEXT = "cover" };
                // The STL node hangs under the G-code node, so the round trip must keep nesting
                // deeper than one level.
                gcodeNode.Nodes.Add(new ActionObjectTreeNode(SerializableTreeCollection.getTreeNodeType(stl), stl, "cover", "/parts/cover.stl"));

                // Saved and read as the main window's saveProject and OpenandLoadProject do.
                string projectFile = Path.Combine(folder, "job.hyproj");
                SerializableTreeCollection treeData = SerializableTreeCollection.convertTreeNodeCollection(tree, projectFile);
                // hotHeadSettings is set on the data after conversion and must survive
                // serialization alongside the tree.
                treeData.hotHeadSettings = "head11|head12";
                XmlSerializer serializer = new XmlSerializer(treeData.GetType());
                using (StreamWriter writer = new StreamWriter(projectFile)) serializer.Serialize(writer, treeData);
                SerializableTreeCollection sTree;
                using (StreamReader reader = new StreamReader(projectFile)) sTree = (SerializableTreeCollection)serializer.Deserialize(reader);
                TreeView newTree = sTree.getTreeViewFromSerializableTreeCollection();

                Assert.Equal("head11|head12", sTree.hotHeadSettings);
                ActionObjectTreeNode project = (ActionObjectTreeNode)newTree.Nodes[0];
                Assert.Equal(TreeNodeType.Project, project.TREENODETYPE);
                Assert.Equal(ActionType.Project, project.ACTIONOBJECT.actionType);
                // The rebuilt project node gets a Project action object whose file name is the
                // project path passed to convertTreeNodeCollection.
                Assert.Equal(projectFile, project.ACTIONOBJECT.FULLFILENAME);
                ActionObjectTreeNode gcodeBack = (ActionObjectTreeNode)project.Nodes[0];
                Assert.Equal(TreeNodeType.GCode, gcodeBack.TREENODETYPE);
                Assert.IsType<GcodeActionObject>(gcodeBack.ACTIONOBJECT);
                Assert.Equal("/parts/bracket.gcode", gcodeBack.ACTIONOBJECT.FULLFILENAME);
                // The node's fileName and its object's FULLFILENAME both come back as the saved
                // path.
                Assert.Equal("/parts/bracket.gcode", gcodeBack.fileName);
                ActionObjectTreeNode stlBack = (ActionObjectTreeNode)gcodeBack.Nodes[0];
                Assert.Equal(TreeNodeType.STL, stlBack.TREENODETYPE);
                Assert.IsType<STLActionObject>(stlBack.ACTIONOBJECT);
                Assert.Equal("cover", stlBack.Text);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Several kinds share one family node type: drill groups map to Drl, Gerber packages and
        /// apertures to Gerber, and scaffolds to Listed.
        /// </summary>
        [Theory]
        [InlineData(ActionType.DrillGroup, TreeNodeType.Drl)]
        [InlineData(ActionType.GERBERPACKAGE, TreeNodeType.Gerber)]
        [InlineData(ActionType.Scaffold, TreeNodeType.Listed)]
        [InlineData(ActionType.GerberAperature, TreeNodeType.Gerber)]
        public void ObjectKindsShareTheNodeTypeOfTheirFamily(ActionType kind, TreeNodeType expected)
        {
            Assert.Equal(expected, SerializableTreeCollection.getTreeNodeType(new ActionObject { actionType = kind }));
        }

        [Fact]
        public void NodeWithoutObjectIsAProjectNode()
        {
            // The project loader asks for the type of "Main" nodes that carry no object.
            Assert.Equal(TreeNodeType.Project, SerializableTreeCollection.getTreeNodeType(null));
        }
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own folder; Dispose puts
    /// the global Slic3rExecutable back and removes the folder.
    /// </summary>
    public class ComponentsSliceTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "components-slice-" + Guid.NewGuid().ToString("N"));
        readonly string oldExecutable;

        public ComponentsSliceTests()
        {
            Directory.CreateDirectory(folder);
            // The executable path is a global setting the tests overwrite, so its old value is
            // kept here.
            oldExecutable = BasicConfiguration.basicConf.Slic3rExecutable;
        }

        public void Dispose()
        {
            BasicConfiguration.basicConf.Slic3rExecutable = oldExecutable;
            Directory.Delete(folder, true);
        }

        /// <summary>An ASCII STL of a 10 mm cube standing on the bed.</summary>
        string WriteCube()
        {
            // The eight corners of the cube, indexed 0..3 at z 0 and 4..7 at z 10.
            float[][] v = { new float[] { 0, 0, 0 }, new float[] { 10, 0, 0 }, new float[] { 10, 10, 0 }, new float[] { 0, 10, 0 },
                            new float[] { 0, 0, 10 }, new float[] { 10, 0, 10 }, new float[] { 10, 10, 10 }, new float[] { 0, 10, 10 } };
            // Twelve triangles, two per face, written with zero normals as given.
            int[][] faces = { new[] { 0, 2, 1 }, new[] { 0, 3, 2 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 }, new[] { 0, 1, 5 }, new[] { 0, 5, 4 },
                              new[] { 1, 2, 6 }, new[] { 1, 6, 5 }, new[] { 2, 3, 7 }, new[] { 2, 7, 6 }, new[] { 3, 0, 4 }, new[] { 3, 4, 7 } };
            var sb = new System.Text.StringBuilder("solid cube\n");
            foreach (int[] f in faces)
            {
                sb.Append("facet normal 0 0 0\nouter loop\n");
                // InvariantCulture keeps the decimal point a '.' whatever the machine's culture.
                foreach (int i in f) sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "vertex {0} {1} {2}\n", v[i][0], v[i][1], v[i][2]);
                sb.Append("endloop\nendfacet\n");
            }
            sb.Append("endsolid cube\n");
            string stl = Path.Combine(folder, "cube.stl");
            File.WriteAllText(stl, sb.ToString());
            return stl;
        }

        static string StandInSlicer()
        {
            // CodeBase, not Location: the runner may run a shadow copy of the test assembly.
            return Path.Combine(Path.GetDirectoryName(new Uri(typeof(ComponentsSliceTests).Assembly.CodeBase).LocalPath), "slic3r-console.exe");
        }

        [Fact]
        public void SliceRunsThroughTheSlicerAndTheGcodeOpensAsAnObject()
        {
            string stl = WriteCube();
            string recipe = Path.Combine(folder, "recipe");
            // The recipe folder holds a print profile with 0.5 mm layers, which sets the layer
            // count checked at the end.
            Directory.CreateDirectory(Path.Combine(recipe, "print"));
            File.WriteAllText(Path.Combine(recipe, "print", "fine.ini"), "layer_height = 0.5\nfirst_layer_height = 0.5\n");
            BasicConfiguration.basicConf.Slic3rExecutable = StandInSlicer();

            Slic3r slic3r = new Slic3r();
            new Skeinforge();
            // Slicer passes the job to its active slicer, set here to Slic3r.
            Slicer slicer = new Slicer();
            slicer.ActiveSlicer = Slicer.SlicerID.Slic3r;
            slic3r.textBoxRecipeFolder.Text = recipe;
            string written = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The callback records the written path and releases the wait, so the test can block
            // until the G-code exists.
            slic3r.GcodeWritten = file => { written = file; done.Set(); };

            slicer.RunSlice(stl);

            // Waits up to 60 s; on timeout the slicer's output text becomes the failure message.
            Assert.True(done.WaitOne(60000), slic3r.textBoxOutput.Text);
            // The G-code is written beside the STL under the same name with a .gcode extension.
            Assert.Equal(Path.Combine(folder, "cube.gcode"), written);
            GcodeActionObject opened = new GcodeActionObject();
            Assert.True(opened.LoadFile(written));
            // 10 mm at 0.5 mm a layer.
            Assert.Equal(20, opened.visual.ana.layerCount);
        }

        [Fact]
        public void SliceThatCannotRunOrFailsReportsNoGcode()
        {
            // No slicer anywhere: neither the executable setting nor the ecosystem page's slot 0 (both restored after).
            string ecosystem = EcosystemConfiguration.ecosystemConf.EcosystemFileNames, exe = BasicConfiguration.basicConf.Slic3rExecutable;
            try
            {
                BasicConfiguration.basicConf.Slic3rExecutable = Path.Combine(folder, "missing.exe");
                EcosystemConfiguration.ecosystemConf.EcosystemFileNames = "";
                Slic3r slic3r = new Slic3r();
                bool reported = false;
                slic3r.GcodeWritten = file => reported = true;
                // With no executable, RunSliceFile returns false and never reports a file.
                Assert.False(slic3r.RunSliceFile(WriteCube(), ""));

                // A file that is no STL: the slicer ends with an error.
                BasicConfiguration.basicConf.Slic3rExecutable = StandInSlicer();
                string bad = Path.Combine(folder, "bad.stl");
                File.WriteAllText(bad, "not a mesh");
                // With a runnable slicer the call starts and returns true, even though the slice
                // itself fails later.
                Assert.True(slic3r.RunSliceFile(bad, ""));
                // Polls the output every 100 ms for up to 60 s until the failure text shows.
                for (int i = 0; i < 600 && !slic3r.textBoxOutput.Text.Contains("slice failed"); i++) Thread.Sleep(100);
                Assert.Contains("slice failed", slic3r.textBoxOutput.Text);
                // A failed slice fires no GcodeWritten callback and leaves LastGcodeFile empty.
                Assert.False(reported);
                Assert.Equal("", slic3r.LastGcodeFile);
            }
            finally
            {
                BasicConfiguration.basicConf.Slic3rExecutable = exe;
                EcosystemConfiguration.ecosystemConf.EcosystemFileNames = ecosystem;
            }
        }
    }
}
