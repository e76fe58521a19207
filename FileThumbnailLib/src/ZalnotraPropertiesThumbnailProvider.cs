/*
 * Builds a thumbnail for files registered under "Properties" by pulling a base64-encoded bitmap
 * out of the file's text. GetThumbnailImage reads the whole stream, takes the text between the
 * first <PrintedScreenBitmap> opening tag and the first closing tag, decodes it and returns it as
 * a Bitmap, keeping an embedded properties icon when either tag is missing or decoding fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using SharpShell.Attributes;
using SharpShell.SharpThumbnailHandler;
using System.Windows;
using System.Windows.Media;
using System.IO;
using FileThumbnailLib.Properties;
using System.Windows.Media.Media3D;
using System.Windows.Controls;

namespace FileThumbnailLib
{
    [ComVisible(true)]
    [COMServerAssociation((AssociationType)11, "Properties")]
    public class ZalnotraPropertiesThumbnailProvider : SharpThumbnailHandler
    {
        protected override System.Drawing.Bitmap GetThumbnailImage(uint width)
        {
            // Default Image on Exception:
            Bitmap file_image = Resource.file_properties_highlight_256x256;

            LogFile.LOG("ZalnotraPropertiesThumbnailProvider:-----------------------------------:" + SelectedItemStream.Name);

            // Read the XML from the file:
            StreamReader reader = new StreamReader(SelectedItemStream);
            string sXML = reader.ReadToEnd();

            string bitMapStart = "<PrintedScreenBitmap>";
            string bitMapEnd = "</PrintedScreenBitmap>";
            // <PrintedScreenBitmap>
            // </PrintedScreenBitmap>
            int start = sXML.IndexOf(bitMapStart);
            int end = sXML.IndexOf(bitMapEnd);
            if(start < 0 || end < 0) return file_image;
            // The payload starts right after the 21-character opening tag and ends at the closing
            // tag; for "<PrintedScreenBitmap>abcd</PrintedScreenBitmap>" it is "abcd".
            string base64Bitmap = sXML.Substring(start + bitMapStart.Length, end - (start + bitMapStart.Length));
            // we have the base64 Bitmap
            try
            {
                byte[] bitmapData = Convert.FromBase64String(base64Bitmap);
                using (var stream = new System.IO.MemoryStream(bitmapData))
                using (var image = System.Drawing.Image.FromStream(stream))
                {
                    // Copying into a new Bitmap lets the result outlive the disposed MemoryStream
                    // and Image, since GDI+ needs the source stream for as long as an image loaded
                    // from it is used.
                    file_image = new Bitmap(image);

                }
            }
            catch(Exception ex)
            {
                LogFile.LOG("Properties ERROR: " + ex.ToString());
            }
           
            return file_image;
        }

    }
}
