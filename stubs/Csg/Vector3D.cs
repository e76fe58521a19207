// Stand-in for the third-party solid-modelling library Csg (served by no registry):
// its 3D vector type Csg.Vector3D, with the arithmetic its matrix and solids need.
using System;

namespace Csg
{
    public struct Vector3D
    {
        public double X, Y, Z;

        public Vector3D(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static Vector3D operator +(Vector3D a, Vector3D b) { return new Vector3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3D operator -(Vector3D a, Vector3D b) { return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3D operator -(Vector3D a) { return new Vector3D(-a.X, -a.Y, -a.Z); }
        public static Vector3D operator *(Vector3D a, double s) { return new Vector3D(a.X * s, a.Y * s, a.Z * s); }
        public static Vector3D operator /(Vector3D a, double s) { return new Vector3D(a.X / s, a.Y / s, a.Z / s); }

        public double Dot(Vector3D b) { return X * b.X + Y * b.Y + Z * b.Z; }
        public Vector3D Cross(Vector3D b) { return new Vector3D(Y * b.Z - Z * b.Y, Z * b.X - X * b.Z, X * b.Y - Y * b.X); }
        public double Length { get { return Math.Sqrt(Dot(this)); } }
        public Vector3D Unit { get { return this / Length; } }
        /// <summary>The point a fraction t of the way from this one to b.</summary>
        public Vector3D Lerp(Vector3D b, double t) { return this + (b - this) * t; }

        public override string ToString() { return "(" + X + ", " + Y + ", " + Z + ")"; }
    }
}
