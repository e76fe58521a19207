// Stand-in for the third-party solid-modelling library Csg (served by no registry): a solid as a
// list of planar polygons, with the boolean operations union, subtraction and intersection done
// for real on closed meshes with binary space partitioning trees (each solid's polygons are clipped
// against the other's tree). For the program's CSGLib.CSGUtils (mirror/union/subtract/intersect of
// STL files). Plain: no vertex normals or colours, O(n^2) in the worst case on large meshes.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Csg
{
    public class Polygon
    {
        public List<Vector3D> Vertices;
        internal Plane Plane;

        /// <summary>A convex planar polygon; its vertices run counter-clockwise seen from outside.</summary>
        public Polygon(List<Vector3D> vertices)
        {
            if (vertices.Count < 3) throw new ArgumentException("A polygon needs at least three vertices.", "vertices");
            Vertices = vertices;
            Plane = Plane.FromPoints(vertices[0], vertices[1], vertices[2]);
        }

        internal Polygon(List<Vector3D> vertices, Plane plane) { Vertices = vertices; Plane = plane; }

        internal Polygon Clone() { return new Polygon(new List<Vector3D>(Vertices), Plane); }

        internal void Flip()
        {
            Vertices.Reverse();
            Plane = Plane.Flipped();
        }
    }

    internal class Plane
    {
        // Tolerance for a point to count as on the plane.
        private const double Epsilon = 1e-5;
        private const int Coplanar = 0, Front = 1, Back = 2, Spanning = 3;

        public Vector3D Normal;
        public double W;

        public static Plane FromPoints(Vector3D a, Vector3D b, Vector3D c)
        {
            Vector3D n = (b - a).Cross(c - a).Unit;
            return new Plane { Normal = n, W = n.Dot(a) };
        }

        public Plane Flipped() { return new Plane { Normal = -Normal, W = -W }; }

        /// <summary>Puts the polygon into the list for its side of this plane, splitting it when it spans the plane.</summary>
        public void Split(Polygon polygon, List<Polygon> coplanarFront, List<Polygon> coplanarBack, List<Polygon> front, List<Polygon> back)
        {
            int polygonType = 0;
            int[] types = new int[polygon.Vertices.Count];
            for (int i = 0; i < types.Length; i++)
            {
                double t = Normal.Dot(polygon.Vertices[i]) - W;
                types[i] = t < -Epsilon ? Back : t > Epsilon ? Front : Coplanar;
                polygonType |= types[i];
            }
            switch (polygonType)
            {
                case Coplanar:
                    (Normal.Dot(polygon.Plane.Normal) > 0 ? coplanarFront : coplanarBack).Add(polygon);
                    break;
                case Front: front.Add(polygon); break;
                case Back: back.Add(polygon); break;
                default:
                    List<Vector3D> f = new List<Vector3D>(), b = new List<Vector3D>();
                    for (int i = 0; i < types.Length; i++)
                    {
                        int j = (i + 1) % types.Length;
                        Vector3D vi = polygon.Vertices[i], vj = polygon.Vertices[j];
                        if (types[i] != Back) f.Add(vi);
                        if (types[i] != Front) b.Add(vi);
                        if ((types[i] | types[j]) == Spanning)
                        {
                            double t = (W - Normal.Dot(vi)) / Normal.Dot(vj - vi);
                            Vector3D v = vi.Lerp(vj, t);
                            f.Add(v);
                            b.Add(v);
                        }
                    }
                    if (f.Count >= 3) front.Add(new Polygon(f, polygon.Plane));
                    if (b.Count >= 3) back.Add(new Polygon(b, polygon.Plane));
                    break;
            }
        }
    }

    /// <summary>A node of a BSP tree: the polygons on its plane, and the subtrees in front of and behind it.</summary>
    internal class Node
    {
        private Plane plane;
        private Node front, back;
        private List<Polygon> polygons = new List<Polygon>();

        public Node(List<Polygon> list) { Build(list); }

        private Node() { }

        public void Invert()
        {
            foreach (Polygon p in polygons) p.Flip();
            if (plane != null) plane = plane.Flipped();
            if (front != null) front.Invert();
            if (back != null) back.Invert();
            Node t = front; front = back; back = t;
        }

        /// <summary>The parts of the polygons that lie outside the solid this tree bounds.</summary>
        public List<Polygon> ClipPolygons(List<Polygon> list)
        {
            if (plane == null) return new List<Polygon>(list);
            List<Polygon> f = new List<Polygon>(), b = new List<Polygon>();
            foreach (Polygon p in list) plane.Split(p, f, b, f, b);
            if (front != null) f = front.ClipPolygons(f);
            b = back != null ? back.ClipPolygons(b) : new List<Polygon>();
            f.AddRange(b);
            return f;
        }

        /// <summary>Removes from this tree the polygons inside the other tree's solid.</summary>
        public void ClipTo(Node bsp)
        {
            polygons = bsp.ClipPolygons(polygons);
            if (front != null) front.ClipTo(bsp);
            if (back != null) back.ClipTo(bsp);
        }

        public List<Polygon> AllPolygons()
        {
            List<Polygon> list = new List<Polygon>(polygons);
            if (front != null) list.AddRange(front.AllPolygons());
            if (back != null) list.AddRange(back.AllPolygons());
            return list;
        }

        public void Build(List<Polygon> list)
        {
            if (list.Count == 0) return;
            if (plane == null) plane = list[0].Plane;
            List<Polygon> f = new List<Polygon>(), b = new List<Polygon>();
            foreach (Polygon p in list) plane.Split(p, polygons, polygons, f, b);
            if (f.Count > 0) { if (front == null) front = new Node(); front.Build(f); }
            if (b.Count > 0) { if (back == null) back = new Node(); back.Build(b); }
        }
    }

    public class Solid
    {
        public List<Polygon> Polygons;

        public Solid(List<Polygon> polygons) { Polygons = polygons; }

        /// <summary>A solid from triangles (three corners each, counter-clockwise seen from outside);
        /// triangles without area are dropped.</summary>
        public static Solid FromTriangles(IEnumerable<Vector3D[]> triangles)
        {
            List<Polygon> list = new List<Polygon>();
            foreach (Vector3D[] t in triangles)
            {
                if ((t[1] - t[0]).Cross(t[2] - t[0]).Length < 1e-12) continue;
                list.Add(new Polygon(new List<Vector3D> { t[0], t[1], t[2] }));
            }
            return new Solid(list);
        }

        /// <summary>The polygons split into triangles (fans), counter-clockwise seen from outside.</summary>
        public List<Vector3D[]> ToTriangles()
        {
            List<Vector3D[]> list = new List<Vector3D[]>();
            foreach (Polygon p in Polygons)
                for (int k = 1; k + 1 < p.Vertices.Count; k++)
                    list.Add(new[] { p.Vertices[0], p.Vertices[k], p.Vertices[k + 1] });
            return list;
        }

        /// <summary>This solid moved by the matrix; a mirroring matrix also reverses the windings so the solid stays outward-facing.</summary>
        public Solid Transform(Matrix4x4 m)
        {
            bool mirror = m.IsMirroring;
            List<Polygon> list = new List<Polygon>();
            foreach (Polygon p in Polygons)
            {
                List<Vector3D> v = p.Vertices.ConvertAll(m.Transform);
                if (mirror) v.Reverse();
                if ((v[1] - v[0]).Cross(v[2] - v[0]).Length < 1e-12) continue;
                list.Add(new Polygon(v));
            }
            return new Solid(list);
        }

        public Solid Union(Solid other)
        {
            return Run(other, (a, b) =>
            {
                a.ClipTo(b);
                b.ClipTo(a);
                b.Invert();
                b.ClipTo(a);
                b.Invert();
                a.Build(b.AllPolygons());
            });
        }

        public Solid Subtract(Solid other)
        {
            return Run(other, (a, b) =>
            {
                a.Invert();
                a.ClipTo(b);
                b.ClipTo(a);
                b.Invert();
                b.ClipTo(a);
                b.Invert();
                a.Build(b.AllPolygons());
                a.Invert();
            });
        }

        public Solid Intersect(Solid other)
        {
            return Run(other, (a, b) =>
            {
                a.Invert();
                b.ClipTo(a);
                b.Invert();
                a.ClipTo(b);
                b.ClipTo(a);
                a.Build(b.AllPolygons());
                a.Invert();
            });
        }

        // The trees recurse as deep as they are tall, which on large meshes exceeds a default stack:
        // run the operation on a thread with a large one.
        private Solid Run(Solid other, Action<Node, Node> op)
        {
            List<Polygon> result = null;
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    Node a = new Node(Polygons.ConvertAll(p => p.Clone()));
                    Node b = new Node(other.Polygons.ConvertAll(p => p.Clone()));
                    op(a, b);
                    result = a.AllPolygons();
                }
                catch (Exception ex) { error = ex; }
            }, 512 * 1024 * 1024);
            t.Start();
            t.Join();
            if (error != null) throw new InvalidOperationException("CSG operation failed: " + error.Message, error);
            return new Solid(result);
        }
    }
}
