// Stand-in for the third-party DXF library netDxf (served by no registry): the plain drawing
// entities read from a DXF file's ENTITIES section -- LINE, ARC, CIRCLE, LWPOLYLINE and the old
// 2D/3D POLYLINE (with bulges) -- in world coordinates, and their outlines as point lists.
using System;
using System.Collections.Generic;

namespace netDxf.Entities
{
    public enum EntityType { Line, Arc, Circle, Polyline }

    public abstract class EntityObject
    {
        public abstract EntityType Type { get; }

        /// <summary>Layer name (group code 8).</summary>
        public string Layer = "0";

        /// <summary>AutoCAD colour index (group code 62); 256 = by layer.</summary>
        public int Color = 256;

        /// <summary>The outline of the entity as points in drawing order; precision = segments for a full circle.</summary>
        public abstract List<DxfPoint> PolygonalVertexes(int precision);
    }

    public class Line : EntityObject
    {
        public override EntityType Type { get { return EntityType.Line; } }
        public DxfPoint StartPoint;
        public DxfPoint EndPoint;

        public double Length { get { return StartPoint.DistanceTo(EndPoint); } }

        public override List<DxfPoint> PolygonalVertexes(int precision)
        {
            return new List<DxfPoint> { StartPoint, EndPoint };
        }
    }

    public class Circle : EntityObject
    {
        public override EntityType Type { get { return EntityType.Circle; } }
        public DxfPoint Center;
        public double Radius;

        /// <summary>Closed outline starting and ending at angle 0.</summary>
        public override List<DxfPoint> PolygonalVertexes(int precision)
        {
            return DxfPoint.ArcPoints(Center, Radius, 0, 360, precision);
        }
    }

    public class Arc : EntityObject
    {
        public override EntityType Type { get { return EntityType.Arc; } }
        public DxfPoint Center;
        public double Radius;

        /// <summary>Angles in degrees, counter-clockwise from +X; the arc runs counter-clockwise from start to end.</summary>
        public double StartAngle, EndAngle;

        /// <summary>Counter-clockwise sweep from start to end, in (0, 360] degrees.</summary>
        public double Sweep
        {
            get
            {
                double s = (EndAngle - StartAngle) % 360.0;
                if (s <= 0) s += 360.0;
                return s;
            }
        }

        public DxfPoint StartPoint { get { return PointAt(StartAngle); } }
        public DxfPoint EndPoint { get { return PointAt(EndAngle); } }
        public double Length { get { return Radius * Sweep * Math.PI / 180.0; } }

        private DxfPoint PointAt(double deg)
        {
            double a = deg * Math.PI / 180.0;
            return new DxfPoint(Center.X + Radius * Math.Cos(a), Center.Y + Radius * Math.Sin(a), Center.Z);
        }

        public override List<DxfPoint> PolygonalVertexes(int precision)
        {
            return DxfPoint.ArcPoints(Center, Radius, StartAngle, Sweep, precision);
        }
    }

    public class PolylineVertex
    {
        public DxfPoint Position;

        /// <summary>Bulge of the segment from this vertex to the next: tan(included angle / 4),
        /// positive = counter-clockwise arc, 0 = straight.</summary>
        public double Bulge;

        public PolylineVertex(DxfPoint position, double bulge) { Position = position; Bulge = bulge; }
    }

    /// <summary>A LWPOLYLINE or a 2D/3D POLYLINE (polyface and polygon meshes are not read).</summary>
    public class Polyline : EntityObject
    {
        public override EntityType Type { get { return EntityType.Polyline; } }
        public List<PolylineVertex> Vertexes = new List<PolylineVertex>();

        /// <summary>Closed: a last segment runs from the last vertex back to the first.</summary>
        public bool IsClosed;

        /// <summary>Outline with bulged segments turned into arc points; a closed polyline ends on its first point.</summary>
        public override List<DxfPoint> PolygonalVertexes(int precision)
        {
            List<DxfPoint> points = new List<DxfPoint>();
            int n = Vertexes.Count;
            if (n == 0) return points;
            points.Add(Vertexes[0].Position);
            int segments = IsClosed ? n : n - 1;
            for (int i = 0; i < segments; i++)
            {
                PolylineVertex v = Vertexes[i];
                DxfPoint p1 = v.Position, p2 = Vertexes[(i + 1) % n].Position;
                double dx = p2.X - p1.X, dy = p2.Y - p1.Y, d = Math.Sqrt(dx * dx + dy * dy);
                if (v.Bulge == 0 || d == 0)
                {
                    points.Add(p2);
                    continue;
                }
                // The centre lies on the chord's perpendicular bisector, (1 - b^2) / (2b) half-chords
                // to the left of the chord direction.
                double k = (1 - v.Bulge * v.Bulge) / (2 * v.Bulge) / 2;
                DxfPoint center = new DxfPoint((p1.X + p2.X) / 2 - dy * k, (p1.Y + p2.Y) / 2 + dx * k, p1.Z);
                double radius = Math.Sqrt((p1.X - center.X) * (p1.X - center.X) + (p1.Y - center.Y) * (p1.Y - center.Y));
                double start = Math.Atan2(p1.Y - center.Y, p1.X - center.X) * 180.0 / Math.PI;
                double sweep = 4 * Math.Atan(v.Bulge) * 180.0 / Math.PI;
                List<DxfPoint> arc = DxfPoint.ArcPoints(center, radius, start, sweep, precision);
                arc[arc.Count - 1] = p2;
                points.AddRange(arc.GetRange(1, arc.Count - 1));
            }
            return points;
        }
    }
}
