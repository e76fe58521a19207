/*
 * Checks the OC3D transform twice: once by running the console program's entry point on an STL
 * file it finds at fixed paths, and once by calling Transform directly on bad input. Both inputs
 * come from the same two facets in Facets, written as ASCII or binary by AsciiStl and BinaryStl.
 * The program's output is read back as binary STL and compared, value by value, with a
 * hand-computed transform of the one facet that has area.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

namespace Repetrel.Tests
{
    // The console program uses fixed F:\ paths that resolve against the working folder under Mono,
    // so these tests change the working folder and must not run beside other tests.
    [CollectionDefinition("OC3D", DisableParallelization = true)]
    public class OC3DCollection { }

    [Collection("OC3D")]
    public class OC3DTests
    {
        /// <summary>
        /// These paths must match the fixed paths the console program reads and writes; under Mono
        /// they resolve below the test's temporary working folder.
        /// </summary>
        const string InputPath = @"F:\PrintShop\data\stl\3DBenchy.stl";
        const string OutputPath = @"F:\PrintShop\data\stl\Vase_out.stl";

        /// <summary>
        /// Only the first facet survives, so the output header must count exactly 1.
        /// </summary>
        static readonly float[][] Facets =
        {
            new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 },
            new float[] { 0, 0, 0, 0, 0, 0, 0, 0, 0 }, // zero area: dropped
        };

        // Program.Main: offset (100,0,2), rotate (45,89,0) degrees, scale (1,2,1). Each vertex is
        // scaled, rotated about X then Y then Z, then moved; the normal follows the new winding.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ProgramTransformsStlVertexByVertex(bool binary)
        {
            string dir = Path.Combine(Path.GetTempPath(), "oc3d-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The working folder is process-wide, so it is restored in finally, or later tests
            // would resolve relative paths inside a deleted folder.
            string cwd = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                // Without MONO_IOMAP Mono takes the F:\ paths as plain file names in the working folder;
                // with MONO_IOMAP=all file access maps them into this folder tree.
                Directory.CreateDirectory("F:/PrintShop/data/stl");
                File.WriteAllBytes(InputPath, binary ? BinaryStl() : AsciiStl());

                Assembly.Load("OC3DUtilityLibTest").EntryPoint.Invoke(null, new object[] { new string[0] });

                using (var r = new BinaryReader(File.OpenRead(OutputPath)))
                {
                    // Skip the 80-byte header. Then come the count, the normal and three vertices,
                    // the attribute word, and the end of the file: 84 + 50 = 134 bytes.
                    r.ReadBytes(80);
                    Assert.Equal(1u, r.ReadUInt32());
                    float[] f = new float[12];
                    for (int i = 0; i < 12; i++) f[i] = r.ReadSingle();
                    Assert.Equal(0, r.ReadUInt16());
                    Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);

                    double c45 = Math.Cos(Math.PI / 4), s45 = Math.Sin(Math.PI / 4);
                    double c89 = Math.Cos(89 * Math.PI / 180), s89 = Math.Sin(89 * Math.PI / 180);
                    // Worked example for (1,0,0): scale leaves it unchanged, the X turn leaves it
                    // on the axis, and the Y turn by 89° gives (c89, 0, -s89). Adding (100,0,2)
                    // gives (100+c89, 0, 2-s89).
                    double[] expected =
                    {
                        c45 * s89, -s45, c45 * c89,                   // normal: R * (0,0,1)
                        100, 0, 2,                                    // (0,0,0)
                        100 + c89, 0, 2 - s89,                        // (1,0,0)
                        100 + 2 * s45 * s89, 2 * c45, 2 + 2 * s45 * c89, // (0,1,0) scaled to (0,2,0)
                    };
                    // The file stores single-precision floats, so the comparison allows 1e-4
                    // instead of exact equality.
                    for (int i = 0; i < 12; i++)
                        Assert.True(Math.Abs(expected[i] - f[i]) < 1e-4, $"value {i}: expected {expected[i]}, got {f[i]}");
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MissingOrUnreadableInputGivesFalse()
        {
            string dir = Path.Combine(Path.GetTempPath(), "oc3d-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string output = Path.Combine(dir, "out.stl");
                // Same arguments as the program: offset, rotation in degrees, scale. A missing
                // input must give false and leave no output file behind.
                Assert.False(OC3DUtilityLib.OC3DUtility.Transform(Path.Combine(dir, "none.stl"), output, 100, 0, 2, 45, 89, 0, 1, 2, 1));
                Assert.False(File.Exists(output));

                string garbage = Path.Combine(dir, "garbage.stl");
                File.WriteAllText(garbage, "not an stl file");
                Assert.False(OC3DUtilityLib.OC3DUtility.Transform(garbage, output, 100, 0, 2, 45, 89, 0, 1, 2, 1));

                string truncated = Path.Combine(dir, "truncated.stl");
                byte[] bytes = BinaryStl();
                // Binary size is 84 + 2 × 50 = 184 bytes. Dropping 10 leaves the second facet
                // record incomplete.
                Array.Resize(ref bytes, bytes.Length - 10);
                File.WriteAllBytes(truncated, bytes);
                Assert.False(OC3DUtilityLib.OC3DUtility.Transform(truncated, output, 100, 0, 2, 45, 89, 0, 1, 2, 1));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        static byte[] AsciiStl()
        {
            var sb = new StringBuilder("solid test\n");
            foreach (float[] f in Facets)
            {
                sb.Append(" facet normal 0 0 1\n  outer loop\n");
                for (int v = 0; v < 3; v++) sb.Append($"   vertex {f[v * 3]} {f[v * 3 + 1]} {f[v * 3 + 2]}\n");
                sb.Append("  endloop\n endfacet\n");
            }
            return Encoding.ASCII.GetBytes(sb.Append("endsolid test\n").ToString());
        }

        static byte[] BinaryStl()
        {
            var ms = new MemoryStream();
            using (var w = new BinaryWriter(ms))
            {
                // The header begins with "solid", as ASCII files do. A reader that picked the
                // format by that word alone would misread this file.
                w.Write(Encoding.ASCII.GetBytes("solid binary".PadRight(80)));
                w.Write((uint)Facets.Length);
                foreach (float[] f in Facets)
                {
                    w.Write(0f); w.Write(0f); w.Write(1f);
                    foreach (float c in f) w.Write(c);
                    // Each record is 50 bytes: 12 floats and this zero attribute count.
                    w.Write((ushort)0);
                }
            }
            return ms.ToArray();
        }
    }
}
