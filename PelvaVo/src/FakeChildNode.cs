using System.Windows.Forms;

namespace PelvaVo
{
    /// <summary>
    /// Represents a fake node for lazy-loading of child nodes.
    /// </summary>
    public class FakeChildNode : TreeNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FakeChildNode"/> class.
        /// </summary>
        /// <param name="parent">Back-reference to parent node.</param>
        public FakeChildNode(TreeNode parent)
        {
            // A child makes the parent show an expand sign before its real children are loaded.
            parent.Nodes.Add(this);
        }
    }
}
