using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PelvaVo
{
	/// <summary>
	/// Tree view of one folder whose sub-folders load when they are expanded. Each node's FullPath
	/// starts with the loaded folder's own name.
	/// </summary>
	public class FileSystemTreeView : TreeView
	{
		public FileSystemTreeView()
		{
			ImageList = new ImageList();
			ShowNodeToolTips = true;
		}

		/// <summary>Shows the given folder as the single, expanded root.</summary>
		public void Load(string directoryPath)
		{
			Nodes.Clear();
			var root = new DirectoryNode(this, new DirectoryInfo(directoryPath));
			root.LoadChildren();
			root.Expand();
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			(e.Node as DirectoryNode)?.LoadChildren();
			base.OnBeforeExpand(e);
		}

		/// <summary>
		/// Index in ImageList of the icon the system associates with the file. Files of one
		/// extension share one entry; a file without an icon gets a blank one.
		/// </summary>
		public int GetIconImageIndex(string fullPath)
		{
			string key = Path.GetExtension(fullPath).ToLowerInvariant();
			if (!ImageList.Images.ContainsKey(key))
			{
				Icon icon = Icon.ExtractAssociatedIcon(fullPath);
				if (icon != null)
					ImageList.Images.Add(key, icon);
				else
					ImageList.Images.Add(key, new Bitmap(16, 16));
			}
			return ImageList.Images.IndexOfKey(key);
		}
	}
}
