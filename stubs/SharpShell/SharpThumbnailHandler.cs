// Stand-in for SharpShell's SharpThumbnailHandler, the base class of a Windows Explorer thumbnail
// handler. On Windows the shell hands the handler the selected file as a stream and then asks it for a
// thumbnail of a given width; here the host program (ThumbnailHost, or a test) does both through
// Initialize and GetThumbnail.
using System.Drawing;
using System.IO;

namespace SharpShell.SharpThumbnailHandler
{
    public abstract class SharpThumbnailHandler
    {
        /// <summary>
        /// The selected file, as the host handed it over.
        /// </summary>
        protected FileStream SelectedItemStream { get; private set; }

        /// <summary>
        /// Host side: hands the handler the selected file's stream.
        /// </summary>
        public void Initialize(FileStream selectedItemStream)
        {
            SelectedItemStream = selectedItemStream;
        }

        /// <summary>
        /// Host side: asks the handler for the thumbnail of the handed-over file.
        /// </summary>
        public Bitmap GetThumbnail(uint width)
        {
            return GetThumbnailImage(width);
        }

        /// <summary>
        /// Makes the thumbnail of <see cref="SelectedItemStream"/>; width is the size the host asks for.
        /// </summary>
        protected abstract Bitmap GetThumbnailImage(uint width);
    }
}
