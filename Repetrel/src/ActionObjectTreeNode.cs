using System;
using System.Windows.Forms;

namespace Repetrel
{
    /// <summary>A node of the project tree holding one action object.</summary>
    public class ActionObjectTreeNode : TreeNode
    {
        public ActionObject ACTIONOBJECT { get; set; }
        public TreeNodeType TREENODETYPE { get; set; } = TreeNodeType.None;

        /// <summary>The file the node's object was loaded from.</summary>
        public string fileName = "";

        public ActionObjectTreeNode() { }

        public ActionObjectTreeNode(string text) : base(text) { }

        public ActionObjectTreeNode(TreeNodeType type, ActionObject actionObject, string text, string fileName) : base(text)
        {
            TREENODETYPE = type;
            ACTIONOBJECT = actionObject;
            this.fileName = fileName ?? "";
            if (actionObject != null) actionObject.treeNode = this;
        }
    }

    /// <summary>A node of an object's element tree holding one of its shapes.</summary>
    public class ActionElementTreeNode : TreeNode
    {
        public ZalnotraElement ACTIONELEMENT { get; set; }

        public ActionElementTreeNode() { }

        public ActionElementTreeNode(ZalnotraElement element) : base(element?.Name ?? "")
        {
            ACTIONELEMENT = element;
        }
    }
}
