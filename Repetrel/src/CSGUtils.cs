using System;
using System.Collections.Generic;
using System.IO;
using Csg;
using OpenTK;
using Repetrel;
using Utils;

namespace CSGLib
{
    /// <summary>
    /// Mirror and boolean operations on STL files: each input is read, placed on the bed by its
    /// object's matrix, combined with the Csg library and written as a binary STL.
    /// </summary>
    public static class CSGUtils
    {
        /// <summary>
        /// The object's placement as the composer applies it (ActionObject.GetTransformMatrix):
        /// scale, then rotation about X, Y and Z (degrees), then the offset. min and max (the
        /// file's own box) do not enter it, as the placement does not depend on them.
        /// </summary>
        public static Matrix4x4 GetMatrix4X4(Vector3D min, Vector3D max, Vector3D offset, Vector3D rotate, Vector3D scale)
        {
            return Matrix4x4.Translation(offset) * Matrix4x4.RotationZ(rotate.Z) * Matrix4x4.RotationY(rotate.Y)
                * Matrix4x4.RotationX(rotate.X) * Matrix4x4.Scaling(scale);
        }

        /// <summary>Writes the placed mesh mirrored on axis "X", "Y" or "Z" about its own centre, so it keeps its place. False when the file holds no mesh.</summary>
        public static bool Mirror(string inStl, Matrix4x4 m, string axis, string outStl)
        {
            Solid s = Load(inStl, m);
            if (s.Polygons.Count == 0) return false;
            double min = double.MaxValue, max = double.MinValue;
            foreach (Polygon p in s.Polygons)
                foreach (Vector3D v in p.Vertices)
                {
                    double c = axis == "X" ? v.X : axis == "Y" ? v.Y : v.Z;
                    min = Math.Min(min, c); max = Math.Max(max, c);
                }
            double mid = (min + max) / 2;
            Vector3D shift = new Vector3D(axis == "X" ? mid : 0, axis == "Y" ? mid : 0, axis == "Z" ? mid : 0);
            Matrix4x4 mirror = Matrix4x4.Translation(shift)
                * Matrix4x4.Scaling(new Vector3D(axis == "X" ? -1 : 1, axis == "Y" ? -1 : 1, axis == "Z" ? -1 : 1))
                * Matrix4x4.Translation(-shift);
            return Save(s.Transform(mirror), outStl);
        }

        public static bool Union(string a, Matrix4x4 ma, string b, Matrix4x4 mb, string outStl)
        {
            return Save(Load(a, ma).Union(Load(b, mb)), outStl);
        }

        public static bool Subtract(string a, Matrix4x4 ma, string b, Matrix4x4 mb, string outStl)
        {
            return Save(Load(a, ma).Subtract(Load(b, mb)), outStl);
        }

        public static bool Intersection(string a, Matrix4x4 ma, string b, Matrix4x4 mb, string outStl)
        {
            return Save(Load(a, ma).Intersect(Load(b, mb)), outStl);
        }

        static Solid Load(string file, Matrix4x4 m)
        {
            StlObject stl = new StlObject();
            stl.LoadBytes(File.ReadAllBytes(file));
            List<Vector3D[]> tris = new List<Vector3D[]>();
            foreach (STLTriangle t in stl.triangles)
                tris.Add(new[] { V(t.p1), V(t.p2), V(t.p3) });
            return Solid.FromTriangles(tris).Transform(m);
        }

        static Vector3D V(Vector3 v) { return new Vector3D(v.X, v.Y, v.Z); }

        /// <summary>Writes the solid as a binary STL; false when the result is empty.</summary>
        static bool Save(Solid s, string outStl)
        {
            List<STLTriangle> list = new List<STLTriangle>();
            foreach (Vector3D[] t in s.ToTriangles())
            {
                Vector3 p1 = new Vector3((float)t[0].X, (float)t[0].Y, (float)t[0].Z);
                Vector3 p2 = new Vector3((float)t[1].X, (float)t[1].Y, (float)t[1].Z);
                Vector3 p3 = new Vector3((float)t[2].X, (float)t[2].Y, (float)t[2].Z);
                list.Add(new STLTriangle { p1 = p1, p2 = p2, p3 = p3, normal = Vector3.Normalize(Vector3.Cross(p2 - p1, p3 - p1)) });
            }
            if (list.Count == 0) return false;
            STLActionObject.SaveStlToCompositionFile(outStl, list.ToArray());
            return true;
        }
    }
}
