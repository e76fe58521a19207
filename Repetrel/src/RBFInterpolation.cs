/*
 * Fits a surface z(x, y) through a point list by solving a dense linear system for one weight per
 * point. It then evaluates the surface as the weighted sum of plain distances to those points.
 * GetZ runs calculate on its first call if it has not run yet, so callers may skip calculate.
 * HsvToRgb is a standalone helper that shares no state with the surface.
 */
using System;
using System.Collections.Generic;

namespace Repetrel
{
    /// <summary>
    /// A radial-basis-function surface z(x, y) through the given points, with the linear kernel
    /// phi(r) = r (distance matrices of distinct points can be solved): calculate() solves for
    /// the weights, GetZ evaluates the surface.
    /// </summary>
    public class RBFInterpolation
    {
        readonly int count;
        readonly List<Point3D> points;
        double[] weights;

        public RBFInterpolation(int count, List<Point3D> points)
        {
            // Only the first count points take part. A count larger than the list is cut to the
            // list's size, and points added to the list later are ignored.
            this.count = Math.Min(count, points.Count);
            this.points = points;
        }

        static double Dist(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }

        public void calculate()
        {
            int n = count;
            // Row i is the augmented equation sum over j of dist(i, j) * w[j] = z[i], and column n
            // holds the right-hand side.
            double[,] a = new double[n, n + 1];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++) a[i, j] = Dist(points[i].X, points[i].Y, points[j].X, points[j].Y);
                a[i, n] = points[i].Z;
            }
            // Gaussian elimination with partial pivoting.
            for (int c = 0; c < n; c++)
            {
                int piv = c;
                for (int r = c + 1; r < n; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[piv, c])) piv = r;
                if (piv != c)
                    for (int k = 0; k <= n; k++) { double t = a[c, k]; a[c, k] = a[piv, k]; a[piv, k] = t; }
                // A column with no usable pivot, such as the second of two identical points, is
                // left as is. Its weight comes out 0 below, so nothing is divided by zero.
                if (Math.Abs(a[c, c]) < 1e-12) continue;
                // Every other row, above as well as below, is cleared in column c, so the matrix
                // ends up diagonal and each weight is read off directly. Row swaps never reorder
                // the unknowns, so weights[i] still belongs to points[i]. Example: points (0,0,z
                // 1) and (1,0,z 3) give rows [0 1 | 1] and [1 0 | 3]. The pivot swap leaves w0 = 3
                // and w1 = 1, and GetZ(0,0) = 0*3 + 1*1 = 1.
                for (int r = 0; r < n; r++)
                {
                    if (r == c) continue;
                    double f = a[r, c] / a[c, c];
                    if (f == 0) continue;
                    for (int k = c; k <= n; k++) a[r, k] -= f * a[c, k];
                }
            }
            weights = new double[n];
            for (int i = 0; i < n; i++) weights[i] = Math.Abs(a[i, i]) < 1e-12 ? 0 : a[i, n] / a[i, i];
        }

        public double GetZ(double x, double y)
        {
            if (weights == null) calculate();
            double z = 0;
            for (int i = 0; i < count; i++) z += weights[i] * Dist(x, y, points[i].X, points[i].Y);
            return z;
        }

        /// <summary>HSV to RGB; h in degrees (0 red, 120 green, 240 blue), s and v from 0 to 1.</summary>
        public static void HsvToRgb(double h, double s, double v, out int r, out int g, out int b)
        {
            if (double.IsNaN(h)) h = 0;
            // Wraps any angle into the range 0 up to 360, e.g. -30 becomes 330, so the sector
            // choice below always lands in exactly one branch.
            h = ((h % 360) + 360) % 360;
            double c = v * s;
            // Example: h 90, s 1, v 1 gives c 1, x 0.5 and m 0, so the second branch yields r =
            // Math.Round(127.5) = 128, g = 255 and b = 0.
            double x = c * (1 - Math.Abs((h / 60) % 2 - 1));
            double m = v - c;
            double rr, gg, bb;
            if (h < 60) { rr = c; gg = x; bb = 0; }
            else if (h < 120) { rr = x; gg = c; bb = 0; }
            else if (h < 180) { rr = 0; gg = c; bb = x; }
            else if (h < 240) { rr = 0; gg = x; bb = c; }
            else if (h < 300) { rr = x; gg = 0; bb = c; }
            else { rr = c; gg = 0; bb = x; }
            r = (int)Math.Round((rr + m) * 255);
            g = (int)Math.Round((gg + m) * 255);
            b = (int)Math.Round((bb + m) * 255);
        }
    }
}
