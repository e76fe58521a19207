// Stand-in for the third-party solid-modelling library Csg (served by no registry):
// its 4x4 transform matrix Csg.Matrix4x4 (affine transforms of points in 3D: translate, scale,
// mirror, rotate about the axes, compose, apply).
using System;

namespace Csg
{
    public class Matrix4x4
    {
        // Row-major; a point p is transformed as M * (p, 1) with p a column vector.
        private readonly double[,] m = new double[4, 4];

        public Matrix4x4() { for (int i = 0; i < 4; i++) m[i, i] = 1; }

        public double this[int row, int col] { get { return m[row, col]; } set { m[row, col] = value; } }

        public static Matrix4x4 Identity() { return new Matrix4x4(); }

        public static Matrix4x4 Translation(Vector3D t)
        {
            Matrix4x4 r = new Matrix4x4();
            r[0, 3] = t.X; r[1, 3] = t.Y; r[2, 3] = t.Z;
            return r;
        }

        /// <summary>Scale per axis; a negative factor mirrors on that axis.</summary>
        public static Matrix4x4 Scaling(Vector3D s)
        {
            Matrix4x4 r = new Matrix4x4();
            r[0, 0] = s.X; r[1, 1] = s.Y; r[2, 2] = s.Z;
            return r;
        }

        /// <summary>Right-handed rotation about the X axis by an angle in degrees.</summary>
        public static Matrix4x4 RotationX(double degrees)
        {
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            Matrix4x4 r = new Matrix4x4();
            r[1, 1] = c; r[1, 2] = -s; r[2, 1] = s; r[2, 2] = c;
            return r;
        }

        /// <summary>Right-handed rotation about the Y axis by an angle in degrees.</summary>
        public static Matrix4x4 RotationY(double degrees)
        {
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            Matrix4x4 r = new Matrix4x4();
            r[0, 0] = c; r[0, 2] = s; r[2, 0] = -s; r[2, 2] = c;
            return r;
        }

        /// <summary>Right-handed rotation about the Z axis by an angle in degrees.</summary>
        public static Matrix4x4 RotationZ(double degrees)
        {
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            Matrix4x4 r = new Matrix4x4();
            r[0, 0] = c; r[0, 1] = -s; r[1, 0] = s; r[1, 1] = c;
            return r;
        }

        /// <summary>a * b: the transform that applies b first, then a.</summary>
        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            Matrix4x4 r = new Matrix4x4();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < 4; k++) sum += a.m[i, k] * b.m[k, j];
                    r.m[i, j] = sum;
                }
            return r;
        }

        /// <summary>Transforms a point (translation included).</summary>
        public Vector3D Transform(Vector3D p)
        {
            double x = m[0, 0] * p.X + m[0, 1] * p.Y + m[0, 2] * p.Z + m[0, 3];
            double y = m[1, 0] * p.X + m[1, 1] * p.Y + m[1, 2] * p.Z + m[1, 3];
            double z = m[2, 0] * p.X + m[2, 1] * p.Y + m[2, 2] * p.Z + m[2, 3];
            double w = m[3, 0] * p.X + m[3, 1] * p.Y + m[3, 2] * p.Z + m[3, 3];
            return w == 1.0 ? new Vector3D(x, y, z) : new Vector3D(x / w, y / w, z / w);
        }

        /// <summary>True when the transform turns the mesh inside out (negative determinant of the 3x3 part),
        /// so triangle windings must be reversed after it.</summary>
        public bool IsMirroring
        {
            get
            {
                double det = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                           - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                           + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
                return det < 0;
            }
        }
    }
}
