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

        protected override void AppendToolPath(StringBuilder sb, float xOff, float yOff)
        {
            foreach (ZalnotraElement e in SortedShapesList)
            {
                if (e.PathPoints.Count < 2) continue;
                PointF start = Place(e.PathPoints[0], xOff, yOff);
                sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
                sb.Append("G0 X").Append(F(start.X)).Append(" Y").Append(F(start.Y)).Append('\n');
                sb.Append("G1 Z").Append(F(ZDOWN + zOffset)).Append(" F").Append(FEEDRATE).Append('\n');
                for (int i = 1; i < e.PathPoints.Count; i++)
                {
                    PointF p = Place(e.PathPoints[i], xOff, yOff);
                    sb.Append("G1 X").Append(F(p.X)).Append(" Y").Append(F(p.Y)).Append('\n');
                }
                sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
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
