/*
 * Checks three PelvaVo controls through their public members and, where needed, their protected
 * handlers called by reflection: the range track bar's events and pointer dragging, the file
 * tree's lazy folder loading, and the OPC node item's editable properties and event arguments.
 * Each test builds its own control, so no state passes between tests; the file tree tests make and
 * delete a private temp folder per test instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomTools;
using PelvaVo;
using Xunit;

namespace Repetrel.Tests
{
    public class PelvaVoTrackBarTests
    {
        /// <summary>
        /// Finds the protected Control handler (OnMouseDown, OnMouseMove, OnMouseUp) that takes a
        /// single MouseEventArgs and invokes it, so a mouse action reaches the control without a
        /// visible window or a real mouse.
        /// </summary>
        static void Raise(Control control, string method, MouseEventArgs e)
        {
            // Passing the parameter types picks the MouseEventArgs overload by exact signature; a
            // missing method would give null here and fail the test with an exception.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null).Invoke(control, new object[] { e });
        }

        [Fact]
        public void DraggingTheLeftPointerAndChangingTheFilterRaiseRangeEvents()
        {
            var bar = new OpenCVTrackBar();
            // changing counts RangeChanging, raised while a pointer is dragged; changed counts
            // RangeChanged, raised once a value is settled.
            int changing = 0, changed = 0;
            bar.RangeChanging += (s, e) => changing++;
            bar.RangeChanged += (s, e) => changed++;
            // Changing the filter choice alone raises RangeChanged once, before any pointer has
            // moved.
            bar.comboBoxEffect1.SelectedIndex = 5;
            Assert.Equal(1, changed);
            // A change of the kernel size is a second settled change, so the count reaches 2.
            bar.NUDEffect1Kernel.Value = 5;
            Assert.Equal(2, changed);

            // Paint once so the pointers have their places: the left one sits above the axis.
            bar.DrawToBitmap(new Bitmap(bar.Width, bar.Height), new Rectangle(0, 0, bar.Width, bar.Height));
            // axisY rebuilds the vertical offset of the axis from the value font's height plus two
            // combo box heights and 10, so the press below lands 10 pixels above it, where the
            // left pointer is drawn.
            int axisY;
            using (var g = Graphics.FromImage(new Bitmap(1, 1)))
                axisY = (int)g.MeasureString("12", bar.ValueFont).Height + 2 * bar.comboBoxEffect1.Height + 10;
            // Range2Pos is called so the pointer positions match the current values before the
            // mouse is pressed.
            bar.Range2Pos();
            // Scales Value1 by 97/255 and adds 9; for example, a Value1 of 255 gives 9 + 97 = 106.
            int pointerX = 9 + (int)Math.Round(97 * bar.Value1 / 255);

            // The press must hit the pointer's x for the drag to start; a press elsewhere would
            // not move the left pointer.
            Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, pointerX, axisY - 10, 0));
            Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 80, axisY - 10, 0));
            // One move while the button is down raises RangeChanging once and no RangeChanged yet.
            Assert.Equal(1, changing);
            // Moving to x = 80 fits the inverse of the scaling above: (80 − 9) × 255 / 97 ≈ 186.6,
            // rounded to 187.
            Assert.Equal(187, bar.VALUE_1);
            Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 80, axisY - 10, 0));
            // Releasing the button settles the drag, which adds the third RangeChanged.
            Assert.Equal(3, changed);
        }
    }

    public class PelvaVoFileTreeTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own uniquely
        /// named folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "pelvavo-tree-" + Guid.NewGuid().ToString("N"));

        public PelvaVoFileTreeTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "drawings"));
            // 1536 bytes is 1.5 × 1024, which the tooltip shows as "1.5 KB".
            File.WriteAllBytes(Path.Combine(dir, "part.gcode"), new byte[1536]);
            File.WriteAllText(Path.Combine(dir, "drawings", "top.dxf"), "0");
        }

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void FolderIsListedAndSubFoldersLoadWhenExpanded()
        {
            using (var form = new Form())
            {
                var tree = new FileSystemTreeView();
                form.Controls.Add(tree);
                // The form and its tree get their handles before Load fills the nodes.
                form.CreateControl();
                tree.Load(dir);

                // The loaded folder becomes the tree's only root node.
                TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
                var sub = root.Nodes.OfType<DirectoryNode>().Single();
                var file = root.Nodes.OfType<FileNode>().Single();
                Assert.StartsWith("part.gcode, Size: 1.5 KB, Date: ", file.ToolTipText);
                // The root's text is the folder's own name, and FullPath joins node texts with the
                // TreeView's default backslash separator.
                Assert.Equal(Path.GetFileName(dir) + "\\part.gcode", file.FullPath);
                Assert.True(file.ImageIndex >= 0);

                // Not read until expanded: only the placeholder is there.
                Assert.IsType<FakeChildNode>(sub.Nodes.Cast<TreeNode>().Single());
                // Expanding replaces the placeholder with the folder's real contents.
                sub.Expand();
                Assert.Equal("top.dxf", sub.Nodes.Cast<TreeNode>().Single().Text);
            }
        }
    }

    public class PelvaVoOpcTests
    {
        [Fact]
        public void OnlyTheNodeValueIsEditableAndEventsCarryTheNewValue()
        {
            var item = new Open62541NodeItem { NodeId = 12, DisplayName = "Temperature", DataType = "Double", DataValue = "21.5", IsWritable = true };
            // TypeDescriptor lists the item's properties as a property grid would see them; only
            // DataValue may be left writable.
            var editable = TypeDescriptor.GetProperties(item).Cast<PropertyDescriptor>().Where(p => !p.IsReadOnly).Select(p => p.Name);
            Assert.Equal(new[] { "DataValue" }, editable);

            Open62541EventArg seen = null;
            // The handler is invoked directly, so the test checks only what the event argument's
            // constructor stores and exposes.
            EventHandler<Open62541EventArg> changed = (s, e) => seen = e;
            changed(null, new Open62541EventArg(item.NodeId, item.DisplayName, "22.0"));
            Assert.Equal(12, seen.nodeId);
            Assert.Equal("22.0", seen.NodeValue);
        }
    }
}
