using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Utils
{
    /// <summary>
    /// A small STL mesh (e.g. a marker sphere or a unit cube) drawn with GL at a given place,
    /// rotation and scale.
    /// </summary>
    public class StlObject
    {
        public List<STLTriangle> triangles = new List<STLTriangle>();

        /// <summary>
        /// Reads binary or ASCII STL data. ASCII is taken when the data starts with "solid" and
        /// its length does not fit the binary layout (84 + 50 bytes per facet).
        /// </summary>
        public void LoadBytes(byte[] data)
        {
            triangles.Clear();
            bool binary = data.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(data, 80) == data.Length;
            if (binary)
            {
                int n = (int)BitConverter.ToUInt32(data, 80);
                for (int i = 0; i < n; i++)
                {
                    int o = 84 + i * 50;
                    STLTriangle t = new STLTriangle();
                    t.normal = ReadVector(data, o);
                    t.p1 = ReadVector(data, o + 12);
                    t.p2 = ReadVector(data, o + 24);
                    t.p3 = ReadVector(data, o + 36);
                    triangles.Add(t);
                }
                return;
            }
            List<Vector3> verts = new List<Vector3>();
            Vector3 normal = Vector3.Zero;
            foreach (string raw in Encoding.ASCII.GetString(data).Split('\n'))
            {
                string[] w = raw.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 5 && w[0] == "facet" && w[1] == "normal")
                {
                    normal = ParseVector(w, 2);
                    verts.Clear();
                }
                else if (w.Length == 4 && w[0] == "vertex")
                {
                    verts.Add(ParseVector(w, 1));
                }
                else if (w.Length >= 1 && w[0] == "endfacet" && verts.Count == 3)
                {
                    triangles.Add(new STLTriangle { normal = normal, p1 = verts[0], p2 = verts[1], p3 = verts[2] });
                }
            }
        }

        private static Vector3 ReadVector(byte[] d, int o)
        {
            return new Vector3(BitConverter.ToSingle(d, o), BitConverter.ToSingle(d, o + 4), BitConverter.ToSingle(d, o + 8));
        }

        private static Vector3 ParseVector(string[] w, int i)
        {
            return new Vector3(float.Parse(w[i], CultureInfo.InvariantCulture), float.Parse(w[i + 1], CultureInfo.InvariantCulture), float.Parse(w[i + 2], CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Moves every corner by (dx, dy, dz).
        /// </summary>
        public void Shift(float dx, float dy, float dz)
        {
            Vector3 d = new Vector3(dx, dy, dz);
            foreach (STLTriangle t in triangles)
            {
                t.p1 += d;
                t.p2 += d;
                t.p3 += d;
            }
        }

        /// <summary>
        /// Draws the mesh in colour c: scaled, then rotated about X, Y and Z (degrees), then moved
        /// to position. The GL matrix is restored afterwards.
        /// </summary>
        public void Draw(Color c, Vector3 position, Vector3 rotation, Vector3 scale)
        {
            GL.PushMatrix();
            GL.Translate(position);
            GL.Rotate(rotation.Z, Vector3.UnitZ);
            GL.Rotate(rotation.Y, Vector3.UnitY);
            GL.Rotate(rotation.X, Vector3.UnitX);
            GL.Scale(scale);
            GLUtils.SetGLMaterialColor(c, false);
            DrawTriangles(triangles);
            GL.PopMatrix();
        }

        /// <summary>
        /// Sends the triangles, with their normals, to GL in the current matrix and colour.
        /// </summary>
        public static void DrawTriangles(IEnumerable<STLTriangle> list)
        {
            GL.Begin(PrimitiveType.Triangles);
            foreach (STLTriangle t in list)
            {
                GL.Normal3(t.normal);
                GL.Vertex3(t.p1);
                GL.Vertex3(t.p2);
                GL.Vertex3(t.p3);
            }
            GL.End();
        }
    }
}
