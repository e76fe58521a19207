using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>
    /// An object made of 2D shapes (Gerber, SVG, DXF): it draws its shapes and turns them into
    /// a tool path (lift, move to the start, plunge to ZDOWN, follow the path at FEEDRATE, lift).
    /// </summary>
    [Serializable]
    public class ShapeActionObject : ActionObject
    {
        /// <summary>The shapes as read from the file.</summary>
        [XmlIgnore] public List<ZalnotraElement> ShapesList = new List<ZalnotraElement>();

        /// <summary>The shapes in tool path order (nearest start point next).</summary>
        [XmlIgnore] public List<ZalnotraElement> SortedShapesList = new List<ZalnotraElement>();

        /// <summary>Set after a load so the composer rebuilds the element tree.</summary>
        [XmlIgnore] public bool IsUpdateTreeViewElements;

        public ShapeActionObject()
        {
        }

        /// <summary>
        /// Rebuilds the shapes' drawn paths, puts them in tool path order and makes the code
        /// lines (GCODEText) of one copy at the object's offsets.
        /// </summary>
        public override void UpdatePathPoints(bool updateElements = true)
        {
            Point3D one = new Point3D(1, 1, 1);
            Point3D zero = new Point3D();
            if (updateElements)
                foreach (ZalnotraElement e in ShapesList) e.UpdatePathPoints(one, zero);

            SortedShapesList.Clear();
            List<ZalnotraElement> left = ShapesList.Where(e => e.Visible && e.PathPoints.Count > 1).ToList();
            float cx = 0, cy = 0;
            while (left.Count > 0)
            {
                int best = 0;
                double bestD = double.MaxValue;
                for (int i = 0; i < left.Count; i++)
                {
                    Point3D s = left[i].PathPoints[0];
                    double d = (s.X - cx) * (s.X - cx) + (s.Y - cy) * (s.Y - cy);
                    if (d < bestD) { bestD = d; best = i; }
                }
                ZalnotraElement next = left[best];
                left.RemoveAt(best);
                SortedShapesList.Add(next);
                Point3D end = next.PathPoints[next.PathPoints.Count - 1];
                cx = end.X; cy = end.Y;
            }

            StringBuilder sb = new StringBuilder();
            AppendToolPath(sb, xOffset, yOffset);
            GCODEText = sb.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>A shape point placed on the bed: scaled, turned about Z and moved.</summary>
        protected PointF Place(Point3D p, float xOff, float yOff)
        {
            double a = rotationZ * Math.PI / 180;
            double x = p.X * scaleX, y = p.Y * scaleY;
            return new PointF((float)(x * Math.Cos(a) - y * Math.Sin(a)) + xOff, (float)(x * Math.Sin(a) + y * Math.Cos(a)) + yOff);
        }

        static string F(float v)
        {
            return v.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The passes the tool makes along one shape. An open shape is followed as it is. A
        /// closed one starts at ProfileStartPosition, runs in ProfileDirectionType, and with
        /// Inset/Outset is moved half the tool diameter inside/outside its outline (Midset: on
        /// it); LINENUM passes are made, each LINESPACE further in (Inset) or out.
        /// </summary>
        public List<List<Point3D>> ToolPasses(ZalnotraElement e)
        {
            List<List<Point3D>> passes = new List<List<Point3D>>();
            if (!e.IsClosed)
            {
                passes.Add(e.PathPoints);
                return passes;
            }
            List<Point3D> ring = e.PathPoints.Take(e.PathPoints.Count - 1).ToList();
            int start = ProfileStartPosition > 0 ? ProfileStartPosition % ring.Count : 0;
            ring = ring.Skip(start).Concat(ring.Take(start)).ToList();
            bool ccw = SignedArea(ring) > 0;
            if (ccw != (ProfileDirectionType == DirectionType.CounterClockwise))
            {
                ring.Reverse();
                ring.Insert(0, ring[ring.Count - 1]);
                ring.RemoveAt(ring.Count - 1);
                ccw = !ccw;
            }
            float half = ToolDiameter / 2;
            float first = ProfileOptionType == ProfileOptionType.Inset ? -half : ProfileOptionType == ProfileOptionType.Outset ? half : 0;
            float step = ProfileOptionType == ProfileOptionType.Inset ? -LINESPACE : LINESPACE;
            for (int k = 0; k < Math.Max(1, (int)LINENUM); k++)
            {
                List<Point3D> pass = Offset(ring, first + k * step, ccw);
                pass.Add(pass[0]);
                passes.Add(pass);
            }
            return passes;
        }

        static double SignedArea(List<Point3D> ring)
        {
            double a = 0;
            for (int i = 0; i < ring.Count; i++)
            {
                Point3D p = ring[i], q = ring[(i + 1) % ring.Count];
                a += (double)p.X * q.Y - (double)q.X * p.Y;
            }
            return a / 2;
        }

        /// <summary>The ring moved d outward (d &lt; 0: inward), corners mitred.</summary>
        static List<Point3D> Offset(List<Point3D> ring, float d, bool ccw)
        {
            if (d == 0) return ring.Select(p => new Point3D(p.X, p.Y, p.Z)).ToList();
            int n = ring.Count;
            Vector2[] normals = new Vector2[n];
            for (int i = 0; i < n; i++)
            {
                Vector2 edge = new Vector2(ring[(i + 1) % n].X - ring[i].X, ring[(i + 1) % n].Y - ring[i].Y);
                Vector2 outward = ccw ? new Vector2(edge.Y, -edge.X) : new Vector2(-edge.Y, edge.X);
                normals[i] = outward.LengthSquared > 0 ? outward.Normalized() : Vector2.Zero;
            }
            List<Point3D> result = new List<Point3D>();
            for (int i = 0; i < n; i++)
            {
                Vector2 n1 = normals[(i + n - 1) % n], n2 = normals[i];
                float denom = 1 + Vector2.Dot(n1, n2);
                Vector2 shift = denom > 1e-3f ? (n1 + n2) * (d / denom) : n2 * d;
                result.Add(new Point3D(ring[i].X + shift.X, ring[i].Y + shift.Y, ring[i].Z));
            }
            return result;
        }

        protected override void AppendToolPath(StringBuilder sb, float xOff, float yOff)
        {
            foreach (ZalnotraElement e in SortedShapesList)
            {
                if (e.PathPoints.Count < 2) continue;
                foreach (List<Point3D> pass in ToolPasses(e))
                {
                    PointF start = Place(pass[0], xOff, yOff);
                    sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
                    sb.Append("G0 X").Append(F(start.X)).Append(" Y").Append(F(start.Y)).Append('\n');
                    sb.Append("G1 Z").Append(F(ZDOWN + zOffset)).Append(" F").Append(FEEDRATE).Append('\n');
                    for (int i = 1; i < pass.Count; i++)
                    {
                        PointF p = Place(pass[i], xOff, yOff);
                        sb.Append("G1 X").Append(F(p.X)).Append(" Y").Append(F(p.Y)).Append('\n');
                    }
                    sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
                }
            }
        }

        public override void Add2DVectorsToGDI(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
        {
            Color c = IsGray ? (IsInvert ? Color.White : Color.Black) : (ISSELECTED ? SelectedColor : COLOR);
            using (Pen pen = new Pen(c))
            {
                foreach (ZalnotraElement e in ShapesList)
                {
                    if (!e.Visible || e.PathPoints.Count < 2) continue;
                    PointF[] pts = e.PathPoints.Select(p =>
                    {
                        PointF b = Place(p, xOffset, yOffset);
                        return BedToScreen(b.X, b.Y, topleft, bedHeight, hRate, vRate);
                    }).ToArray();
                    g.DrawLines(pen, pts);
                }
            }
        }

        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            Color c = ISSELECTED ? SelectedColor : COLOR;
            GL.PushMatrix();
            GL.Translate(XOffset, YOffset, zOffset);
            GL.Rotate(rotationZ, Vector3.UnitZ);
            GL.Scale(scaleX, scaleY, scaleZ);
            GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
            foreach (ZalnotraElement e in ShapesList)
            {
                if (!e.Visible || e.PathPoints.Count < 2) continue;
                GL.Begin(PrimitiveType.LineStrip);
                foreach (Point3D p in e.PathPoints) GL.Vertex3(p.X, p.Y, p.Z);
                GL.End();
            }
            GL.PopMatrix();
        }
    }
}
