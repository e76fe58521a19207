using System.IO;
using System.Windows.Forms;

namespace Repetrel
{
    /// <summary>
    /// A list of one folder's contents: ".." first, then the sub-folders, then the files, by name.
    /// Setting SelectedPath (or selectedPath and calling PopulatingItems) shows a folder;
    /// GetFullName turns an item back into its path.
    /// </summary>
    public class FilesListBox : ListBox
    {
        public string selectedPath = "";

        public string SelectedPath
        {
            get { return selectedPath; }
            set { selectedPath = value; PopulatingItems(); }
        }

        public void PopulatingItems()
        {
            BeginUpdate();
            Items.Clear();
            Items.Add("..");
            if (Directory.Exists(selectedPath))
            {
                string[] folders = Directory.GetDirectories(selectedPath);
                string[] files = Directory.GetFiles(selectedPath);
                System.Array.Sort(folders);
                System.Array.Sort(files);
                foreach (string folder in folders) Items.Add(Path.GetFileName(folder));
                foreach (string file in files) Items.Add(Path.GetFileName(file));
            }
            EndUpdate();
        }

        public string GetFullName(string item)
        {
            return Path.Combine(selectedPath, item);
        }
    }
}
