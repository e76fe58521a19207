using System.IO;
using System.Windows.Forms;

namespace PelvaVo
{
	/// <summary>
	/// A folder in a FileSystemTreeView. Until it is first expanded it holds one FakeChildNode, so
	/// the tree shows an expand sign without reading the folder; expanding lists its sub-folders
	/// and files.
	/// </summary>
	public class DirectoryNode : TreeNode
	{
		private readonly DirectoryInfo _directoryInfo;

		public DirectoryNode(DirectoryNode parent, DirectoryInfo directoryInfo) : base(directoryInfo.Name)
		{
			_directoryInfo = directoryInfo;
			parent.Nodes.Add(this);
			new FakeChildNode(this);
		}

		/// <summary>The root of a tree: added to the tree view directly.</summary>
		public DirectoryNode(FileSystemTreeView treeView, DirectoryInfo directoryInfo) : base(directoryInfo.Name)
		{
			_directoryInfo = directoryInfo;
			treeView.Nodes.Add(this);
			new FakeChildNode(this);
		}

		/// <summary>The file-system tree view this node belongs to.</summary>
		public new FileSystemTreeView TreeView
		{
			get { return (FileSystemTreeView)base.TreeView; }
		}

		/// <summary>Replaces the placeholder with the folder's content, the first time only.</summary>
		public void LoadChildren()
		{
			if (!(Nodes.Count == 1 && Nodes[0] is FakeChildNode))
				return;
			Nodes.Clear();
			foreach (DirectoryInfo subDirectory in _directoryInfo.GetDirectories())
				new DirectoryNode(this, subDirectory);
			foreach (FileInfo file in _directoryInfo.GetFiles())
				new FileNode(this, file);
		}
	}
}
