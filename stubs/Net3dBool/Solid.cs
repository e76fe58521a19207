// Stand-in for the third-party mesh-boolean library Net3dBool (served by no registry).
// Only what the program calls: a Solid that holds an indexed triangle mesh (vertices, three
// indices per triangle, a colour per vertex) and hands it back through getVertices/getIndices/
// getColors. The library's boolean modeller (union/difference/intersection of solids) is not
// part of this stand-in: nothing in the program calls it (the composer's booleans go through
// CSGLib.CSGUtils), so a Solid here is only built from a mesh that is already made.
using System;

namespace Net3dBool
{
    public class Solid
    {
        private Point3d[] vertices;
        private int[] indices;
        private Color3f[] colors;

        /// <summary>A solid from its vertices, triangle indices (three per triangle) and one colour per vertex.</summary>
        public Solid(Point3d[] vertices, int[] indices, Color3f[] colors)
        {
            if (indices.Length % 3 != 0)
                throw new ArgumentException("The index list must hold three indices per triangle.", "indices");
            foreach (int i in indices)
                if (i < 0 || i >= vertices.Length)
                    throw new ArgumentOutOfRangeException("indices", "Index " + i + " is not a vertex.");
            if (colors.Length != vertices.Length)
                throw new ArgumentException("One colour per vertex is needed.", "colors");
            this.vertices = (Point3d[])vertices.Clone();
            this.indices = (int[])indices.Clone();
            this.colors = (Color3f[])colors.Clone();
        }

        public Point3d[] getVertices() { return (Point3d[])vertices.Clone(); }

        public int[] getIndices() { return (int[])indices.Clone(); }

        public Color3f[] getColors() { return (Color3f[])colors.Clone(); }
    }

    public class Point3d
    {
        public double x, y, z;

        public Point3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    }

    public class Color3f
    {
        public float r, g, b;

        public Color3f(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
    }
}
