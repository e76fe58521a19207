using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace OC3DUtilityLib
{
    /// <summary>
    /// Moves, rotates and scales an STL mesh file. The vertex transform follows the order the
    /// composer draws an object with (GL.Translate, Rotate Z, Rotate Y, Rotate X, Scale): each
    /// vertex is scaled, then rotated about X, Y and Z (degrees, right-handed), then moved.
    /// Facet normals are recomputed from the transformed winding, as saveAdjustedMeshToFile does,
    /// and zero-area facets are dropped.
    /// </summary>
    public static class OC3DUtility
    {
        /// <summary>
        /// Reads an ASCII or binary STL, transforms every vertex and writes a binary STL to
        /// outputStlPath. Returns false when the input is missing or unreadable or the output
        /// cannot be written.
        /// </summary>
        public static bool Transform(string inputStlPath, string outputStlPath,
            double xOffset, double yOffset, double zOffset,
            double xRotate, double yRotate, double zRotate,
            double xScale, double yScale, double zScale)
        {
            try
            {
                List<double[]> facets = ReadStl(File.ReadAllBytes(inputStlPath));
                if (facets == null) return false;

                double ax = xRotate * Math.PI / 180.0, ay = yRotate * Math.PI / 180.0, az = zRotate * Math.PI / 180.0;
                double cx = Math.Cos(ax), sx = Math.Sin(ax);
                double cy = Math.Cos(ay), sy = Math.Sin(ay);
                double cz = Math.Cos(az), sz = Math.Sin(az);

                List<float[]> result = new List<float[]>(facets.Count);
                foreach (double[] f in facets)
                {
                    float[] t = new float[12]; // normal, p1, p2, p3
                    for (int v = 0; v < 3; v++)
                    {
                        double x = f[v * 3] * xScale, y = f[v * 3 + 1] * yScale, z = f[v * 3 + 2] * zScale;
                        double y1 = y * cx - z * sx, z1 = y * sx + z * cx;      // about X
                        double x2 = x * cy + z1 * sy, z2 = -x * sy + z1 * cy;   // about Y
                        double x3 = x2 * cz - y1 * sz, y3 = x2 * sz + y1 * cz;  // about Z
                        t[3 + v * 3] = (float)(x3 + xOffset);
                        t[4 + v * 3] = (float)(y3 + yOffset);
                        t[5 + v * 3] = (float)(z2 + zOffset);
                    }

                    // Normal = (p2 - p1) x (p3 - p1), normalised; a zero-area facet has none and is dropped.
                    double ux = t[6] - t[3], uy = t[7] - t[4], uz = t[8] - t[5];
                    double vx = t[9] - t[3], vy = t[10] - t[4], vz = t[11] - t[5];
                    double nx = uy * vz - uz * vy, ny = uz * vx - ux * vz, nz = ux * vy - uy * vx;
                    double len = Math.Sqrt(nx * nx + ny * ny + nz * nz);
                    if (!(len > 0) || double.IsInfinity(len)) continue;
                    t[0] = (float)(nx / len);
                    t[1] = (float)(ny / len);
                    t[2] = (float)(nz / len);
                    result.Add(t);
                }

                using (BinaryWriter w = new BinaryWriter(File.Create(outputStlPath)))
                {
                    byte[] header = new byte[80];
                    Encoding.ASCII.GetBytes("OC3DUtility transform").CopyTo(header, 0);
                    w.Write(header);
                    w.Write((uint)result.Count);
                    foreach (float[] t in result)
                    {
                        foreach (float value in t) w.Write(value);
                        w.Write((ushort)0);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns one array of nine coordinates (p1, p2, p3) per facet, or null if the bytes are
        /// neither a binary STL (84 + 50 * count bytes) nor a complete ASCII STL.
        /// </summary>
        static List<double[]> ReadStl(byte[] data)
        {
            List<double[]> facets = new List<double[]>();
            if (data.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(data, 80) == data.Length)
            {
                for (int offset = 84; offset < data.Length; offset += 50)
                {
                    double[] f = new double[9];
                    for (int i = 0; i < 9; i++) f[i] = BitConverter.ToSingle(data, offset + 12 + i * 4);
                    facets.Add(f);
                }
                return facets;
            }

            string[] tokens = Encoding.ASCII.GetString(data).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0 || !tokens[0].Equals("solid", StringComparison.OrdinalIgnoreCase)) return null;
            List<double> coords = new List<double>();
            bool ended = false;
            for (int i = 0; i < tokens.Length; i++)
            {
                if (tokens[i].Equals("endsolid", StringComparison.OrdinalIgnoreCase)) { ended = true; break; }
                if (!tokens[i].Equals("vertex", StringComparison.OrdinalIgnoreCase)) continue;
                if (i + 3 >= tokens.Length) return null;
                for (int k = 1; k <= 3; k++)
                {
                    double d;
                    if (!double.TryParse(tokens[i + k], NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return null;
                    coords.Add(d);
                }
                i += 3;
            }
            if (!ended || coords.Count % 9 != 0) return null;
            for (int i = 0; i < coords.Count; i += 9) facets.Add(coords.GetRange(i, 9).ToArray());
            return facets;
        }
    }
}
