using System;
using System.IO;

namespace PelvaVo
{
    /// <summary>
    /// Represents a file.
    /// </summary>
    public class FileNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// Associated file information.
        /// </summary>
        private FileInfo _fileInfo;

        /// <summary>
        /// Associated directory tree node.
        /// </summary>
        private DirectoryNode _directoryNode;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileNode"/> class.
        /// </summary>
        /// <param name="directoryNode">Directory tree node.</param>
        /// <param name="fileInfo">File information.</param>
        public FileNode(DirectoryNode directoryNode, System.IO.FileInfo fileInfo) : base(fileInfo.Name)
        {
            _directoryNode = directoryNode;
            _fileInfo = fileInfo;
            // Assumes directoryNode already belongs to a tree view and is not null; otherwise this
            // line throws.
            ImageIndex = _directoryNode.TreeView.GetIconImageIndex(_fileInfo.FullName);
            // Use the same icon when selected so the image does not change on click.
            this.SelectedImageIndex = ImageIndex;
            _directoryNode.Nodes.Add(this);

            string[] SizeSuffixes = { "B", "KB", "MB", "GB", "TB" };
            double num = fileInfo.Length;
            int i = 0;
            // Divide by 1024 until below 1024 or at TB, e.g. 1536 bytes gives 1.5 KB, 0 gives 0 B.
            while (num >= 1024 && i < SizeSuffixes.Length - 1)
            {
                i++;
                num /= 1024;
            }
            string tooltipSize = String.Format("{0:0.##} {1}", num, SizeSuffixes[i]);

            // Tooltip reads as name first, then size, then last write time.
            this.ToolTipText = String.Format("{2}, Size: {0}, Date: {1}", tooltipSize, fileInfo.LastWriteTime, fileInfo.Name);
        }
    }
}
