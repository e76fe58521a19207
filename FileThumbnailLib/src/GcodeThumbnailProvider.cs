/*
 * Supplies a fixed Explorer thumbnail for .gcode files: the shell handler returns the same
 * embedded 256x256 image for every file, without reading the file's contents or using the
 * requested width.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using SharpShell.Attributes;
using SharpShell.SharpThumbnailHandler;
using System.Windows;
using System.Windows.Media;
using FileThumbnailLib.Properties;
using System.Windows.Media.Media3D;
using System.Windows.Controls;
using HelixToolkit.Wpf;


namespace FileThumbnailLib
{
    [ComVisible(true)]
    [COMServerAssociation(AssociationType.FileExtension, ".gcode")]
    public class GcodeThumbnailProvider : SharpThumbnailHandler
    {
        protected override System.Drawing.Bitmap GetThumbnailImage(uint width)
        {
            Bitmap preview = Resource.file_gcode_highlight_256x256;
            return preview;
        }
    }
}
