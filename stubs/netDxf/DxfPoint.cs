// Stand-in for the third-party DXF library netDxf (served by no registry): a point/vector of
// three doubles used for entity geometry. (Named DxfPoint so that it does not clash with the
// Vector3/Point3D types the program's files take from OpenTK and WPF.)
using System;
using System.Collections.Generic;

namespace netDxf
{
    public struct DxfPoint
    {
        public double X, Y, Z;

        public DxfPoint(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double DistanceTo(DxfPoint p)
        {
            double dx = p.X - X, dy = p.Y - Y, dz = p.Z - Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }

        /// <summary>Points along a circular arc in the XY plane at height z, from startDeg sweeping sweepDeg
        /// (positive = counter-clockwise), both ends included; precision = segments for a full circle.</summary>
        internal static List<DxfPoint> ArcPoints(DxfPoint center, double radius, double startDeg, double sweepDeg, int precision)
        {
            if (precision < 3) throw new ArgumentOutOfRangeException("precision", "At least 3 segments per circle.");
            int n = Math.Max(1, (int)Math.Ceiling(precision * Math.Abs(sweepDeg) / 360.0));
            List<DxfPoint> points = new List<DxfPoint>(n + 1);
            for (int k = 0; k <= n; k++)
            {
                double a = (startDeg + sweepDeg * k / n) * Math.PI / 180.0;
                points.Add(new DxfPoint(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a), center.Z));
            }
            return points;
        }
    }
}
