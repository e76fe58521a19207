// Stand-in for the external slicer program that the Slic3r wrapper starts (a command-line slicer
// such as slic3r-console.exe). It takes the same kind of command line:
//   slic3r-console.exe [--load <recipe.ini | recipe folder>]... [--<key> <value>]...
//                      [-o|--output <file.gcode | folder>] [--export-gcode] [--no-gui] [--gui] model.stl...
// reads the STL files (ASCII or binary), cuts the mesh into layers of layer_height, joins the cut
// edges into outlines and writes one perimeter per outline as G-code (absolute E), framed by the
// recipe's start/end G-code (the default end code finishes with M30, the printer's end of job).
// A recipe folder loads every *.ini under it (print/, printer/, filament/); "key = value" lines,
// later ones win, command-line values win over all.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

[assembly: AssemblyVersion("1.3.0.0")]
[assembly: AssemblyFileVersion("1.3.0.0")]

namespace FakeSlicer
{
    struct Vec3 { public double X, Y, Z; public Vec3(double x, double y, double z) { X = x; Y = y; Z = z; } }
    struct Pt { public double X, Y; public Pt(double x, double y) { X = x; Y = y; } }

    static class Program
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static int Main(string[] args)
        {
            var watch = Stopwatch.StartNew();
            var config = new Dictionary<string, string>
            {
                ["layer_height"] = "0.3", ["first_layer_height"] = "0.3", ["nozzle_diameter"] = "0.5",
                ["filament_diameter"] = "1.75", ["extrusion_multiplier"] = "1", ["extrusion_width"] = "0",
                ["temperature"] = "200", ["bed_temperature"] = "0", ["perimeter_speed"] = "30",
                ["travel_speed"] = "130", ["print_center"] = "100,100", ["z_offset"] = "0",
                ["start_gcode"] = "G28 ; home all axes",
                ["end_gcode"] = "M104 S0 ; heater off\nM140 S0\nG28 X0 ; home X\nM84 ; motors off\nM30 ; end of job",
            };
            var inputs = new List<string>();
            string output = null;
            bool gui = false;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string a = args[i];
                    if (!a.StartsWith("-")) { inputs.Add(a); continue; }
                    string key = a.TrimStart('-'), value = null;
                    int eq = key.IndexOf('=');
                    if (eq >= 0) { value = key.Substring(eq + 1); key = key.Substring(0, eq); }
                    if (key == "gui") { gui = true; continue; }
                    if (key == "no-gui" || key == "export-gcode" || key == "g") continue;
                    if (value == null)
                    {
                        if (i + 1 >= args.Length) throw new ArgumentException("option " + a + " needs a value");
                        value = args[++i];
                    }
                    if (key == "o" || key == "output") output = value;
                    else if (key == "load" || key == "datadir") Load(value, config);
                    else config[key.Replace('-', '_')] = value;
                }
                if (inputs.Count == 0)
                {
                    Console.WriteLine(gui ? "No input file: nothing to slice (this stand-in opens no window)."
                                          : "usage: slic3r-console [--load recipe.ini|folder] [-o out.gcode] model.stl");
                    return gui ? 0 : 1;
                }

                var mesh = new List<Vec3[]>();
                foreach (string file in inputs) mesh.AddRange(ReadStl(file));
                if (mesh.Count == 0) throw new InvalidDataException("no facets in " + string.Join(", ", inputs));
                Console.WriteLine("=> Processing triangulated mesh ({0} facets)", mesh.Count);

                if (output == null)
                    output = Path.ChangeExtension(inputs[0], ".gcode");
                else if (Directory.Exists(output) || output.EndsWith("/") || output.EndsWith("\\"))
                    output = Path.Combine(output, Path.GetFileNameWithoutExtension(inputs[0]) + ".gcode");

                double filament = WriteGcode(mesh, config, output, string.Join(", ", inputs));
                watch.Stop();
                Console.WriteLine("Done. Process took {0} minutes and {1} seconds", (int)watch.Elapsed.TotalMinutes,
                    (watch.Elapsed.TotalSeconds % 60).ToString("0.000", Inv));
                double fd = Num(config, "filament_diameter");
                Console.WriteLine("Filament required: {0}mm ({1}cm3)", filament.ToString("0.0", Inv),
                    (filament * Math.PI * fd * fd / 4 / 1000).ToString("0.0", Inv));
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                return 1;
            }
        }

        static void Load(string path, Dictionary<string, string> config)
        {
            IEnumerable<string> files = Directory.Exists(path)
                ? Directory.GetFiles(path, "*.ini", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal)
                : new[] { path };
            foreach (string file in files)
                foreach (string raw in File.ReadAllLines(file))
                {
                    string line = raw.Trim();
                    int eq = line.IndexOf('=');
                    if (line.StartsWith("#") || line.StartsWith(";") || eq < 1) continue;
                    config[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
                }
        }

        // First number of a value ("0.4,0.4" gives 0.4); "50%" is a share of layer_height.
        static double Num(Dictionary<string, string> config, string key)
        {
            string v = config[key].Split(',')[0].Trim();
            if (v.EndsWith("%")) return Num(config, "layer_height") * double.Parse(v.TrimEnd('%'), Inv) / 100;
            return double.Parse(v, Inv);
        }

        static List<Vec3[]> ReadStl(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            var facets = new List<Vec3[]>();
            if (bytes.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(bytes, 80) == bytes.Length)
            {
                int count = (int)BitConverter.ToUInt32(bytes, 80);
                for (int f = 0; f < count; f++)
                {
                    int o = 84 + f * 50 + 12;   // the normal is skipped
                    var t = new Vec3[3];
                    for (int v = 0; v < 3; v++, o += 12)
                        t[v] = new Vec3(BitConverter.ToSingle(bytes, o), BitConverter.ToSingle(bytes, o + 4), BitConverter.ToSingle(bytes, o + 8));
                    facets.Add(t);
                }
                return facets;
            }
            string[] words = Encoding.ASCII.GetString(bytes).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            var corners = new List<Vec3>();
            for (int i = 0; i + 3 < words.Length; i++)
            {
                if (words[i] != "vertex") continue;
                corners.Add(new Vec3(double.Parse(words[i + 1], Inv), double.Parse(words[i + 2], Inv), double.Parse(words[i + 3], Inv)));
                if (corners.Count == 3) { facets.Add(corners.ToArray()); corners.Clear(); }
            }
            if (facets.Count == 0 && !Encoding.ASCII.GetString(bytes, 0, Math.Min(5, bytes.Length)).Equals("solid"))
                throw new InvalidDataException(path + " is not an STL file");
            return facets;
        }

        // The outlines where the plane at height z cuts the mesh, as point chains (closed ones end
        // on their first point).
        static List<List<Pt>> Slice(List<Vec3[]> mesh, double z)
        {
            var segments = new List<Pt[]>();
            var cut = new List<Pt>(3);
            foreach (Vec3[] t in mesh)
            {
                cut.Clear();
                for (int e = 0; e < 3; e++)
                {
                    Vec3 p = t[e], q = t[(e + 1) % 3];
                    if ((p.Z < z) == (q.Z < z)) continue;
                    // The same edge of two neighbouring facets must give the very same point.
                    if (p.X > q.X || (p.X == q.X && (p.Y > q.Y || (p.Y == q.Y && p.Z > q.Z)))) { Vec3 s = p; p = q; q = s; }
                    double k = (z - p.Z) / (q.Z - p.Z);
                    cut.Add(new Pt(p.X + k * (q.X - p.X), p.Y + k * (q.Y - p.Y)));
                }
                if (cut.Count == 2) segments.Add(new[] { cut[0], cut[1] });
            }

            Func<Pt, (long, long)> key = p => ((long)Math.Round(p.X * 1e5), (long)Math.Round(p.Y * 1e5));
            var byEnd = new Dictionary<(long, long), List<int>>();
            for (int i = 0; i < segments.Count; i++)
                foreach (Pt p in segments[i])
                {
                    if (!byEnd.TryGetValue(key(p), out var list)) byEnd[key(p)] = list = new List<int>();
                    list.Add(i);
                }

            var used = new bool[segments.Count];
            var loops = new List<List<Pt>>();
            for (int i = 0; i < segments.Count; i++)
            {
                if (used[i]) continue;
                used[i] = true;
                var chain = new List<Pt> { segments[i][0], segments[i][1] };
                while (!key(chain[chain.Count - 1]).Equals(key(chain[0])))
                {
                    var end = key(chain[chain.Count - 1]);
                    int next = -1;
                    foreach (int j in byEnd[end]) if (!used[j]) { next = j; break; }
                    if (next < 0) break;
                    used[next] = true;
                    chain.Add(key(segments[next][0]).Equals(end) ? segments[next][1] : segments[next][0]);
                }
                loops.Add(chain);
            }
            return loops;
        }

        // Writes the G-code and gives the filament length used (mm).
        static double WriteGcode(List<Vec3[]> mesh, Dictionary<string, string> config, string output, string source)
        {
            double minX = mesh.Min(t => t.Min(v => v.X)), maxX = mesh.Max(t => t.Max(v => v.X));
            double minY = mesh.Min(t => t.Min(v => v.Y)), maxY = mesh.Max(t => t.Max(v => v.Y));
            double minZ = mesh.Min(t => t.Min(v => v.Z)), maxZ = mesh.Max(t => t.Max(v => v.Z));
            string[] center = config["print_center"].Split(',');
            double dx = double.Parse(center[0], Inv) - (minX + maxX) / 2;
            double dy = double.Parse(center[1], Inv) - (minY + maxY) / 2;

            double layer = Num(config, "layer_height"), first = Num(config, "first_layer_height");
            double nozzle = Num(config, "nozzle_diameter"), fd = Num(config, "filament_diameter");
            double width = Num(config, "extrusion_width") > 0 ? Num(config, "extrusion_width") : nozzle * 1.2;
            double temp = Num(config, "temperature"), bed = Num(config, "bed_temperature");
            double feed = Num(config, "perimeter_speed") * 60, travel = Num(config, "travel_speed") * 60;
            double zOffset = Num(config, "z_offset");
            double ePerMm = Num(config, "extrusion_multiplier") / (Math.PI * fd * fd / 4);

            var heights = new List<double>();
            for (double top = first; heights.Count == 0 || top <= maxZ - minZ + 1e-9; top = first + heights.Count * layer) heights.Add(top);
            Console.WriteLine("=> Slicing {0} layers", heights.Count);

            var g = new StringBuilder();
            Func<double, string> f = v => v.ToString("0.###", Inv);
            g.AppendLine("; generated by the stand-in slicer from " + source);
            foreach (string k in new[] { "layer_height", "first_layer_height", "nozzle_diameter", "filament_diameter", "temperature", "bed_temperature", "perimeter_speed", "travel_speed" })
                g.AppendLine("; " + k + " = " + config[k]);
            if (bed > 0) g.AppendLine("M140 S" + f(bed));
            if (temp > 0) g.AppendLine("M104 S" + f(temp));
            g.AppendLine(config["start_gcode"]);
            if (bed > 0) g.AppendLine("M190 S" + f(bed));
            if (temp > 0) g.AppendLine("M109 S" + f(temp));
            g.AppendLine("G21 ; millimetres").AppendLine("G90 ; absolute positions").AppendLine("M82 ; absolute extrusion").AppendLine("G92 E0");

            double e = 0, below = 0;
            for (int n = 0; n < heights.Count; n++)
            {
                double top = heights[n], thick = top - below;
                below = top;
                g.AppendLine(";LAYER:" + n).AppendLine("G1 Z" + f(top + zOffset) + " F" + f(travel));
                // Each outline of a layer gets one perimeter pass and nothing more, whereas Slic3r
                // by default also prints further perimeters and infill inside them.
                foreach (List<Pt> loop in Slice(mesh, minZ + Math.Min(top - thick / 2, maxZ - minZ - 1e-6)))
                {
                    g.AppendLine("G1 X" + f(loop[0].X + dx) + " Y" + f(loop[0].Y + dy) + " F" + f(travel));
                    g.AppendLine("G1 F" + f(feed));
                    for (int i = 1; i < loop.Count; i++)
                    {
                        double len = Math.Sqrt(Math.Pow(loop[i].X - loop[i - 1].X, 2) + Math.Pow(loop[i].Y - loop[i - 1].Y, 2));
                        e += len * width * thick * ePerMm;
                        g.AppendLine("G1 X" + f(loop[i].X + dx) + " Y" + f(loop[i].Y + dy) + " E" + e.ToString("0.#####", Inv));
                    }
                }
            }
            g.AppendLine(config["end_gcode"]);
            g.AppendLine("; filament used = " + e.ToString("0.0", Inv) + "mm");

            Console.WriteLine("=> Exporting G-code to " + output);
            string dir = Path.GetDirectoryName(Path.GetFullPath(output));
            Directory.CreateDirectory(dir);
            File.WriteAllText(output, g.ToString());
            return e;
        }
    }
}
