using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>
    /// One node of a saved project tree: its text, node type, source file, action object and
    /// child nodes. The action object kinds that ActionObject itself does not name for
    /// XmlSerializer are named here, so a tree holding any kind can be saved and read.
    /// </summary>
    [XmlInclude(typeof(STLActionObject))]
    [XmlInclude(typeof(StepActionObject))]
    [XmlInclude(typeof(PLYActionObject))]
    [XmlInclude(typeof(DrillActionObject))]
    [XmlInclude(typeof(FontActionObject))]
    [XmlInclude(typeof(DXFActionObject))]
    [XmlInclude(typeof(CNCActionObject))]
    [XmlInclude(typeof(ProjectActionObject))]
    [XmlInclude(typeof(PickPlaceActionObject))]
    [XmlInclude(typeof(HPGLActionObject))]
    [XmlInclude(typeof(SMSActionObject))]
    [XmlInclude(typeof(ShellActionObject))]
    [XmlInclude(typeof(BitmapActionObject))]
    [XmlInclude(typeof(HyBitmapActionObject))]
    [XmlInclude(typeof(SvgFolderActionObject))]
    public class SerializableTreeNode
    {
        public string Text = "";
        public TreeNodeType NodeType = TreeNodeType.None;
        public string fileName = "";
        public ActionObject ACTIONOBJECT;
        public List<SerializableTreeNode> Nodes = new List<SerializableTreeNode>();
    }

    /// <summary>
    /// The project tree of the composer in a form XmlSerializer writes to and reads from a
    /// project file (*.hyproj), with the head settings of the machine it was made on.
    /// </summary>
    public class SerializableTreeCollection
    {
        public string hotHeadSettings = "";
        public List<SerializableTreeNode> Nodes = new List<SerializableTreeNode>();

        /// <summary>
        /// Copies the tree's nodes. A project node without an action object gets one of type
        /// Project naming the project file, so the loader can read the project's name from it.
        /// </summary>
        public static SerializableTreeCollection convertTreeNodeCollection(TreeView tree, string path)
        {
            SerializableTreeCollection collection = new SerializableTreeCollection();
            collection.Nodes = ConvertNodes(tree.Nodes, path);
            return collection;
        }

        static List<SerializableTreeNode> ConvertNodes(TreeNodeCollection nodes, string path)
        {
            List<SerializableTreeNode> list = new List<SerializableTreeNode>();
            foreach (TreeNode node in nodes)
            {
                SerializableTreeNode saved = new SerializableTreeNode { Text = node.Text };
                ActionObjectTreeNode actionNode = node as ActionObjectTreeNode;
                if (actionNode != null)
                {
                    saved.NodeType = actionNode.TREENODETYPE;
                    saved.fileName = actionNode.fileName ?? "";
                    saved.ACTIONOBJECT = actionNode.ACTIONOBJECT;
                    if (saved.ACTIONOBJECT == null && saved.NodeType == TreeNodeType.Project)
                        saved.ACTIONOBJECT = new ActionObject { actionType = ActionType.Project, FULLFILENAME = path, TEXT = node.Text };
                }
                saved.Nodes = ConvertNodes(node.Nodes, path);
                list.Add(saved);
            }
            return list;
        }

        /// <summary>
        /// A tree view holding the saved nodes again as ActionObjectTreeNodes.
        /// </summary>
        public TreeView getTreeViewFromSerializableTreeCollection()
        {
            TreeView tree = new TreeView();
            AddNodes(tree.Nodes, Nodes);
            return tree;
        }

        static void AddNodes(TreeNodeCollection target, List<SerializableTreeNode> nodes)
        {
            foreach (SerializableTreeNode saved in nodes)
            {
                ActionObjectTreeNode node = new ActionObjectTreeNode(saved.NodeType, saved.ACTIONOBJECT, saved.Text, saved.fileName);
                target.Add(node);
                AddNodes(node.Nodes, saved.Nodes);
            }
        }

        /// <summary>
        /// The tree-node type that shows an action object of its kind; a node without an object is
        /// a project node.
        /// </summary>
        public static TreeNodeType getTreeNodeType(ActionObject actionObject)
        {
            if (actionObject == null) return TreeNodeType.Project;
            switch (actionObject.actionType)
            {
                case ActionType.Project: return TreeNodeType.Project;
                case ActionType.Text: case ActionType.QRCODE: return TreeNodeType.Text;
                case ActionType.TextMessage: case ActionType.Email: return TreeNodeType.TextMessage;
                case ActionType.Gcode: case ActionType.GCODE_PASTE: return TreeNodeType.GCode;
                case ActionType.Pcode: return TreeNodeType.PCode;
                case ActionType.CNCFile: return TreeNodeType.CNC;
                case ActionType.ToolAction: case ActionType.PocketMill: return TreeNodeType.MillToolPath;
                case ActionType.DXFFile: case ActionType.DXFPath: return TreeNodeType.DXF;
                case ActionType.DrillFile: case ActionType.DrillGroup: return TreeNodeType.Drl;
                case ActionType.Gerber: case ActionType.GerberAperature: case ActionType.GERBERPACKAGE: return TreeNodeType.Gerber;
                case ActionType.STLFile: return TreeNodeType.STL;
                case ActionType.STEPFIle: return TreeNodeType.STEP;
                case ActionType.PLYFile: return TreeNodeType.PLY;
                case ActionType.SVG: case ActionType.ICESVG: return TreeNodeType.SVG;
                case ActionType.SVGFolder: return TreeNodeType.SVGFolder;
                case ActionType.HPGL: return TreeNodeType.HPGL;
                case ActionType.IMAGE: case ActionType.BitMap: case ActionType.HyBitmap: case ActionType.Picture: return TreeNodeType.HyBMP;
                case ActionType.ImageFolder: return TreeNodeType.ImageFolder;
                case ActionType.PointCloud: return TreeNodeType.PointCloud;
                case ActionType.PickPlace: return TreeNodeType.PickPlace;
                case ActionType.Shell: return TreeNodeType.Shell;
                case ActionType.Group: case ActionType.Scaffold: return TreeNodeType.Listed;
                default: return TreeNodeType.None;
            }
        }
    }
}
