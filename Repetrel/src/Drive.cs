using System.IO;

namespace Repetrel
{
    /// <summary>
    /// A removable ("jump") drive: its root folder and volume label.
    /// </summary>
    public class Drive
    {
        public string RootDirectory;
        public string VolumeLabel;

        public Drive(DriveInfo info)
        {
            RootDirectory = info.RootDirectory.FullName;
            VolumeLabel = info.VolumeLabel;
        }
    }
}
