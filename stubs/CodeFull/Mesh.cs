// Stand-in for the third-party CodeFull toolkit (served by no registry): CodeFull.Graphics3D.Mesh,
// the mesh held by PLYActionObject. Mesh.LoadFromPLY reads a PLY file (ASCII or binary
// little-endian): vertex positions, optional normals (nx, ny, nz) and colours (red, green, blue),
// and the face lists; other elements and properties are skipped. Binary big-endian files are
// not read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using CodeFullToolkit;

namespace CodeFull.Graphics3D
{
    public class Mesh
    {
        public List<Vector> Vertices = new List<Vector>();

        /// <summary>One per vertex when the file has normals, else empty.</summary>
        public List<Vector> Normals = new List<Vector>();

        /// <summary>One per vertex when the file has colours, else empty.</summary>
        public List<Color> Colors = new List<Color>();

        /// <summary>Vertex indices of each face (polygon), as in the file.</summary>
        public List<int[]> Faces = new List<int[]>();

        /// <summary>The faces split into triangles (fans from each face's first vertex), three indices per triangle.</summary>
        public List<int> TriangleIndices()
        {
            List<int> indices = new List<int>();
            foreach (int[] f in Faces)
                for (int k = 1; k + 1 < f.Length; k++)
                {
                    indices.Add(f[0]);
                    indices.Add(f[k]);
                    indices.Add(f[k + 1]);
                }
            return indices;
        }

        private class Property
        {
            public string Name, Type, CountType;
            public bool IsList { get { return CountType != null; } }
        }

        private class Element
        {
            public string Name;
            public int Count;
            public List<Property> Properties = new List<Property>();
        }

        public static Mesh LoadFromPLY(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
                return LoadFromPLY(fs);
        }

        public static Mesh LoadFromPLY(Stream stream)
        {
            List<Element> elements = new List<Element>();
            string format = null;
            string line = ReadHeaderLine(stream);
            if (line != "ply") throw new InvalidDataException("Not a PLY file.");
            while ((line = ReadHeaderLine(stream)) != "end_header")
            {
                if (line == null) throw new InvalidDataException("PLY header has no end_header.");
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                if (w[0] == "format") format = w[1];
                else if (w[0] == "element") elements.Add(new Element { Name = w[1], Count = int.Parse(w[2], CultureInfo.InvariantCulture) });
                else if (w[0] == "property" && elements.Count > 0)
                {
                    Property p = w[1] == "list"
                        ? new Property { CountType = w[2], Type = w[3], Name = w[4] }
                        : new Property { Type = w[1], Name = w[2] };
                    elements[elements.Count - 1].Properties.Add(p);
                }
            }

            Func<string, double> read;
            if (format == "ascii")
            {
                TokenReader tokens = new TokenReader(new StreamReader(stream, Encoding.ASCII));
                read = type => tokens.Next();
            }
            else if (format == "binary_little_endian")
            {
                BinaryReader br = new BinaryReader(stream);
                read = type => ReadBinary(br, type);
            }
            else throw new NotSupportedException("PLY format '" + format + "' is not read (only ascii and binary_little_endian).");

            Mesh mesh = new Mesh();
            foreach (Element e in elements)
            {
                bool isVertex = e.Name == "vertex", isFace = e.Name == "face";
                bool hasNormals = isVertex && e.Properties.Exists(p => p.Name == "nx");
                bool hasColors = isVertex && e.Properties.Exists(p => p.Name == "red");
                for (int n = 0; n < e.Count; n++)
                {
                    double x = 0, y = 0, z = 0, nx = 0, ny = 0, nz = 0, r = 0, g = 0, b = 0;
                    foreach (Property p in e.Properties)
                    {
                        if (p.IsList)
                        {
                            int count = (int)read(p.CountType);
                            int[] items = new int[count];
                            for (int k = 0; k < count; k++) items[k] = (int)read(p.Type);
                            if (isFace && (p.Name == "vertex_indices" || p.Name == "vertex_index")) mesh.Faces.Add(items);
                            continue;
                        }
                        double v = read(p.Type);
                        if (!isVertex) continue;
                        // Float colours run 0..1, integer colours 0..255.
                        double c = (p.Type.StartsWith("float") || p.Type == "double") ? v * 255.0 : v;
                        switch (p.Name)
                        {
                            case "x": x = v; break;
                            case "y": y = v; break;
                            case "z": z = v; break;
                            case "nx": nx = v; break;
                            case "ny": ny = v; break;
                            case "nz": nz = v; break;
                            case "red": r = c; break;
                            case "green": g = c; break;
                            case "blue": b = c; break;
                        }
                    }
                    if (!isVertex) continue;
                    mesh.Vertices.Add(new Vector(x, y, z));
                    if (hasNormals) mesh.Normals.Add(new Vector(nx, ny, nz));
                    if (hasColors) mesh.Colors.Add(Color.FromArgb(Clamp(r), Clamp(g), Clamp(b)));
                }
            }
            foreach (int[] f in mesh.Faces)
                foreach (int i in f)
                    if (i < 0 || i >= mesh.Vertices.Count)
                        throw new InvalidDataException("PLY face refers to vertex " + i + " of " + mesh.Vertices.Count + ".");
            return mesh;
        }

        private static int Clamp(double c) { return (int)Math.Max(0, Math.Min(255, Math.Round(c))); }

        // Header lines are ASCII up to '\n'; read byte by byte so the binary body is left untouched.
        private static string ReadHeaderLine(Stream s)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) != '\n')
            {
                if (b < 0) return sb.Length == 0 ? null : sb.ToString().Trim();
                sb.Append((char)b);
            }
            return sb.ToString().Trim();
        }

        private static double ReadBinary(BinaryReader br, string type)
        {
            switch (type)
            {
                case "char": case "int8": return br.ReadSByte();
                case "uchar": case "uint8": return br.ReadByte();
                case "short": case "int16": return br.ReadInt16();
                case "ushort": case "uint16": return br.ReadUInt16();
                case "int": case "int32": return br.ReadInt32();
                case "uint": case "uint32": return br.ReadUInt32();
                case "float": case "float32": return br.ReadSingle();
                case "double": case "float64": return br.ReadDouble();
                default: throw new InvalidDataException("Unknown PLY property type '" + type + "'.");
            }
        }

        private class TokenReader
        {
            private readonly TextReader reader;
            private string[] words = new string[0];
            private int pos;

            public TokenReader(TextReader reader) { this.reader = reader; }

            public double Next()
            {
                while (pos >= words.Length)
                {
                    string line = reader.ReadLine();
                    if (line == null) throw new EndOfStreamException("PLY file ends before all its elements are read.");
                    words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    pos = 0;
                }
                return double.Parse(words[pos++], NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }
    }
}
