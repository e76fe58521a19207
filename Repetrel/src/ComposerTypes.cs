using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Repetrel
{
    public delegate void OnSimpleEvent();
    public delegate void RequestSplitSTLJob(object sender, EventArgs e);

    /// <summary>Orders objects by the left (X) or, when IsVertical, the front (Y) edge of their placed box.</summary>
    public class SortActionObjectAlgorithm : IComparer<ActionObject>
    {
        public bool IsVertical;

        public int Compare(ActionObject a, ActionObject b)
        {
            Rect3D ra = a.GetRect(true), rb = b.GetRect(true);
            return IsVertical ? ra.MinY.CompareTo(rb.MinY) : ra.MinX.CompareTo(rb.MinX);
        }
    }

    /// <summary>
    /// Shows or hides the drag image while the tree scrolls during a drag. Windows draws it
    /// through comctl32; elsewhere (Mono) there is no drag image, so nothing is done.
    /// </summary>
    public static class DragHelper
    {
        [System.Runtime.InteropServices.DllImport("comctl32.dll", EntryPoint = "ImageList_DragShowNolock")]
        static extern bool DragShowNolock(bool fShow);

        public static bool ImageList_DragShowNolock(bool fShow)
        {
            if (Type.GetType("Mono.Runtime") != null) return false;
            return DragShowNolock(fShow);
        }
    }

    /// <summary>
    /// The project tree: a TreeView whose selection is a set of nodes. A click selects a node
    /// with everything under it; a Ctrl-click adds or removes one node. SelectedNodes is what the
    /// composer's move, arrange and undo code works on; selected nodes are drawn highlighted.
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        public List<ActionObjectTreeNode> SelectedNodes { get; } = new List<ActionObjectTreeNode>();

        /// <summary>Setting it makes the node the whole selection (null: none).</summary>
        public new TreeNode SelectedNode
        {
            get { return base.SelectedNode; }
            set
            {
                SelectedNodes.Clear();
                if (value is ActionObjectTreeNode n) SelectedNodes.Add(n);
                base.SelectedNode = value;
                Invalidate();
            }
        }

        /// <summary>Selects the node and every node under it, and only those; their objects are flagged selected, all others not.</summary>
        public void SetSelectNode(TreeNode node)
        {
            SelectedNodes.Clear();
            foreach (TreeNode root in Nodes) SetFlags(root, false);
            if (node != null) AddWithChildren(node);
            base.SelectedNode = node;
            Invalidate();
        }

        void SetFlags(TreeNode node, bool selected)
        {
            if (node is ActionObjectTreeNode n && n.ACTIONOBJECT != null) n.ACTIONOBJECT.ISSELECTED = selected;
            foreach (TreeNode c in node.Nodes) SetFlags(c, selected);
        }

        void AddWithChildren(TreeNode node)
        {
            if (node is ActionObjectTreeNode n)
            {
                if (!SelectedNodes.Contains(n)) SelectedNodes.Add(n);
                if (n.ACTIONOBJECT != null) n.ACTIONOBJECT.ISSELECTED = true;
            }
            foreach (TreeNode c in node.Nodes) AddWithChildren(c);
        }

        /// <summary>Swaps two nodes of the same parent collection.</summary>
        public void swapNodes(ActionObjectTreeNode a, ActionObjectTreeNode b)
        {
            TreeNodeCollection nodes = a.Parent == null ? Nodes : a.Parent.Nodes;
            int ia = a.Index, ib = b.Index;
            if (ia == ib || (b.Parent == null ? Nodes : b.Parent.Nodes) != nodes) return;
            int first = Math.Min(ia, ib), second = Math.Max(ia, ib);
            TreeNode n1 = nodes[first], n2 = nodes[second];
            nodes.RemoveAt(second);
            nodes.RemoveAt(first);
            nodes.Insert(first, n2);
            nodes.Insert(second, n1);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown && e.Node != null)
            {
                if ((ModifierKeys & Keys.Control) == Keys.Control && e.Node is ActionObjectTreeNode n)
                {
                    bool on = !SelectedNodes.Contains(n);
                    if (on) SelectedNodes.Add(n); else SelectedNodes.Remove(n);
                    if (n.ACTIONOBJECT != null) n.ACTIONOBJECT.ISSELECTED = on;
                    Invalidate();
                }
                else SetSelectNode(e.Node);
            }
            base.OnAfterSelect(e);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (!(e.Node is ActionObjectTreeNode n) || !SelectedNodes.Contains(n) || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, e.Node.NodeFont ?? Font, e.Bounds, SystemColors.HighlightText, TextFormatFlags.VerticalCenter);
            base.OnDrawNode(e);
        }
    }
}
