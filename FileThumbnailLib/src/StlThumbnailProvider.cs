/*
 * Renders an Explorer thumbnail for .stl files by parsing the file into WPF 3D geometry and
 * exporting a picture of it. GetThumbnailImage runs LoadStream and the rendering on a dedicated
 * STA thread, waits for it, then decodes the exported image bytes into a Bitmap. LoadStream picks
 * binary or ASCII STL from the stream length and builds one single-triangle mesh per facet;
 * extractVector parses the three numbers of a normal or vertex in the ASCII path. A failure in
 * loading, rendering or decoding leaves the embedded default STL icon as the result.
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
using System.Threading;
using System.Globalization;

using HelixToolkit.Wpf;

namespace FileThumbnailLib
{
    [ComVisible(true)]
    [COMServerAssociation(AssociationType.FileExtension, ".stl")]
    [System.Obsolete]
    public class StlThumbnailProvider : SharpThumbnailHandler
    {
        // Description: Parses a stl string. We want:
        // facet normal 
        // outer loop
        // vertex
        // vertex
        // vertex
        // end loop
        // end facet
        private Boolean extractVector(String s, out float x, out float y, out float z)
        {
            // Splits on the first space after trimming: x is the first token, y the second, z
            // everything left, each parsed with invariant culture so a period is the decimal mark.
            // Example: "  1.5 -2 3e1 " gives x=1.5, y=-2, z=30. Fewer than two separating spaces
            // throws; a token that does not parse yields 0 for that coordinate, and the method
            // returns true whenever it returns.
            s = s.Trim();
            int n = s.IndexOf(' '); if (n < 0) throw new Exception("Format error");
            float.TryParse(s.Substring(0, n), NumberStyles.Float, CultureInfo.InvariantCulture, out x);
            // Substring(n) keeps the separating space at its front, so the Trim is what removes it
            // before the next IndexOf.
            s = s.Substring(n).Trim();
            n = s.IndexOf(' '); if (n < 0) throw new Exception("Format error");
            float.TryParse(s.Substring(0, n), NumberStyles.Float, CultureInfo.InvariantCulture, out y);
            s = s.Substring(n).Trim();
            float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out z);
            return true;
        }

        /// <summary>
        /// Returns a group holding one GeometryModel3D per triangle, each with its own diffuse
        /// material of the given color; the stream must support Length, and the ASCII path also
        /// needs it to seek back to offset 0.
        /// </summary>
        private Model3DGroup LoadStream(Stream stream, System.Windows.Media.Color color)
        {
            var group = new Model3DGroup();

            // A binary STL begins with an 80-byte header whose content is not used, followed by a
            // 32-bit triangle count that BinaryReader reads as little-endian.
            byte[] buffer = new byte[80];
            stream.Read(buffer, 0, 80);

            BinaryReader reader = new BinaryReader(stream);
            int nCount = reader.ReadInt32();

            // Binary STL stores 50 bytes per triangle (twelve 4-byte floats plus a 2-byte
            // attribute field), so the stream counts as binary only when its length is exactly 84
            // + count*50; for 10 triangles that is 584 bytes. Any other length takes the ASCII
            // path, whatever number the first bytes happened to read as.
            if (stream.Length != (84 + nCount * 50))
            {
                // TEXT FILE: go back over the 84 bytes already read as header and count.
                stream.Seek(0, SeekOrigin.Begin);
                // Reads the whole file as text from offset 0, since the header and count bytes
                // just consumed belong to the ASCII content.
                StreamReader sr = new StreamReader(stream);
                String szFile = sr.ReadToEnd();

                int nFacet = -1;
                int idx = 0;
                // Each pass handles one facet starting at idx; because "endfacet" itself contains
                // "facet", idx is moved past the end keyword at the bottom so the next search does
                // not land inside it. The loop stops once no further "facet" is found.
                while ((nFacet = szFile.IndexOf("facet", idx)) > 0)
                {
                    // nFacet + 5 skips the word "facet", so this search finds the matching end
                    // keyword rather than the start.
                    int nEndFacet = szFile.IndexOf("endfacet", nFacet + 5);

                    // Adding 6 steps past the word "normal", so the text up to "outer loop" holds
                    // only the three normal components.
                    int nNormal = szFile.IndexOf("normal", nFacet) + 6;
                    int nOuter = szFile.IndexOf("outer loop", nNormal);

                    var material = new DiffuseMaterial(new SolidColorBrush(color));
                    var mesh = new MeshGeometry3D();

                    // Need to read FACET NORMAL
                    float valx, valy, valz;
                    extractVector(szFile.Substring(nNormal, nOuter - nNormal), out valx, out valy, out valz);
                    mesh.Normals.Add(new Vector3D(valx, valy, valz));

                    // 10 is the length of "outer loop", so the vertex searches begin after it.
                    nOuter = nOuter + 10;

                    // Looking for 3 vertices...
                    int nFirstVertex = szFile.IndexOf("vertex", nOuter) + 6;
                    // The first point's coordinates lie between the first "vertex" keyword (+6
                    // skips the word) and the next "vertex".
                    int nLastVertex = szFile.IndexOf("vertex", nFirstVertex);

                    // Read the first one
                    extractVector(szFile.Substring(nFirstVertex, nLastVertex - nFirstVertex), out valx, out valy, out valz);
                    mesh.Positions.Add(new Point3D(valx, valy, valz));
                    // secondvertex:
                    nLastVertex = nLastVertex + 7;
                    // Adding 7 skips "vertex" and one following character; the second point's text
                    // runs up to the third "vertex", whose position then gets the same +7 skip to
                    // mark the start of the third point.
                    nFirstVertex = szFile.IndexOf("vertex", nLastVertex);
                    extractVector(szFile.Substring(nLastVertex, nFirstVertex - nLastVertex), out valx, out valy, out valz);
                    nFirstVertex = nFirstVertex + 7;
                    mesh.Positions.Add(new Point3D(valx, valy, valz));
                    // thirdvertex:
                    nLastVertex = szFile.IndexOf("endloop", nFirstVertex);
                    // The third point's text ends at the keyword "endloop", written as one word,
                    // so the file must contain it in that form.
                    extractVector(szFile.Substring(nFirstVertex, nLastVertex - nFirstVertex), out valx, out valy, out valz);
                    // With no "endfacet", idx jumps to the end of the text, which makes the next
                    // IndexOf return -1 and ends the loop; otherwise +8 skips the keyword.
                    idx = nEndFacet < 0 ? szFile.Length : nEndFacet + 8;

                    mesh.Positions.Add(new Point3D(valx, valy, valz));

                    // Add the indices
                    mesh.TriangleIndices.Add(0);
                    // Each facet is its own three-point mesh, so the indices are always 0, 1, 2; a
                    // single normal is stored alongside its three positions.
                    mesh.TriangleIndices.Add(1);
                    mesh.TriangleIndices.Add(2);
                    // The same three texture coordinates are attached to every triangle.
                    mesh.TextureCoordinates.Add(new System.Windows.Point(1, 1));
                    mesh.TextureCoordinates.Add(new System.Windows.Point(1, 0));
                    mesh.TextureCoordinates.Add(new System.Windows.Point(0, 1));


                    GeometryModel3D _model = new GeometryModel3D(mesh, material);
                    group.Children.Add(_model);



                }

            }
            else
            {
                // BINARY FILE
                LogFile.LOG(String.Format("SLT: {0}, Trianlge Count: {1}", stream.Length, nCount));
                // Each 50-byte record is read in file order: normal, three vertices, then the
                // attribute field.
                for (int nTriangle = 0; nTriangle < nCount; nTriangle++)
                {
                    var material = new DiffuseMaterial(new SolidColorBrush(color));
                    var mesh = new MeshGeometry3D();


                    mesh.Normals.Add(new Vector3D(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle()));

                    mesh.Positions.Add(new Point3D(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle()));
                    mesh.Positions.Add(new Point3D(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle()));
                    mesh.Positions.Add(new Point3D(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle()));
                    mesh.TriangleIndices.Add(0);
                    mesh.TriangleIndices.Add(1);
                    mesh.TriangleIndices.Add(2);
                    mesh.TextureCoordinates.Add(new System.Windows.Point(1, 1));
                    mesh.TextureCoordinates.Add(new System.Windows.Point(1, 0));
                    mesh.TextureCoordinates.Add(new System.Windows.Point(0, 1));

                    // The 2-byte attribute field is read only to move the reader to the start of
                    // the next record; its value is not used.
                    UInt16 _unusedData = reader.ReadUInt16();

                    GeometryModel3D _model = new GeometryModel3D(mesh, material);
                    group.Children.Add(_model);
                }

            }
            return group;
        }

        /// <summary>
        /// Starts from the embedded STL icon and replaces it only when loading, rendering and
        /// decoding all succeed; the width requested by the shell sizes the square viewport that is
        /// exported.
        /// </summary>
        protected override System.Drawing.Bitmap GetThumbnailImage(uint width)
        {
            Bitmap file_image = Resource.file_stl_highlight_256x256;
            bool everythingisOk = true;
            // memStream, model and everythingisOk are captured by the worker thread's lambda and
            // read after Join, carrying the rendered bytes and the success flag back to this
            // thread.
            MemoryStream memStream = new MemoryStream();

            // Render the STL file into a file_image:
            LogFile.LOG("STL:-----------------------------------:" + SelectedItemStream.Name);

            Model3DGroup model = new Model3DGroup();
            // WPF 3D objects need a single-threaded apartment, so all loading and rendering happen
            // inside this thread, which is set to STA before it starts.
            Thread thread = new Thread(() =>
            {



                try
                {
                    LogFile.LOG("STL:Read:" + SelectedItemStream.Name);
                    var color = System.Windows.Media.Color.FromArgb(255, 0, 200, 255);
                    model = LoadStream(SelectedItemStream, color);
                    LogFile.LOG("STL:Read Finished:" + SelectedItemStream.Name);

                }
                catch (Exception)
                {
                    // A load failure clears the flag, but rendering still runs with the empty
                    // group; the flag then makes the method return the default icon.
                    everythingisOk = false;
                }

                var camera = new PerspectiveCamera();

                var bmpExp = new BitmapExporter();
                

                var viewport3D = new Viewport3D();
                var stlModelVisual = new ModelVisual3D();
                try
                {
                    // Add lighting to the viewport
                    stlModelVisual.Children.Add(new DefaultLights());
                    stlModelVisual.Content = model;
                    // Measure and Arrange give the viewport, which is never placed in a window, a
                    // laid-out width-by-width size so it has an area to render into.
                    viewport3D.Measure(new System.Windows.Size(width, width));
                    viewport3D.Arrange(new Rect(0, 0, width, width));
                    viewport3D.Children.Add(stlModelVisual);
                    // The preset position and its exact negation as look direction aim the camera
                    // at the origin with Z up; ZoomExtents then refits the camera to the model's
                    // bounds so that models of any scale fill the view.
                    camera.Position = new Point3D(2,16,20);
                    camera.LookDirection = new Vector3D(-2, -16, -20);
                    
                    camera.UpDirection = new Vector3D(0, 0, 1);
                    camera.FieldOfView = 20;
                    camera.NearPlaneDistance = 0.1;
                    camera.FarPlaneDistance = double.PositiveInfinity;
                    viewport3D.Camera = camera;
                    CameraHelper.ZoomExtents(camera, viewport3D,0);
                    // A transparent background keeps the pixels around the model transparent in
                    // the exported image.
                    System.Windows.Media.Brush brush_ = new SolidColorBrush(Colors.Transparent);

                    bmpExp.Background = brush_;
                    bmpExp.OversamplingMultiplier = 1;
                    bmpExp.Export(viewport3D, memStream);

                }
                catch(Exception ex)
                {
                    everythingisOk = false;
                    LogFile.LOG("STL " + SelectedItemStream.Name + " : ERROR:" + ex.Message);

                }

            });

            // The apartment state must be set before Start; Join blocks until the worker finishes,
            // so the flag and the stream are final by the check below.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();


            LogFile.LOG("STL View " + SelectedItemStream.Name + " : Finished:") ;

            // Convert the memStream to a file_image for an output:
            if (everythingisOk == true)
            {
                try
                {
                    // Writing to memStream left its position at the end of the data, so it is
                    // rewound before decoding.
                    memStream.Position = 0;
                    // Image.FromStream detects the encoded format from the bytes; a decode failure
                    // falls back to the default icon.
                    file_image = (Bitmap)System.Drawing.Image.FromStream(memStream);
                }
                catch (Exception)
                {
                    return file_image;
                }
            }

            LogFile.LOG("STL:End:" + SelectedItemStream.Name);


            return file_image;
        }
    }
}
