using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Utils;

namespace Repetrel
{
    /// <summary>
    /// A triangle mesh read from an STL file (ASCII or binary). The triangles stay as in the
    /// file; the object's offsets, rotations and scales place them on the bed (UpdateMatrix and
    /// TransformPoint give the placed corners, as the slicer's composition file needs them).
    /// </summary>
    [Serializable]
    public class STLActionObject : ActionObject
    {
        /// <summary>Corners closer than this (mm) make a triangle degenerate.</summary>
        public const float MinDistance = 1e-5f;

        [XmlIgnore] public List<STLTriangle> stlTriangleList = new List<STLTriangle>();

        /// <summary>Opacity of the drawn mesh, 0..255.</summary>
        public int Alpha { get; set; } = 255;

        /// <summary>Set when the mesh was already drawn in this frame (after rendering), so it is not drawn twice.</summary>
        [XmlIgnore] public bool IsAfterRendering;

        Matrix4 matrix = Matrix4.Identity;

        public STLActionObject()
        {
            actionType = ActionType.STLFile;
        }

        public void loadFile(string filename)
        {
            LoadFile(filename, false);
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;
            StlObject stl = new StlObject();
            stl.LoadBytes(File.ReadAllBytes(filename));
            stlTriangleList = stl.triangles;
            UpdateBounds();
            return true;
        }

        /// <summary>XMin..ZMax over the triangle corners.</summary>
        public void UpdateBounds()
        {
            if (stlTriangleList == null || stlTriangleList.Count == 0) return;
            IEnumerable<Vector3> pts = stlTriangleList.SelectMany(t => new[] { t.p1, t.p2, t.p3 });
            XMin = pts.Min(p => p.X); XMax = pts.Max(p => p.X);
            YMin = pts.Min(p => p.Y); YMax = pts.Max(p => p.Y);
            ZMin = pts.Min(p => p.Z); ZMax = pts.Max(p => p.Z);
        }

        /// <summary>
        /// Moves the object (its offsets, not its triangles) so that the placed mesh is centred on
        /// the origin in X and Y and stands on Z = 0.
        /// </summary>
        public void Center()
        {
            Rect3D r = GetRect(true);
            if (r.IsEmpty) return;
            xOffset -= r.Center.X;
            yOffset -= r.Center.Y;
            zOffset -= r.MinZ;
        }

        /// <summary>Takes the current placement as the transform that TransformPoint applies.</summary>
        public void UpdateMatrix()
        {
            matrix = GetTransformMatrix(true);
        }

        public void TransformPoint(ref Vector3 p, out float x, out float y, out float z)
        {
            Vector3 t = Vector3.TransformPosition(p, matrix);
            x = t.X; y = t.Y; z = t.Z;
        }

        public bool AssertVector3NotNaN(Vector3 v)
        {
            return !(float.IsNaN(v.X) || float.IsNaN(v.Y) || float.IsNaN(v.Z));
        }

        public bool AssertMinDistance(Vector3 a, Vector3 b)
        {
            return (a - b).Length >= MinDistance;
        }

        /// <summary>Writes the triangles as a binary STL file (the folder is made if missing).</summary>
        public static void SaveStlToCompositionFile(string fileName, STLTriangle[] tris)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            using (BinaryWriter bw = new BinaryWriter(File.Create(fileName)))
            {
                byte[] header = new byte[80];
                byte[] name = System.Text.Encoding.ASCII.GetBytes("Repetrel composition");
                Array.Copy(name, header, name.Length);
                bw.Write(header);
                bw.Write((uint)tris.Length);
                foreach (STLTriangle t in tris)
                {
                    foreach (Vector3 v in new[] { t.normal, t.p1, t.p2, t.p3 })
                    {
                        bw.Write(v.X); bw.Write(v.Y); bw.Write(v.Z);
                    }
                    bw.Write((ushort)0);
                }
            }
        }

        /// <summary>Draws the mesh placed by its own transform.</summary>
        public void Add3DVectorsToGL(bool simulationMode)
        {
            UpdateMatrix();
            DrawMesh(matrix, simulationMode);
        }

        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            Matrix4 m = GetTransformMatrix(true) * Matrix4.CreateTranslation(XOffset - xOffset, YOffset - yOffset, 0);
            DrawMesh(m, false);
        }

        void DrawMesh(Matrix4 m, bool simulationMode)
        {
            if (stlTriangleList == null) return;
            Color c = ISSELECTED && !simulationMode ? SelectedColor : COLOR;
            GL.PushMatrix();
            GL.MultMatrix(ref m);
            GL.Color4(c.R / 255f, c.G / 255f, c.B / 255f, Alpha / 255f);
            StlObject.DrawTriangles(stlTriangleList);
            GL.PopMatrix();
        }
    }
}
