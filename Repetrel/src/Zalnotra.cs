using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>
    /// One shape of a shape object (DXF, SVG, Gerber): its path points, its range, and its own
    /// profile settings, which override the object's when the shape is selected.
    /// </summary>
    [Serializable]
    public class ZalnotraElement
    {
        public ZalnotraElementType ZalnotraShapeType { get; set; }
        public string Name { get; set; } = "";
        [XmlIgnore] public ActionObject actionObject;
        [XmlIgnore] public Color LineColor { get; set; } = Color.White;
        public bool Visible { get; set; } = true;
        public bool Selected { get; set; }
        public int Index { get; set; }
        public bool IsOutline { get; set; }

        /// <summary>The points the tool follows, in the shape's own coordinates.</summary>
        public List<Point3D> PathPoints { get; set; } = new List<Point3D>();

        /// <summary>The path points after the last scale and offset (UpdatePathPoints).</summary>
        [XmlIgnore] public GraphicsPath Path { get; set; } = new GraphicsPath();

        public float XMin { get; set; }
        public float YMin { get; set; }
        public float XMax { get; set; }
        public float YMax { get; set; }

        public float LINENUM { get; set; } = 1;
        public float LINESPACE { get; set; }
        public bool ProfilePreview { get; set; }
        public DirectionType ProfileDirectionType { get; set; }
        public bool ProfileFill { get; set; }
        public bool ProfileOffsetOnly { get; set; }
        public bool ProfileDirectionVisible { get; set; }
        public ProfileOptionType ProfileOptionType { get; set; } = ProfileOptionType.Midset;
        public int ProfileStartPosition { get; set; }

        /// <summary>True when the path ends where it starts.</summary>
        public bool IsClosed
        {
            get
            {
                if (PathPoints.Count < 3) return false;
                Point3D a = PathPoints[0], b = PathPoints[PathPoints.Count - 1];
                return a.X == b.X && a.Y == b.Y;
            }
        }

        /// <summary>Computes XMin..YMax over the path points.</summary>
        public void UpdateRange()
        {
            if (PathPoints.Count == 0)
            {
                XMin = YMin = XMax = YMax = 0;
                return;
            }
            XMin = PathPoints.Min(p => p.X);
            XMax = PathPoints.Max(p => p.X);
            YMin = PathPoints.Min(p => p.Y);
            YMax = PathPoints.Max(p => p.Y);
        }

        /// <summary>Rebuilds Path from the path points, each scaled and then shifted by offset.</summary>
        public void UpdatePathPoints(Point3D scale, Point3D offset)
        {
            GraphicsPath path = new GraphicsPath();
            if (PathPoints.Count > 1)
            {
                PointF[] pts = PathPoints.Select(p => new PointF(p.X * scale.X + offset.X, p.Y * scale.Y + offset.Y)).ToArray();
                path.AddLines(pts);
            }
            Path = path;
        }
    }

    /// <summary>An editable polyline given by control points.</summary>
    [Serializable]
    public class ZalnotraPolylineElement : ZalnotraElement
    {
        public List<Point3D> ControlPoints { get; set; } = new List<Point3D>();

        public ZalnotraPolylineElement()
        {
            ZalnotraShapeType = ZalnotraElementType.PolyLine;
        }

        /// <summary>
        /// Makes the path points from the control points (straight segments need no points in
        /// between); a point equal to the one before it is dropped.
        /// </summary>
        public void ResamplePoints()
        {
            PathPoints = new List<Point3D>();
            foreach (Point3D p in ControlPoints)
            {
                if (PathPoints.Count > 0)
                {
                    Point3D last = PathPoints[PathPoints.Count - 1];
                    if (last.X == p.X && last.Y == p.Y && last.Z == p.Z) continue;
                }
                PathPoints.Add(new Point3D(p.X, p.Y, p.Z));
            }
            UpdatePathPoints(new Point3D(1, 1, 1), new Point3D());
        }
    }
}
