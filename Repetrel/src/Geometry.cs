using System;
using System.Collections.Generic;
using OpenTK;

namespace Repetrel
{
    /// <summary>
    /// A 3D point with an extra value Q (a probe's temperature, for example).
    /// </summary>
    [Serializable]
    public class Point3D
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float Q { get; set; }

        public Point3D() { }

        public Point3D(float x, float y, float z)
        {
            X = x; Y = y; Z = z;
        }

        public Point3D(float x, float y, float z, float q) : this(x, y, z)
        {
            Q = q;
        }

        /// <summary>A new point at the origin (a fresh instance each time, as points are mutable).</summary>
        public static Point3D Empty => new Point3D();

        public void Zero()
        {
            X = Y = Z = Q = 0;
        }

        public Vector3 ToVector3()
        {
            return new Vector3(X, Y, Z);
        }

        public static double Distance(Point3D a, Point3D b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public override string ToString()
        {
            return $"({X}, {Y}, {Z})";
        }
    }

    /// <summary>
    /// An axis-aligned box. LeftFrontTop holds the smallest X and Y with the largest Z,
    /// RightBackBottom the largest X and Y with the smallest Z. A new box is empty until it
    /// takes a union.
    /// </summary>
    [Serializable]
    public class Rect3D
    {
        public Point3D LeftFrontTop { get; set; } = new Point3D();
        public Point3D RightBackBottom { get; set; } = new Point3D();
        public bool IsEmpty { get; set; } = true;

        public Rect3D() { }

        public Rect3D(float xmin, float ymin, float zmin, float xmax, float ymax, float zmax)
        {
            LeftFrontTop = new Point3D(Math.Min(xmin, xmax), Math.Min(ymin, ymax), Math.Max(zmin, zmax));
            RightBackBottom = new Point3D(Math.Max(xmin, xmax), Math.Max(ymin, ymax), Math.Min(zmin, zmax));
            IsEmpty = false;
        }

        public float MinX => LeftFrontTop.X;
        public float MaxX => RightBackBottom.X;
        public float MinY => LeftFrontTop.Y;
        public float MaxY => RightBackBottom.Y;
        public float MinZ => RightBackBottom.Z;
        public float MaxZ => LeftFrontTop.Z;
        public float Width => MaxX - MinX;
        public float Depth => MaxY - MinY;
        public float Height => MaxZ - MinZ;
        public Point3D Center => new Point3D((MinX + MaxX) / 2, (MinY + MaxY) / 2, (MinZ + MaxZ) / 2);

        /// <summary>Grows this box in place to hold the other one too.</summary>
        public void Union(Rect3D other)
        {
            if (other == null || other.IsEmpty) return;
            if (IsEmpty)
            {
                LeftFrontTop = new Point3D(other.MinX, other.MinY, other.MaxZ);
                RightBackBottom = new Point3D(other.MaxX, other.MaxY, other.MinZ);
                IsEmpty = false;
                return;
            }
            LeftFrontTop = new Point3D(Math.Min(MinX, other.MinX), Math.Min(MinY, other.MinY), Math.Max(MaxZ, other.MaxZ));
            RightBackBottom = new Point3D(Math.Max(MaxX, other.MaxX), Math.Max(MaxY, other.MaxY), Math.Min(MinZ, other.MinZ));
        }
    }

    /// <summary>
    /// One triangle; the vertices are fields so a vertex can be changed in place.
    /// </summary>
    [Serializable]
    public class MeshObj
    {
        public Vector3 p0;
        public Vector3 p1;
        public Vector3 p2;
        public Vector3 normal;
    }

    /// <summary>
    /// One layer of an object's code: its number, height and the line range it covers.
    /// </summary>
    [Serializable]
    public class LayerInfo
    {
        public int Index { get; set; }
        public int LayerID { get; set; }
        public int StartLine { get; set; }
        public int EndLine { get; set; }
        public float LayerHeight { get; set; }
    }
}
