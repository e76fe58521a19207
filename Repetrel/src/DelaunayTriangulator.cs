/*
 * Triangulates a point set in the XY plane by the Bowyer-Watson method. GenerateBorder must run
 * first: it builds a box of two triangles that the points are inserted into, and without it
 * BowyerWatson starts from an empty list and returns nothing. Each insertion removes the triangles
 * whose circumcircle holds the point and refills the hole with triangles that meet at the point.
 * Each circumcircle is computed once, in DelaunayTriangle's constructor. Z is carried on the
 * vertices but plays no part in any test.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Repetrel
{
    /// <summary>A triangle of the triangulation, with its circumcircle in XY.</summary>
    public class DelaunayTriangle
    {
        public Point3D[] Vertices = new Point3D[3];
        double cx, cy, r2;

        public DelaunayTriangle(Point3D a, Point3D b, Point3D c)
        {
            Vertices[0] = a; Vertices[1] = b; Vertices[2] = c;
            // d is twice the signed area of the triangle, so a value near zero means a, b and c
            // lie on one line and have no finite circumcircle.
            double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
            double a2 = a.X * a.X + a.Y * a.Y, b2 = b.X * b.X + b.Y * b.Y, c2 = c.X * c.X + c.Y * c.Y;
            if (Math.Abs(d) < 1e-12)
            {
                cx = cy = 0;
                // With r2 at double.MaxValue, every point tests as inside, so a degenerate
                // triangle is removed at the next insertion.
                r2 = double.MaxValue;
                return;
            }
            cx = (a2 * (b.Y - c.Y) + b2 * (c.Y - a.Y) + c2 * (a.Y - b.Y)) / d;
            cy = (a2 * (c.X - b.X) + b2 * (a.X - c.X) + c2 * (b.X - a.X)) / d;
            r2 = (a.X - cx) * (a.X - cx) + (a.Y - cy) * (a.Y - cy);
        }

        public bool IsPointInsideCircumcircle(Point3D p)
        {
            // The comparison is strict, so a point exactly on the circle does not count as inside.
            return (p.X - cx) * (p.X - cx) + (p.Y - cy) * (p.Y - cy) < r2;
        }
    }

    /// <summary>
    /// Delaunay triangulation in XY by the Bowyer-Watson method. GenerateBorder gives the four
    /// corners of a box well around the points, split into two triangles, to start from; the
    /// triangles returned still include those that touch the border points.
    /// </summary>
    public class DelaunayTriangulator
    {
        List<Point3D> border = new List<Point3D>();
        List<DelaunayTriangle> borderTriangles = new List<DelaunayTriangle>();

        public void GenerateBorder(float xmin, float ymin, float zmin, float xmax, float ymax, float zmax)
        {
            // Width and height are at least 1, so a line of points or a single point still gets a
            // box. For example, xmin 0 and xmax 5 give w 5 and corners at x −50 and 55.
            float w = Math.Max(xmax - xmin, 1), h = Math.Max(ymax - ymin, 1);
            float x0 = xmin - 10 * w, x1 = xmax + 10 * w, y0 = ymin - 10 * h, y1 = ymax + 10 * h;
            float z = (zmin + zmax) / 2;
            Point3D p0 = new Point3D(x0, y0, z), p1 = new Point3D(x1, y0, z), p2 = new Point3D(x1, y1, z), p3 = new Point3D(x0, y1, z);
            border = new List<Point3D> { p0, p1, p2, p3 };
            borderTriangles = new List<DelaunayTriangle> { new DelaunayTriangle(p0, p1, p2), new DelaunayTriangle(p0, p2, p3) };
        }

        public IEnumerable<DelaunayTriangle> BowyerWatson(List<Point3D> points)
        {
            List<DelaunayTriangle> triangles = new List<DelaunayTriangle>(borderTriangles);
            foreach (Point3D p in points)
            {
                List<DelaunayTriangle> bad = triangles.Where(t => t.IsPointInsideCircumcircle(p)).ToList();
                // The hole's outline: the edges of bad triangles that no other bad triangle shares.
                List<Tuple<Point3D, Point3D>> edges = new List<Tuple<Point3D, Point3D>>();
                foreach (DelaunayTriangle t in bad)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        Point3D a = t.Vertices[i], b = t.Vertices[(i + 1) % 3];
                        int shared = edges.FindIndex(e => (e.Item1 == a && e.Item2 == b) || (e.Item1 == b && e.Item2 == a));
                        if (shared >= 0) edges.RemoveAt(shared);
                        else edges.Add(Tuple.Create(a, b));
                    }
                }
                foreach (DelaunayTriangle t in bad) triangles.Remove(t);
                // Joining each outline edge to p fills the hole with new triangles that all meet
                // at p.
                foreach (var e in edges) triangles.Add(new DelaunayTriangle(e.Item1, e.Item2, p));
            }
            return triangles;
        }
    }
}
