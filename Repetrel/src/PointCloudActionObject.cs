/*
 * Reads probe points (X, Y, Z and Q) from a G-code file, builds a coloured triangulated surface
 * from them, and draws either that data or a plain path of points with OpenGL. LoadFile resets the
 * bounds and hands the file to the editor. RebuildPointCloudFromEditorText then walks the editor's
 * byte lines: command-50 lines go into MainPoints, and probe lines go through InsertPlot, which
 * tracks the Z and Q ranges and splits points into layers whenever Z changes.
 * RefreshPointCloudSurface triangulates the probe points, keeps only triangles whose corners are
 * real probes, and builds an RBF-coloured bitmap; PrepareDrawObjectForGLBuffer subdivides that
 * mesh and uploads it to GL buffers. The probe list, ranges, layer list, PrevZValue and
 * probeLineNumber form one state that the rebuild and reset methods clear together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Timers;
using PelvaVo;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Repetrel.Properties;

namespace Repetrel
{
    [Serializable()]
    public class PointCloudActionObject : ActionObject
    {
        /// <summary>
        /// Lower end of the range used for colouring: the Q minimum in temperature mode, otherwise
        /// the Z minimum.
        /// </summary>
        public float ProbeMinValue => showTemp ? ProbeMinQ : ProbeMinZ;

        public float ProbeMaxValue => showTemp ? ProbeMaxQ : ProbeMaxZ;

        /// <summary>
        /// True only when there are at least two probe points, so a single probe does not count as
        /// a cloud.
        /// </summary>
        public bool HasCloudPoints => (probePoint3Ds.Count > 1);

        /// <summary>
        /// Triangles kept by RefreshPointCloudSurface after IsValidateMesh. They are the input to
        /// SubDividMesh and to DrawObject2D.
        /// </summary>
        public List<MeshObj> listMesh = new List<MeshObj>();

        /// <summary>
        /// Points drawn as small green circles by DrawObject2D.
        /// </summary>
        List<OpenTK.Vector3> vecs = new List<OpenTK.Vector3>();

        /// <summary>
        /// Element indices uploaded into bufs[2]. A new array replaces this one on each
        /// PrepareDrawObjectForGLBuffer call.
        /// </summary>
        protected int[] indices = null;

        /// <summary>
        /// Three GL buffer names, in this order: vertex positions, per-vertex normals, element
        /// indices.
        /// </summary>
        protected int[] bufs = null;

        /// <summary>
        /// GL texture name that holds the RBF colour bitmap.
        /// </summary>
        protected int[] texture = null;

        /// <summary>
        /// Two GL buffers for the triangle outlines: edge vertex positions in [0] and edge indices
        /// in [1].
        /// </summary>
        protected int[] edgebufs = null;

        /// <summary>
        /// GL buffer that holds two UV floats per vertex, matching the vertex order in bufs[0].
        /// </summary>
        int[] textureBufferId = null;

        /// <summary>
        /// Points taken from command-50 lines. They are drawn as spheres joined by lines when there
        /// are no probe points.
        /// </summary>
        private List<Point3D> MainPoints = new List<Point3D>();

        /// <summary>
        /// SubDividMesh runs EdgeLevel - 1 splitting passes, and each pass multiplies the triangle
        /// count by 4. The value 2 means one pass and 4x the triangles.
        /// </summary>
        int EdgeLevel = 2;

        /// <summary>
        /// Float count of the edge vertex array from the last upload.
        /// </summary>
        int edgeLength = 1;

        /// <summary>
        /// Set only after PrepareDrawObjectForGLBuffer has created and filled the GL objects. Clear
        /// deletes them only when this is set.
        /// </summary>
        protected bool hasBuf = false;

        /// <summary>
        /// Cleared while the point data is being rebuilt. Add3DVectorsToGL draws nothing while it
        /// is false.
        /// </summary>
        public bool IsReady = false;

        public int ShaderProgramID = 0;

        /// <summary>
        /// Index in MainPoints of the point from a line containing "center point". The line chain
        /// in Add3DVectorsToGL breaks at this index.
        /// </summary>
        public int CenterPointIndex = 0;

        /// <summary>
        /// Set by InsertPlot from the last accepted probe line. It chooses between Q-coloured layer
        /// lines and Z bars when drawing.
        /// </summary>
        public bool showTemp = false;

        /// <summary>
        /// Kept out of XML serialisation. It is null when the bounds are less than one unit wide or
        /// high, and PrepareDrawObjectForGLBuffer then builds nothing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Bitmap textureBitmap = null;

        /// <summary>
        /// Sphere mesh used for MainPoints.
        /// </summary>
        Utils.StlObject PointStl = new Utils.StlObject();

        /// <summary>
        /// Cube mesh, moved 0.5 along Z at construction, that is drawn scaled once per probe as a
        /// bar.
        /// </summary>
        Utils.StlObject CubeStl = new Utils.StlObject();

        /// <summary>
        /// Every accepted probe line, in file order. LayerInfo StartLine and EndLine are indices
        /// into this list.
        /// </summary>
        List<Point3D> probePoint3Ds = new List<Point3D>();

        /// <summary>
        /// Range fields start at the opposite extremes, so the first point sets both its minimum
        /// and its maximum.
        /// </summary>
        public float ProbeMinZ = float.MaxValue;

        public float ProbeMaxZ = float.MinValue;

        public float ProbeMinQ = float.MaxValue;

        public float ProbeMaxQ = float.MinValue;

        /// <summary>
        /// Z of the current layer. A probe line with a different Z opens a new layer.
        /// </summary>
        float PrevZValue = 0;

        /// <summary>
        /// Count of accepted probe lines so far. It gives each layer its StartLine and closes the
        /// previous layer at this value minus 1.
        /// </summary>
        private int probeLineNumber = 0;

        private System.Timers.Timer processProbeTimer = new System.Timers.Timer();

        /// <summary>
        /// Loads the sphere and cube meshes from resources once per instance, so every object can
        /// draw without reloading them.
        /// </summary>
        public PointCloudActionObject() : base()
        {
            actionType = ActionType.PointCloud;
            GcodeFileType = GCODEFILETYPE.PCD;
            PointStl.LoadBytes(Resources.sphere);
            CubeStl.LoadBytes(Resources.unitcube);
            CubeStl.Shift(0, 0, 0.5f);
        }

        /// <summary>
        /// Copies, by reflection, only the public instance properties that can be written. Fields
        /// such as probePoint3Ds, listMesh, showTemp and the range values are not properties, so
        /// the clone starts with them fresh from its constructor.
        /// </summary>
        public override ActionObject Clone()
        {
            var ret = new PointCloudActionObject();
            foreach (var prop in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                string name = prop.Name;
                // Reads through the runtime type, so properties declared by derived classes are
                // copied too.
                var value = GetType().GetProperty(name).GetValue(this, null);
                var pi = ret.GetType().GetProperty(name);
                if (pi != null && pi.CanWrite) ret.GetType().GetProperty(name).SetValue(ret, value);
            }
            // Copied on its own because actionType is not among the properties copied above.
            ret.actionType = actionType;
            return ret;
        }

        /// <summary>
        /// Only resets the mesh, the bounds and IsReady, then has the editor read the file. Points
        /// are parsed later by RebuildPointCloudFromEditorText. Always returns true.
        /// </summary>
        public override bool LoadFile(string filename, bool IsReload = false)
        {
            base.LoadFile(filename);
            this.fullFileName = filename;
            // Empties the mesh and sets the bounds to opposite extremes, so the next bounds scan
            // starts fresh.
            listMesh.Clear();
            XMin = ZMin = YMin = float.MaxValue;
            XMax = ZMax = YMax = float.MinValue;
            IsReady = false;
            this.GcodeEditor.ReadFile(filename, true);
            return true;
        }

        /// <summary>
        /// Reloads through this class's LoadFile first, so the mesh and bounds are reset before the
        /// base reload runs.
        /// </summary>
        public override void ReloadFile()
        {
            LoadFile(FULLFILENAME, true);
            base.ReloadFile();
        }


        /// <summary>
        /// Rebuilds all point data from the editor's current lines, then rebuilds the surface.
        /// IsReady stays false until the end, so drawing skips the data while it is only partly
        /// built.
        /// </summary>
        public void RebuildPointCloudFromEditorText()
        {
            IsReady = false;
            MainPoints.Clear();
            bool M30Finished = false;
            string line = "";
            float z = 0, x = 0, y = 0;
            probePoint3Ds.Clear();
            ProbeMinZ = float.MaxValue;
            ProbeMaxZ = float.MinValue;
            ProbeMinQ = float.MaxValue;
            ProbeMaxQ = float.MinValue;
            // The layer list, PrevZValue and probeLineNumber must be reset with probePoint3Ds,
            // because layer line numbers index into that list.
            ListLayerInfos.Clear();
            PrevZValue = 0;
            probeLineNumber = 0;
            foreach (byte[] lb in GcodeEditor.gcodeBytesList)
            {
                var gs = new GCodeShort(lb);
                gs.parse();
                // Lines whose compressed command is 50 are path points for MainPoints. They still
                // fall through to the probe handling below.
                if (gs.compressedCommand == 50)
                {
                    string code = Encoding.ASCII.GetString(lb);
                    // IndexOf > 0 ignores the text when it starts at position 0. The index is
                    // taken before Add, so it points at the point added just below.
                    if (code.IndexOf("center point") > 0) CenterPointIndex = MainPoints.Count;
                    // An axis missing from the line keeps its earlier value. For example, a line
                    // with only X=5 after (1,2,3) adds (5,2,3).
                    if (gs.hasZ) z = gs.z;
                    if (gs.hasX) x = gs.x;
                    if (gs.hasY) y = gs.y;
                    MainPoints.Add(new Point3D(x, y, z));
                }

                // In M30 mode, every line up to and including the one starting with M30 is
                // skipped. Each later line goes to InsertPlot, which asks for a redraw per
                // accepted point.
                if (GcodeEditor.IsM30Code && !M30Finished)
                {
                    line = Encoding.ASCII.GetString(lb);
                    if (line.StartsWith("M30")) M30Finished = true;
                }
                else InsertPlot(gs.Text);
            }

            // Close the last layer
            if (showTemp && ListLayerInfos.Count > 0)
            {
                // InsertPlot closes a layer only when the next one opens, so the final layer's
                // EndLine is set here to the last probe index.
                LayerInfo li = ListLayerInfos.Last();
                li.EndLine = probeLineNumber - 1;
            }

            RefreshPointCloudSurface(probePoint3Ds);
            IsReady = true;
        }

        /// <summary>
        /// Checks the count of probePoint3Ds, not of the argument. With 5 or fewer probes, it marks
        /// the object ready and leaves listMesh and the bitmap as they were.
        /// </summary>
        private void RefreshPointCloudSurface(List<Point3D> points)
        {
            IsReady = false;
            if (this.probePoint3Ds.Count <= 5) IsReady = true;
            else
            {
                // Bounds come from the given points and are later used for the bitmap size, the UV
                // mapping and the colour scale.
                XMin = YMin = ZMin = float.MaxValue;
                XMax = YMax = ZMax = float.MinValue;
                foreach (var p in points)
                {
                    XMin = XMin < p.X ? XMin : p.X;
                    YMin = YMin < p.Y ? YMin : p.Y;
                    ZMin = ZMin < p.Z ? ZMin : p.Z;
                    XMax = XMax > p.X ? XMax : p.X;
                    YMax = YMax > p.Y ? YMax : p.Y;
                    ZMax = ZMax > p.Z ? ZMax : p.Z;
                }
                // A zero X or Y span means the points lie on a line in XY, so there is no surface
                // to triangulate.
                if (XMax - XMin == 0 || YMax - YMin == 0) IsReady = true;
                else
                {


                    DelaunayTriangulator delaunayTriangulator = new DelaunayTriangulator();
                    // Border points are set from the bounds before triangulating the points.
                    delaunayTriangulator.GenerateBorder(XMin, YMin, ZMin, XMax, YMax, ZMax);
                    var triArray = delaunayTriangulator.BowyerWatson(points);

                    listMesh.Clear();
                    foreach (var t in triArray)
                    {
                        var newMesh = new MeshObj();
                        newMesh.p0 = new Vector3((float)t.Vertices[0].X, (float)t.Vertices[0].Y, (float)t.Vertices[0].Z);
                        newMesh.p1 = new Vector3((float)t.Vertices[1].X, (float)t.Vertices[1].Y, (float)t.Vertices[1].Z);
                        newMesh.p2 = new Vector3((float)t.Vertices[2].X, (float)t.Vertices[2].Y, (float)t.Vertices[2].Z);
                        // The normal is computed from the triangulator's corners, before
                        // IsValidateMesh sets the corner Z values from the probe points.
                        newMesh.normal = normal(newMesh.p0, newMesh.p1, newMesh.p2);
                        float newA = getMinAngleTriangle(newMesh);
                        // Keeps only triangles whose three corners each match a probe point in X
                        // and Y. A triangle with any unmatched corner is dropped.
                        if (IsValidateMesh(newMesh)) listMesh.Add(newMesh);

                    }
                    MakeRBFBitmap(points);
                    IsReady = true;
                    // Marks the uploaded GL buffers as out of date for the new mesh.
                    this.hasBuf = false;
                    if (RequestRedraw3D != null) RequestRedraw3D?.Invoke();

                }
            }
        }

        /// <summary>
        /// Builds one pixel per whole unit of the XY span. Each pixel (x, y) samples the
        /// interpolator at (XMin + x, YMin + y) and turns the result into a hue.
        /// </summary>
        private void MakeRBFBitmap(List<Point3D> points)
        {
            RBFInterpolation rBFInterpolation = new RBFInterpolation(points.Count, points);
            rBFInterpolation.calculate();
            // The span is truncated to an integer. For example, XMin 10.7 and XMax 60.2 give a
            // width of 49, and a span under 1 gives 0.
            int Width = (int)(XMax - XMin);
            int Height = (int)(YMax - YMin);
            // The old bitmap is disposed before being replaced, so its GDI resources are released.
            if (this.textureBitmap != null) this.textureBitmap.Dispose();
            if (Width == 0 || Height == 0) textureBitmap = null;
            else
            {
                this.textureBitmap = new Bitmap(Width, Height);
                for (int y = 0; y < Height; y++)
                {
                    for (int x = 0; x < Width; x++)
                    {
                        double value = rBFInterpolation.GetZ(XMin + x, YMin + y);
                        // Hue runs from 240 at ZMin down to 0 at ZMax. For example, with ZMin 0
                        // and ZMax 2, a value of 0.5 gives (1 - 0.25) * 240 = 180.
                        value = (1 - (value - ZMin) / (ZMax - ZMin)) * 240;
                        RBFInterpolation.HsvToRgb(value, 1, 1, out int R, out int G, out int B);
                        textureBitmap.SetPixel(x, y, Color.FromArgb(R, G, B));
                    }
                }
            }

        }
        /// <summary>
        /// Returns the smallest interior angle, in degrees, of the triangle projected onto XY,
        /// using the law of cosines. For example, corners (0,0), (1,0) and (0,1) give 90, 45 and
        /// 45, so it returns 45. A zero-length side gives NaN.
        /// </summary>
        public float getMinAngleTriangle(MeshObj obj)
        {
            float a, b, c;
            var lenBC = (float)Math.Sqrt((obj.p0.X - obj.p1.X) * (obj.p0.X - obj.p1.X) + (obj.p0.Y - obj.p1.Y) * (obj.p0.Y - obj.p1.Y));
            var lenAB = (float)Math.Sqrt((obj.p1.X - obj.p2.X) * (obj.p1.X - obj.p2.X) + (obj.p1.Y - obj.p2.Y) * (obj.p1.Y - obj.p2.Y));
            var lenAC = (float)Math.Sqrt((obj.p2.X - obj.p0.X) * (obj.p2.X - obj.p0.X) + (obj.p2.Y - obj.p0.Y) * (obj.p2.Y - obj.p0.Y));
            // c is the angle at p1, between its sides to p0 and to p2.
            c = (float)(Math.Acos((lenBC * lenBC + lenAB * lenAB - lenAC * lenAC) / (2 * lenBC * lenAB)) * 180 / Math.PI);
            // b is the angle at p0. The third angle follows from the angles summing to 180.
            b = (float)(Math.Acos((lenBC * lenBC + lenAC * lenAC - lenAB * lenAB) / (2 * lenBC * lenAC)) * 180 / Math.PI);
            a = 180 - b - c;
            float A = (a > b) ? b : a;
            A = (A < c) ? A : c;
            return A;

        }

        /// <summary>
        /// Scans the probe list once, matching each corner by exact X and Y equality. The first
        /// probe that matches a corner sets that corner's Z, and the scan stops early once all
        /// three corners are found.
        /// </summary>
        public bool IsValidateMesh(MeshObj mesh)
        {

            bool[] isV = new bool[3];
            foreach (var p in probePoint3Ds)
            {
                if (!isV[0] && p.X == mesh.p0.X && p.Y == mesh.p0.Y)
                {
                    isV[0] = true;
                    mesh.p0.Z = p.Z;
                }
                if (!isV[1] && p.X == mesh.p1.X && p.Y == mesh.p1.Y)
                {
                    isV[1] = true;
                    mesh.p1.Z = p.Z;
                }
                if (!isV[2] && p.X == mesh.p2.X && p.Y == mesh.p2.Y)
                {
                    isV[2] = true;
                    mesh.p2.Z = p.Z;
                }
                // Stops at the first full match, so a duplicate XY probe later in the list never
                // supplies a Z.
                if (isV[0] && isV[1] && isV[2]) break;

            }
            return isV[0] && isV[1] && isV[2];
        }

        /// <summary>
        /// Deletes the GL objects only if they were uploaded, so this must run while the GL context
        /// that created them is current. It then forces a full garbage collection.
        /// </summary>
        public void Clear()
        {
            if (this.hasBuf)
            {
                GL.DeleteBuffers(3, bufs);
                GL.DeleteBuffers(2, edgebufs);
                GL.DeleteTextures(1, texture);
                GL.DeleteBuffers(1, textureBufferId);
            }

            hasBuf = false;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Compiles the vertex and fragment shaders from resources and links them. The shaders are
        /// detached and deleted once linked, because the program keeps the linked code. The new
        /// program ID is returned and not stored in ShaderProgramID.
        /// </summary>
        public int CreateShaderProgram()
        {
            int ProgramID = GL.CreateProgram();
            int VertexShaderID = GL.CreateShader(ShaderType.VertexShader);
            int FragShaderID = GL.CreateShader(ShaderType.FragmentShader);
            GL.ShaderSource(VertexShaderID, Resources.vertexShaderProgram);
            GL.ShaderSource(FragShaderID, Resources.fragShaderProgram);
            GL.CompileShader(VertexShaderID);
            GL.CompileShader(FragShaderID);
            GL.AttachShader(ProgramID, VertexShaderID);
            GL.AttachShader(ProgramID, FragShaderID);
            GL.LinkProgram(ProgramID);
            GL.DetachShader(ProgramID, VertexShaderID);
            GL.DetachShader(ProgramID, FragShaderID);
            GL.DeleteShader(VertexShaderID);
            GL.DeleteShader(FragShaderID);
            return ProgramID;
        }

        /// <summary>
        /// Splits a triangle into four at its edge midpoints: three corner triangles and the middle
        /// one, each with the parent's winding. For example, (0,0), (2,0), (0,2) gives pc (1,0), pa
        /// (1,1) and pb (0,1).
        /// </summary>
        public List<MeshObj> SubDividMesh(MeshObj tri)
        {
            List<MeshObj> ret = new List<MeshObj>();
            // pc lies on edge p0-p1, pa on p1-p2 and pb on p2-p0, with Z averaged as well.
            Vector3 pc = new Vector3((tri.p0.X + tri.p1.X) / 2, (tri.p0.Y + tri.p1.Y) / 2, (tri.p0.Z + tri.p1.Z) / 2);
            Vector3 pa = new Vector3((tri.p1.X + tri.p2.X) / 2, (tri.p1.Y + tri.p2.Y) / 2, (tri.p1.Z + tri.p2.Z) / 2);
            Vector3 pb = new Vector3((tri.p2.X + tri.p0.X) / 2, (tri.p2.Y + tri.p0.Y) / 2, (tri.p2.Z + tri.p0.Z) / 2);

            var newMesh = new MeshObj();
            newMesh.p0 = tri.p0;
            newMesh.p1 = pc;
            newMesh.p2 = pb;
            newMesh.normal = normal(newMesh.p0, newMesh.p1, newMesh.p2);
            ret.Add(newMesh);
            // Second triangle
            newMesh = new MeshObj();
            newMesh.p0 = pc;
            newMesh.p1 = tri.p1;
            newMesh.p2 = pa;
            newMesh.normal = normal(newMesh.p0, newMesh.p1, newMesh.p2);
            ret.Add(newMesh);
            // Third triangle
            newMesh = new MeshObj();
            newMesh.p0 = pb;
            newMesh.p1 = pa;
            newMesh.p2 = tri.p2;
            newMesh.normal = normal(newMesh.p0, newMesh.p1, newMesh.p2);
            ret.Add(newMesh);
            // Center triangle
            newMesh = new MeshObj();
            newMesh.p0 = pc;
            newMesh.p1 = pa;
            newMesh.p2 = pb;
            newMesh.normal = normal(newMesh.p0, newMesh.p1, newMesh.p2);
            ret.Add(newMesh);

            return ret;
        }

        /// <summary>
        /// When EdgeLevel is below 2 no pass runs, and the returned list is listMesh itself, not a
        /// copy.
        /// </summary>
        public List<MeshObj> SubDividMesh()
        {
            List<MeshObj> ret = listMesh;
            for (int i = 2; i <= EdgeLevel; i++)
            {
                List<MeshObj> newList = new List<MeshObj>();
                foreach (var tri in ret)
                {
                    newList.AddRange(SubDividMesh(tri));
                }
                ret = newList;
            }
            return ret;

        }

        /// <summary>
        /// Flattens the subdivided mesh into per-corner arrays and uploads them with the bitmap
        /// texture. It returns with hasBuf false when there is no bitmap.
        /// </summary>
        public void PrepareDrawObjectForGLBuffer(PelvaVo.ObjectVisualizationSettingInfo dispInfo)
        {
            this.hasBuf = false;
            List<MeshObj> hyMeshArray = null;
            if (textureBitmap == null) return;
            hyMeshArray = SubDividMesh();
            int length = hyMeshArray.Count;
            // Each triangle takes 9 floats of positions and 9 of normals, 6 UV floats, and 18 edge
            // floats (3 segments of 2 endpoints of 3 floats).
            float[] vertices = new float[length * 3 * 3];
            if (indices != null) indices = null;
            indices = new int[length * 3 * 3];
            float[] normalBuf = new float[length * 3 * 3];
            float[] vertexUV0Buffer = new float[length * 3 * 2];

            int edgeLength1 = length * 18;
            float[] edgevertices = new float[edgeLength1];
            int[] edgeindices = new int[2 * edgeLength1];

            int count = 0;
            int count1 = 0;
            // GL objects from an earlier upload are deleted before new ones are made.
            if (bufs != null)
            {
                GL.DeleteBuffers(3, bufs);
                GL.DeleteBuffers(2, edgebufs);
                GL.DeleteTextures(1, texture);
                GL.DeleteBuffers(1, textureBufferId);
                bufs = null;
            }

            float lineOffset = (ZMax - ZMin) / 10;
            if (!this.hasBuf || bufs == null)
            {
                bufs = new int[3];
                this.edgebufs = new int[2];
                texture = new int[1];
                this.textureBufferId = new int[1];
                GL.GenBuffers(3, bufs);
                GL.GenBuffers(2, this.edgebufs);
                GL.GenBuffers(1, this.textureBufferId);
                int edgeindexCount = 0, edgecount = 0;
                float xrect = XMax - XMin;
                float yrect = YMax - YMin;
                int u = 0;
                for (int i = 0; i < hyMeshArray.Count; i++)
                {
                    vertices[count] = hyMeshArray[i].p0.X;
                    vertices[count + 1] = hyMeshArray[i].p0.Y;
                    vertices[count + 2] = hyMeshArray[i].p0.Z;
                    vertices[count + 3] = hyMeshArray[i].p1.X;
                    vertices[count + 4] = hyMeshArray[i].p1.Y;
                    vertices[count + 5] = hyMeshArray[i].p1.Z;
                    vertices[count + 6] = hyMeshArray[i].p2.X;
                    vertices[count + 7] = hyMeshArray[i].p2.Y;
                    vertices[count + 8] = hyMeshArray[i].p2.Z;

                    // A UV is the corner's position within the XY bounds, which matches the
                    // bitmap's mapping of pixel x to XMin + x. For example, with XMin 0 and XMax
                    // 50, X = 25 gives U = 0.5.
                    vertexUV0Buffer[u] = (hyMeshArray[i].p0.X - XMin) / xrect;
                    vertexUV0Buffer[u + 1] = (hyMeshArray[i].p0.Y - YMin) / yrect;
                    vertexUV0Buffer[u + 2] = (hyMeshArray[i].p1.X - XMin) / xrect;
                    vertexUV0Buffer[u + 3] = (hyMeshArray[i].p1.Y - YMin) / yrect;
                    vertexUV0Buffer[u + 4] = (hyMeshArray[i].p2.X - XMin) / xrect;
                    vertexUV0Buffer[u + 5] = (hyMeshArray[i].p2.Y - YMin) / yrect;
                    // Flat shading: all three corners carry the triangle's own normal.
                    normalBuf[count] = hyMeshArray[i].normal.X;
                    normalBuf[count + 1] = hyMeshArray[i].normal.Y;
                    normalBuf[count + 2] = hyMeshArray[i].normal.Z;
                    normalBuf[count + 3] = hyMeshArray[i].normal.X;
                    normalBuf[count + 4] = hyMeshArray[i].normal.Y;
                    normalBuf[count + 5] = hyMeshArray[i].normal.Z;
                    normalBuf[count + 6] = hyMeshArray[i].normal.X;
                    normalBuf[count + 7] = hyMeshArray[i].normal.Y;
                    normalBuf[count + 8] = hyMeshArray[i].normal.Z;
                    indices[count] = count;
                    indices[count + 1] = count + 1;
                    indices[count + 2] = count + 2;
                    indices[count + 3] = count + 3;
                    indices[count + 4] = count + 4;
                    indices[count + 5] = count + 5;
                    indices[count + 6] = count + 6;
                    indices[count + 7] = count + 7;
                    indices[count + 8] = count + 8;

                    // Each triangle adds its three edges as separate segments, p0-p1, p1-p2 and
                    // p2-p0, so an edge shared by two neighbours is stored twice. Each index
                    // points at its own edge vertex.
                    edgeindices[edgeindexCount++] = edgecount++;
                    edgeindices[edgeindexCount++] = edgecount++;
                    edgevertices[count1] = hyMeshArray[i].p0.X;
                    edgevertices[count1 + 1] = hyMeshArray[i].p0.Y;
                    edgevertices[count1 + 2] = hyMeshArray[i].p0.Z;
                    edgevertices[count1 + 3] = hyMeshArray[i].p1.X;
                    edgevertices[count1 + 4] = hyMeshArray[i].p1.Y;
                    edgevertices[count1 + 5] = hyMeshArray[i].p1.Z;

                    edgeindices[edgeindexCount++] = edgecount++;
                    edgeindices[edgeindexCount++] = edgecount++;
                    edgevertices[count1 + 6] = hyMeshArray[i].p1.X;
                    edgevertices[count1 + 7] = hyMeshArray[i].p1.Y;
                    edgevertices[count1 + 8] = hyMeshArray[i].p1.Z;
                    edgevertices[count1 + 9] = hyMeshArray[i].p2.X;
                    edgevertices[count1 + 10] = hyMeshArray[i].p2.Y;
                    edgevertices[count1 + 11] = hyMeshArray[i].p2.Z;

                    edgeindices[edgeindexCount++] = edgecount++;
                    edgeindices[edgeindexCount++] = edgecount++;
                    edgevertices[count1 + 12] = hyMeshArray[i].p2.X;
                    edgevertices[count1 + 13] = hyMeshArray[i].p2.Y;
                    edgevertices[count1 + 14] = hyMeshArray[i].p2.Z;
                    edgevertices[count1 + 15] = hyMeshArray[i].p0.X;
                    edgevertices[count1 + 16] = hyMeshArray[i].p0.Y;
                    edgevertices[count1 + 17] = hyMeshArray[i].p0.Z;

                    count1 += 18;
                    count += 9;
                    u += 6;
                }

                GL.GenBuffers(3, bufs);
                GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[0]);
                GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(vertices.Length * sizeof(float)), vertices, BufferUsageHint.StaticDraw);
                GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

                GL.BindBuffer(BufferTarget.ArrayBuffer, bufs[1]);
                GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(normalBuf.Length * sizeof(float)), normalBuf, BufferUsageHint.StaticDraw);
                GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

                GL.BindBuffer(BufferTarget.ElementArrayBuffer, bufs[2]);
                // Indices are uploaded at 4 bytes each, the same size as int.
                GL.BufferData(BufferTarget.ElementArrayBuffer, (IntPtr)(indices.Length * sizeof(uint)), indices, BufferUsageHint.StaticDraw);
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, 0);

                GL.GenBuffers(1, out textureBufferId[0]);
                GL.BindBuffer(BufferTarget.ArrayBuffer, textureBufferId[0]);
                GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(vertexUV0Buffer.Length * sizeof(float)), vertexUV0Buffer, BufferUsageHint.StaticDraw);
                // The texture-coordinate pointer is set while textureBufferId is bound, so offset
                // zero refers to that buffer. The client state stays enabled after this method.
                GL.TexCoordPointer(2, TexCoordPointerType.Float, 2 * sizeof(float), IntPtr.Zero);
                GL.EnableClientState(ArrayCap.TextureCoordArray);
                GL.BindBuffer(BufferTarget.ArrayBuffer, 0);

                var textureBytes = LoadTexture(textureBitmap);
                // Uses direct-state-access calls to make a single-level RGBA 32-bit float texture
                // the size of the bitmap, then fills it from the converted floats.
                GL.CreateTextures(TextureTarget.Texture2D, 1, out texture[0]);
                GL.TextureStorage2D(texture[0], 1, SizedInternalFormat.Rgba32f, textureBitmap.Width, textureBitmap.Height);
                GL.BindTexture(TextureTarget.Texture2D, texture[0]);
                GL.TextureSubImage2D(texture[0], 0, 0, 0, textureBitmap.Width, textureBitmap.Height, PixelFormat.Rgba, PixelType.Float, textureBytes);

                GL.GenBuffers(2, edgebufs);
                GL.BindBuffer(BufferTarget.ArrayBuffer, edgebufs[0]);
                // The byte size is the float count times 4.
                GL.BufferData(BufferTarget.ArrayBuffer, (IntPtr)(4 * edgeLength1), edgevertices, BufferUsageHint.StaticDraw);
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, edgebufs[1]);
                GL.BufferData(BufferTarget.ElementArrayBuffer, (IntPtr)(edgeLength1 * 2 * sizeof(int)), edgeindices, BufferUsageHint.StaticDraw);

                this.edgeLength = edgeLength1;
                this.hasBuf = true;
            }
        }

        /// <summary>
        /// Converts the bitmap into row-major RGBA floats from 0 to 1, with alpha 1, by reading its
        /// pixels as 24-bit through a raw pointer. It needs unsafe code, and the bits are unlocked
        /// in finally even if reading fails.
        /// </summary>
        unsafe float[] LoadTexture(Bitmap bmp)
        {
            float[] ret;
            var bmpWidth = bmp.Width;
            var bmpHeight = bmp.Height;
            ret = new float[bmpWidth * bmpHeight * 4];
            var k = 0;
            System.Drawing.Imaging.BitmapData bitmapData = null;
            try
            {
                bitmapData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                byte* p = (byte*)(void*)bitmapData.Scan0;

                // Skips the padding bytes at the end of each row. For example, a width of 10 uses
                // 30 bytes, and a stride of 32 leaves an offset of 2.
                int nOffset = bitmapData.Stride - bitmapData.Width * 3;

                for (int y = 0; y < bitmapData.Height; ++y)
                {
                    for (int x = 0; x < bitmapData.Width; ++x)
                    {
                        // Pixels are stored as BGR
                        ret[k++] = p[2] / 255f;
                        ret[k++] = p[1] / 255f;
                        ret[k++] = (*p) / 255f;
                        ret[k++] = 1;
                        p += 3;
                    }
                    p += nOffset;
                }
            }
            finally
            {
                if (bitmapData != null)
                    bmp.UnlockBits(bitmapData);
            }
            return ret;
        }

        /// <summary>
        /// Draws nothing until IsReady. Otherwise it draws, inside one pushed matrix, either the
        /// probe data or the MainPoints path.
        /// </summary>
        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            if (!IsReady) return;
            GL.PushMatrix();
            // GL applies these in reverse order to each vertex: scale first, then rotation about
            // X, Y and Z, then the translation.
            GL.Translate(XOffset, YOffset, zOffset);      
            GL.Rotate(rotationZ, Vector3.UnitZ);
            GL.Rotate(rotationY, Vector3.UnitY);
            GL.Rotate(rotationX, Vector3.UnitX);
            GL.Scale(scaleX, scaleY, scaleZ);
            int Index = 0;
            if (this.probePoint3Ds.Count > 0)
            {
                if (!this.showTemp)
                {
                    float ZRange = this.ProbeMaxZ - this.ProbeMinZ;
                    float XYScaleLevel = displayinfo.ProbeXYScaleLevel;
                    float ZScaleLevel = displayinfo.ProbeZScaleLevel;
                    // With AutoFloor, the floor is the lowest probe Z. Otherwise the display
                    // setting supplies it.
                    float ZFloor = displayinfo.AutoFloor ? this.ProbeMinZ : displayinfo.ProbeZFloorLevel;
                    for (int i = 0; i < this.probePoint3Ds.Count; i++)
                    {
                        var p = this.probePoint3Ds[i];
                        float z = 1;
                        // Bar height is measured from the higher of ProbeMinZ and the floor, which
                        // is also where the bar starts. For example, with a minimum of 1, a floor
                        // of 2, Z 3 and a scale of 2, the height is 2. A probe at Z 1.5 gets -1
                        // and is not drawn.
                        if (ProbeMinZ > ZFloor) z = (p.Z - ProbeMinZ) * ZScaleLevel;
                        else
                        {
                            z = (p.Z - ZFloor) * ZScaleLevel;
                        }
                        // The colour uses the full Z range, whatever the floor is, with 240 at the
                        // lowest Z and 0 at the highest.
                        double value = (1 - (p.Z - ProbeMinZ) / (ProbeMaxZ - ProbeMinZ)) * 240;
                        RBFInterpolation.HsvToRgb(value, 1, 1, out int R, out int G, out int B);
                        if (z > 0) CubeStl.Draw(Color.FromArgb(R, G, B), new Vector3(p.X, p.Y, Math.Max(ProbeMinZ, ZFloor)), Vector3.Zero, new Vector3(XYScaleLevel, XYScaleLevel, z));
                    }
                }
                else
                {

                    GL.LineWidth(displayinfo.ProbeLineWidth);
                    // Draws the layers from FirstLayerNumber to LastLayerNumber inclusive,
                    // stopping at the end of the layer list. lastPoint is reset for each layer, so
                    // separate layers are never joined.
                    for (int i = displayinfo.FirstLayerNumber; i <= displayinfo.LastLayerNumber; i++)
                    {
                        if (i >= this.ListLayerInfos.Count)
                        {
                            break;
                        }
                        var li = this.ListLayerInfos[i];
                        Point3D lastPoint = null;
                        for (int j = li.StartLine; j <= li.EndLine; j++)
                        {
                            var p = this.probePoint3Ds[j];
                            // Each segment takes the colour of its end point's Q, scaled by the Q
                            // range.
                            double value = (1 - (p.Q - ProbeMinQ) / (ProbeMaxQ - ProbeMinQ)) * 240;
                            RBFInterpolation.HsvToRgb(value, 1, 1, out int R, out int G, out int B);
                            if (lastPoint != null)
                            {
                                Utils.GLUtils.SetGLMaterialColor(Color.FromArgb(R, G, B), true);
                                GL.Begin(BeginMode.Lines);
                                GL.Vertex3(lastPoint.ToVector3());
                                GL.Vertex3(p.ToVector3());
                                GL.End();
                            }
                            lastPoint = p;
                        }
                    }
                }
            }
            else

            {
                // Each point gets a sphere, and a line comes in from the previous point, except at
                // index 0 and at CenterPointIndex. This breaks the chain just before the centre
                // point.
                Point3D lastP = Point3D.Empty;
                foreach (var p in this.MainPoints)
                {
                    PointStl.Draw(Color.Cyan, p.ToVector3(), Vector3.Zero, new Vector3(0.1f, 0.1f, 0.1f));
                    if ((Index == 0) || (Index == this.CenterPointIndex))
                    {
                        lastP = p;
                    }
                    else
                    {
                        GL.Begin(BeginMode.Lines);
                        GL.Vertex3(lastP.ToVector3());
                        GL.Vertex3(p.ToVector3());
                        GL.End();
                        lastP = p;
                    }
                    Index++;
                }
            }

            GL.PopMatrix();
        }

        /// <summary>
        /// Draws the triangle edges in red and the vecs points as circles of radius 1 in green,
        /// using the raw X and Y values as drawing coordinates with no transform.
        /// </summary>
        public void DrawObject2D(Graphics g)
        {
            Pen p = new Pen(Color.Red);
            Pen p1 = new Pen(Color.Green);
            foreach (var mesh in this.listMesh)
            {
                g.DrawLine(p, new PointF(mesh.p0.X, mesh.p0.Y), new PointF(mesh.p1.X, mesh.p1.Y));
                g.DrawLine(p, new PointF(mesh.p1.X, mesh.p1.Y), new PointF(mesh.p2.X, mesh.p2.Y));
                g.DrawLine(p, new PointF(mesh.p2.X, mesh.p2.Y), new PointF(mesh.p0.X, mesh.p0.Y));
            }
            foreach (var vec in this.vecs)
            {
                g.DrawEllipse(p1, vec.X - 1, vec.Y - 1, 2, 2);
            }
        }

        /// <summary>
        /// Rebuilds the editor text with every line that starts with "&gt;TO" left out. Each line
        /// is decoded as ASCII and ends with a line break.
        /// </summary>
        public string GetGcodeString()
        {
            StringBuilder ret = new StringBuilder();
            foreach (var bytesLine in this.GcodeEditor.gcodeBytesList)
            {
                if (Encoding.ASCII.GetString(bytesLine).StartsWith(">TO"))
                {
                    ;
                }
                else
                {
                    ret.AppendLine(Encoding.ASCII.GetString(bytesLine));
                }
            }
            return ret.ToString();
        }

        /// <summary>
        /// Clears the probe points, the Z range and the layer bookkeeping so new points can be
        /// streamed in with InsertPlot. The mesh, the bitmap, the GL buffers, showTemp and
        /// MainPoints are left as they are.
        /// </summary>
        public void ResetProbePoint3Ds()
        {
            this.probePoint3Ds.Clear();
            // Z bounds and layer info are reset here; Q bounds keep their values.
            this.ProbeMinZ = float.MaxValue;
            this.ProbeMaxZ = float.MinValue;
            ListLayerInfos.Clear();
            PrevZValue = 0;
            probeLineNumber = 0;
        }

        /// <summary>
        /// Parses one point-cloud text line and adds it with a redraw request.
        /// </summary>
        public void InsertPlot(string probe)
        {
            GCodeShort gs = new GCodeShort();
            gs.parsePointCloud(probe);            
            InsertPlot(gs);
        }

        /// <summary>
        /// Accepts only lines that have X, Y, Z and Q. Any other line is logged and dropped, so it
        /// adds no point and advances no line count.
        /// </summary>
        public void InsertPlot(GCodeShort gs, bool IsInvalidate = true)
        {
            if (!(gs.hasX && gs.hasY && gs.hasZ && gs.hasQ))
            {
                Console.WriteLine("Invalid probe line");
            }
            else
            {
                this.ProbeMinZ = this.ProbeMinZ < gs.z ? this.ProbeMinZ : gs.z;
                this.ProbeMaxZ = this.ProbeMaxZ > gs.z ? this.ProbeMaxZ : gs.z;
                // This branch is reached only when Q is present, so showTemp becomes true and the
                // layer bookkeeping below runs for every accepted point.
                showTemp = gs.hasQ;
                if (showTemp)
                {

                    if (PrevZValue != gs.z)
                    {
                        var li = new LayerInfo();
                        if (ListLayerInfos.Count > 0)
                        {
                            var preLayer = ListLayerInfos.Last();
                            li.Index = preLayer.Index + 1;
                            preLayer.EndLine = probeLineNumber - 1;
                        }
                        else
                        {
                            li.Index = 0;
                        }
                        // Height is measured from the previous layer's Z. Because PrevZValue
                        // starts at 0, the first layer's height is its own Z.
                        li.LayerHeight = gs.z - PrevZValue;
                        li.LayerID = li.Index;
                        li.StartLine = probeLineNumber;
                        ListLayerInfos.Add(li);
                        PrevZValue = gs.z;
                    }

                    this.ProbeMinQ = this.ProbeMinQ < gs.q ? this.ProbeMinQ : gs.q;
                    this.ProbeMaxQ = this.ProbeMaxQ > gs.q ? this.ProbeMaxQ : gs.q;

                    probeLineNumber++;
                }
                this.probePoint3Ds.Add(new Point3D(gs.x, gs.y, gs.z, gs.q));
                // Passing IsInvalidate false lets a caller add many points without asking for a
                // redraw after each one.
                if (RequestRedraw3D != null & IsInvalidate) RequestRedraw3D?.Invoke();
            }
        }
    }
}
