/*
 * Loads a PLY mesh into an action object, records its axis-aligned bounds from the vertex
 * coordinates, and draws its triangles with immediate-mode OpenGL. LoadFile has to succeed before
 * drawing does anything, because the draw path returns while plyMesh is null. Drawing combines the
 * object's own transform with a shift by the difference between the requested offset and the
 * object's offset, so the same mesh can be drawn again at repeated places.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using CodeFull.Graphics3D;

namespace Repetrel
{
    /// <summary>
    /// A mesh read from a PLY file (or handed over as the result of a mesh operation), drawn
    /// with its vertex colours where the file has them.
    /// </summary>
    [Serializable]
    public class PLYActionObject : ActionObject
    {
        [XmlIgnore] public Mesh plyMesh;

        public PLYActionObject()
        {
            actionType = ActionType.PLYFile;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            // The base load must succeed and the file must exist; otherwise plyMesh keeps whatever
            // it held before.
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;
            plyMesh = Mesh.LoadFromPLY(filename);
            // With no vertices the six bounds keep their previous values, because Min and Max on
            // an empty list would throw.
            if (plyMesh.Vertices.Count > 0)
            {
                XMin = (float)plyMesh.Vertices.Min(v => v.X); XMax = (float)plyMesh.Vertices.Max(v => v.X);
                YMin = (float)plyMesh.Vertices.Min(v => v.Y); YMax = (float)plyMesh.Vertices.Max(v => v.Y);
                ZMin = (float)plyMesh.Vertices.Min(v => v.Z); ZMax = (float)plyMesh.Vertices.Max(v => v.Z);
            }
            return true;
        }

        /// <summary>Draws the mesh's triangles at the object's place.</summary>
        public void AddPLYModeltoGL()
        {
            Add3DVectorsToGL(xOffset, yOffset, false);
        }

        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            if (plyMesh == null) return;
            // Called with the object's own offsets the shift is zero; with XOffset 30 and xOffset
            // 10 the mesh is drawn 20 units further along X.
            Matrix4 m = GetTransformMatrix(true) * Matrix4.CreateTranslation(XOffset - xOffset, YOffset - yOffset, 0);
            Color c = ISSELECTED ? SelectedColor : COLOR;
            // Per-vertex colours and normals are used only when their lists match the vertex count
            // one to one; while selected, every triangle takes the single highlight colour
            // instead.
            bool colored = plyMesh.Colors.Count == plyMesh.Vertices.Count && !ISSELECTED;
            List<int> idx = plyMesh.TriangleIndices();
            GL.PushMatrix();
            GL.MultMatrix(ref m);
            GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
            GL.Begin(PrimitiveType.Triangles);
            foreach (int i in idx)
            {
                if (colored) GL.Color3(plyMesh.Colors[i].R / 255f, plyMesh.Colors[i].G / 255f, plyMesh.Colors[i].B / 255f);
                if (plyMesh.Normals.Count == plyMesh.Vertices.Count)
                    GL.Normal3(plyMesh.Normals[i].X, plyMesh.Normals[i].Y, plyMesh.Normals[i].Z);
                GL.Vertex3(plyMesh.Vertices[i].X, plyMesh.Vertices[i].Y, plyMesh.Vertices[i].Z);
            }
            GL.End();
            GL.PopMatrix();
        }
    }
}
