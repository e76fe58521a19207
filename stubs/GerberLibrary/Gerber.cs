// Stand-in for GerberLibrary (not served by any package registry): file type and layer
// detection, and the reading of the plain subset of Gerber RS-274X (format and units, C/R/O/P
// apertures, linear draws, moves, flashes, regions) and Excellon (units, tools, hits), written
// from the calls of Repetrel's GerberActionObject.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GerberLibrary.Core;
using GerberLibrary.Core.Primitives;

namespace GerberLibrary
{
    public static class Gerber
    {
        public static bool ExtremelyVerbose = false;

        /// <summary>
        /// Drill when the text has an Excellon header (M48) or tool definition (T1C0.8);
        /// Gerber when it has a format/unit command or D01..D03; else unsupported. The reader is
        /// read to its end and left open.
        /// </summary>
        public static BoardFileType FindFileTypeFromStream(StreamReader l, string filename)
        {
            string text = l.ReadToEnd();
            if (Regex.IsMatch(text, @"^\s*M48\b", RegexOptions.Multiline) || Regex.IsMatch(text, @"^\s*T\d+C[\d.]+", RegexOptions.Multiline))
                return BoardFileType.Drill;
            if (text.Contains("%FS") || text.Contains("%MO") || Regex.IsMatch(text, @"D0?[123]\*"))
                return BoardFileType.Gerber;
            return BoardFileType.Unsupported;
        }

        /// <summary>Side and layer from the file name (Protel extensions or KiCad layer names).</summary>
        public static void DetermineBoardSideAndLayer(string gerberfile, out BoardSide Side, out BoardLayer Layer)
        {
            Side = BoardSide.Unknown;
            Layer = BoardLayer.Unknown;
            string name = Path.GetFileName(gerberfile ?? "").ToLowerInvariant();
            string ext = Path.GetExtension(name);
            switch (ext)
            {
                case ".gtl": Side = BoardSide.Top; Layer = BoardLayer.Copper; return;
                case ".gbl": Side = BoardSide.Bottom; Layer = BoardLayer.Copper; return;
                case ".gts": Side = BoardSide.Top; Layer = BoardLayer.SolderMask; return;
                case ".gbs": Side = BoardSide.Bottom; Layer = BoardLayer.SolderMask; return;
                case ".gto": Side = BoardSide.Top; Layer = BoardLayer.Silk; return;
                case ".gbo": Side = BoardSide.Bottom; Layer = BoardLayer.Silk; return;
                case ".gtp": Side = BoardSide.Top; Layer = BoardLayer.Paste; return;
                case ".gbp": Side = BoardSide.Bottom; Layer = BoardLayer.Paste; return;
                case ".gko": case ".gm1": case ".gml": Side = BoardSide.Both; Layer = BoardLayer.Outline; return;
                case ".drl": case ".xln": Side = BoardSide.Both; Layer = BoardLayer.Drill; return;
            }
            if (name.Contains("edge_cuts") || name.Contains("edge.cuts") || name.Contains("outline")) { Side = BoardSide.Both; Layer = BoardLayer.Outline; return; }
            if (name.Contains("mill")) { Side = BoardSide.Both; Layer = BoardLayer.Mill; return; }
            if (name.Contains("f_cu") || name.Contains("f.cu")) { Side = BoardSide.Top; Layer = BoardLayer.Copper; }
            else if (name.Contains("b_cu") || name.Contains("b.cu")) { Side = BoardSide.Bottom; Layer = BoardLayer.Copper; }
            else if (name.Contains("f_mask") || name.Contains("f.mask")) { Side = BoardSide.Top; Layer = BoardLayer.SolderMask; }
            else if (name.Contains("b_mask") || name.Contains("b.mask")) { Side = BoardSide.Bottom; Layer = BoardLayer.SolderMask; }
            else if (name.Contains("f_silk") || name.Contains("f.silk")) { Side = BoardSide.Top; Layer = BoardLayer.Silk; }
            else if (name.Contains("b_silk") || name.Contains("b.silk")) { Side = BoardSide.Bottom; Layer = BoardLayer.Silk; }
            else if (name.Contains("f_paste") || name.Contains("f.paste")) { Side = BoardSide.Top; Layer = BoardLayer.Paste; }
            else if (name.Contains("b_paste") || name.Contains("b.paste")) { Side = BoardSide.Bottom; Layer = BoardLayer.Paste; }
        }

        /// <summary>Drawing order, from the bottom side up to drills and outlines.</summary>
        public static int GetDefaultSortOrder(BoardSide side, BoardLayer layer)
        {
            bool bottom = side == BoardSide.Bottom;
            switch (layer)
            {
                case BoardLayer.Silk: return bottom ? 1 : 9;
                case BoardLayer.Paste: return bottom ? 2 : 8;
                case BoardLayer.SolderMask: return bottom ? 3 : 7;
                case BoardLayer.Copper: return bottom ? 4 : (side == BoardSide.Internal ? 5 : 6);
                case BoardLayer.Drill: return 10;
                case BoardLayer.Outline: return 11;
                case BoardLayer.Mill: return 12;
                default: return 0;
            }
        }
    }

    public static class PolyLineSet
    {
        static readonly NumberFormatInfo Inv = CultureInfo.InvariantCulture.NumberFormat;

        class Aperture
        {
            public char Shape;      // C, R, O, P
            public double A, B;     // diameter or width/height (mm)
            public int Vertices;    // polygon
            public double Rotation; // polygon, degrees

            /// <summary>The aperture's outline around a point (circles as 32-gons through the axes).</summary>
            public List<PointD> Outline(double x, double y)
            {
                List<PointD> pts = new List<PointD>();
                switch (Shape)
                {
                    case 'R':
                        pts.Add(new PointD(x - A / 2, y - B / 2));
                        pts.Add(new PointD(x + A / 2, y - B / 2));
                        pts.Add(new PointD(x + A / 2, y + B / 2));
                        pts.Add(new PointD(x - A / 2, y + B / 2));
                        break;
                    case 'O':
                        {
                            double r = Math.Min(A, B) / 2;
                            double dx = A > B ? A / 2 - r : 0, dy = B > A ? B / 2 - r : 0;
                            for (int i = 0; i <= 16; i++)
                            {
                                double t = (A >= B ? -Math.PI / 2 : 0) + Math.PI * i / 16;
                                pts.Add(new PointD(x + dx + r * Math.Cos(t), y + dy + r * Math.Sin(t)));
                            }
                            for (int i = 0; i <= 16; i++)
                            {
                                double t = (A >= B ? Math.PI / 2 : Math.PI) + Math.PI * i / 16;
                                pts.Add(new PointD(x - dx + r * Math.Cos(t), y - dy + r * Math.Sin(t)));
                            }
                            break;
                        }
                    case 'P':
                        for (int i = 0; i < Math.Max(3, Vertices); i++)
                        {
                            double t = (Rotation + 360.0 * i / Math.Max(3, Vertices)) * Math.PI / 180;
                            pts.Add(new PointD(x + A / 2 * Math.Cos(t), y + A / 2 * Math.Sin(t)));
                        }
                        break;
                    default:
                        for (int i = 0; i < 32; i++)
                        {
                            double t = 2 * Math.PI * i / 32;
                            pts.Add(new PointD(x + A / 2 * Math.Cos(t), y + A / 2 * Math.Sin(t)));
                        }
                        break;
                }
                return pts;
            }
        }

        static PolyLine Closed(List<PointD> pts)
        {
            PolyLine p = new PolyLine();
            p.Vertices.AddRange(pts);
            if (pts.Count > 0) p.Vertices.Add(new PointD(pts[0].X, pts[0].Y));
            return p;
        }

        /// <summary>Convex hull (monotone chain), counter-clockwise.</summary>
        static List<PointD> Hull(List<PointD> pts)
        {
            var p = pts.OrderBy(a => a.X).ThenBy(a => a.Y).ToList();
            if (p.Count < 3) return p;
            Func<PointD, PointD, PointD, double> cross = (o, a, b) => (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
            List<PointD> h = new List<PointD>();
            foreach (var q in p)
            {
                while (h.Count >= 2 && cross(h[h.Count - 2], h[h.Count - 1], q) <= 0) h.RemoveAt(h.Count - 1);
                h.Add(q);
            }
            int lower = h.Count + 1;
            for (int i = p.Count - 2; i >= 0; i--)
            {
                while (h.Count >= lower && cross(h[h.Count - 2], h[h.Count - 1], p[i]) <= 0) h.RemoveAt(h.Count - 1);
                h.Add(p[i]);
            }
            h.RemoveAt(h.Count - 1);
            return h;
        }

        /// <summary>A coordinate: a decimal number as written, or an integer with implied decimals.</summary>
        static double Coordinate(string s, int decimals, bool trailingOmitted, int integers)
        {
            if (s.Contains(".")) return double.Parse(s, Inv);
            bool neg = s.StartsWith("-");
            string digits = s.TrimStart('+', '-');
            if (trailingOmitted) digits = digits.PadRight(integers + decimals, '0');
            double v = long.Parse(digits, Inv) / Math.Pow(10, decimals);
            return neg ? -v : v;
        }

        static readonly Regex Word = new Regex(@"([A-Z])([-+]?[\d.]+)");

        /// <summary>
        /// Reads a Gerber file. Draws (D01) become outlines of the aperture swept along the
        /// segment, flashes (D03) the aperture's outline, regions (G36/G37) their contour; with
        /// forcezerowidth the draws become plain paths instead (joined while the pen stays down).
        /// </summary>
        public static ParsedGerber LoadGerberFileFromStream(StreamReader sr, string originalfilename, bool forcezerowidth = false, bool writesanitized = false, GerberParserState State = null)
        {
            ParsedGerber result = new ParsedGerber();
            string text = sr.ReadToEnd();
            double scale = 1; // mm per file unit
            int xi = 2, xd = 4, yi = 2, yd = 4;
            bool trailingOmitted = false;
            var apertures = new Dictionary<int, Aperture>();
            Aperture current = null;
            double x = 0, y = 0;
            int dcode = 2;
            bool region = false;
            List<PointD> regionPts = new List<PointD>();
            PolyLine path = null;

            Action flushPath = () =>
            {
                if (path != null && path.Vertices.Count > 1) result.DisplayShapes.Add(path);
                path = null;
            };
            Action flushRegion = () =>
            {
                if (regionPts.Count > 2) result.DisplayShapes.Add(Closed(regionPts));
                regionPts = new List<PointD>();
            };

            // Extended commands sit between '%' signs; the rest is '*'-ended blocks.
            int pos = 0;
            while (pos < text.Length)
            {
                if (char.IsWhiteSpace(text[pos])) { pos++; continue; }
                if (text[pos] == '%')
                {
                    int end = text.IndexOf('%', pos + 1);
                    if (end < 0) break;
                    foreach (string cmd in text.Substring(pos + 1, end - pos - 1).Split('*').Select(c => c.Trim()).Where(c => c.Length > 0))
                    {
                        if (cmd.StartsWith("FS"))
                        {
                            trailingOmitted = cmd.Length > 2 && cmd[2] == 'T';
                            Match mx = Regex.Match(cmd, @"X(\d)(\d)"), my = Regex.Match(cmd, @"Y(\d)(\d)");
                            if (mx.Success) { xi = mx.Groups[1].Value[0] - '0'; xd = mx.Groups[2].Value[0] - '0'; }
                            if (my.Success) { yi = my.Groups[1].Value[0] - '0'; yd = my.Groups[2].Value[0] - '0'; }
                        }
                        else if (cmd == "MOIN") scale = 25.4;
                        else if (cmd == "MOMM") scale = 1;
                        else if (cmd.StartsWith("ADD"))
                        {
                            Match m = Regex.Match(cmd, @"^ADD(\d+)([A-Za-z_][A-Za-z0-9_]*),?(.*)$");
                            if (!m.Success) continue;
                            double[] p = m.Groups[3].Value.Split(new[] { 'X' }, StringSplitOptions.RemoveEmptyEntries)
                                .Select(v => double.Parse(v, Inv)).ToArray();
                            // A macro aperture, whose name has more than one letter, becomes a
                            // circle of its first parameter here, and the %AM definitions are
                            // skipped; GerberLibrary evaluates the macro's primitives.
                            Aperture a = new Aperture { Shape = m.Groups[2].Value.Length == 1 ? m.Groups[2].Value[0] : 'C' };
                            a.A = (p.Length > 0 ? p[0] : 0) * scale;
                            a.B = (p.Length > 1 && a.Shape != 'P' ? p[1] : p.Length > 0 ? p[0] : 0) * scale;
                            if (a.Shape == 'P') { a.Vertices = p.Length > 1 ? (int)p[1] : 3; a.Rotation = p.Length > 2 ? p[2] : 0; }
                            apertures[int.Parse(m.Groups[1].Value)] = a;
                        }
                    }
                    pos = end + 1;
                    continue;
                }

                int star = text.IndexOf('*', pos);
                if (star < 0) break;
                string block = text.Substring(pos, star - pos).Trim();
                pos = star + 1;
                if (block.Length == 0 || block.StartsWith("G04") || block.StartsWith("G4 ")) continue;
                if (block.StartsWith("M02") || block.StartsWith("M00")) break;
                if (block.StartsWith("G36")) { flushPath(); region = true; regionPts = new List<PointD>(); continue; }
                if (block.StartsWith("G37")) { flushRegion(); region = false; continue; }

                double nx = x, ny = y;
                bool hasXY = false;
                int? d = null;
                foreach (Match w in Word.Matches(block))
                {
                    string v = w.Groups[2].Value;
                    switch (w.Groups[1].Value[0])
                    {
                        case 'X': nx = Coordinate(v, xd, trailingOmitted, xi) * scale; hasXY = true; break;
                        case 'Y': ny = Coordinate(v, yd, trailingOmitted, yi) * scale; hasXY = true; break;
                        case 'D': d = int.Parse(v, Inv); break;
                    }
                }
                if (d.HasValue && d.Value >= 10)
                {
                    flushPath();
                    apertures.TryGetValue(d.Value, out current);
                    continue;
                }
                if (d.HasValue) dcode = d.Value;
                if (!hasXY && !d.HasValue) continue;

                if (region)
                {
                    if (dcode == 2) { flushRegion(); regionPts.Add(new PointD(nx, ny)); }
                    else if (dcode == 1)
                    {
                        if (regionPts.Count == 0) regionPts.Add(new PointD(x, y));
                        regionPts.Add(new PointD(nx, ny));
                    }
                }
                else if (dcode == 1)
                {
                    // G02 and G03 blocks carry no D code or coordinates this loop keeps, so a draw
                    // in circular mode becomes a straight segment from the last point;
                    // GerberLibrary itself follows the arc through its I/J offsets.
                    if (forcezerowidth || current == null)
                    {
                        if (path == null) { path = new PolyLine(); path.Vertices.Add(new PointD(x, y)); }
                        path.Vertices.Add(new PointD(nx, ny));
                    }
                    else
                    {
                        List<PointD> pts = current.Outline(x, y);
                        pts.AddRange(current.Outline(nx, ny));
                        result.DisplayShapes.Add(Closed(Hull(pts)));
                    }
                }
                else if (dcode == 2)
                {
                    flushPath();
                }
                else if (dcode == 3)
                {
                    flushPath();
                    if (current != null) result.DisplayShapes.Add(Closed(current.Outline(nx, ny)));
                }
                x = nx;
                y = ny;
            }
            flushPath();
            if (Gerber.ExtremelyVerbose) Console.WriteLine("Log: {0}: {1} shapes", originalfilename, result.DisplayShapes.Count);
            return result;
        }

        /// <summary>
        /// Reads an Excellon drill file: METRIC/INCH units (with LZ/TZ), tools T&lt;n&gt;C&lt;diameter&gt;
        /// and the X/Y hits of the selected tool; each hit becomes the drill's circle (diameter
        /// times drillscaler), in millimetres.
        /// </summary>
        public static ParsedGerber LoadExcellonDrillFileFromStream(StreamReader s, string origfilename, bool Precombine = false, double drillscaler = 1.0)
        {
            ParsedGerber result = new ParsedGerber { Side = BoardSide.Both, Layer = BoardLayer.Drill };
            double scale = 25.4;
            int integers = 2, decimals = 4;
            bool trailingOmitted = false;
            var tools = new Dictionary<int, double>();
            double tool = 0;
            double x = 0, y = 0;
            string line;
            while ((line = s.ReadLine()) != null)
            {
                int semi = line.IndexOf(';');
                if (semi >= 0) line = line.Substring(0, semi);
                line = line.Trim().ToUpperInvariant();
                if (line.Length == 0) continue;
                if (line.StartsWith("METRIC") || line == "M71")
                {
                    scale = 1; integers = 3; decimals = 3;
                }
                else if (line.StartsWith("INCH") || line == "M72")
                {
                    scale = 25.4; integers = 2; decimals = 4;
                }
                if (line.StartsWith("METRIC") || line.StartsWith("INCH"))
                {
                    if (line.Contains(",LZ")) trailingOmitted = true;
                    if (line.Contains(",TZ")) trailingOmitted = false;
                    Match f = Regex.Match(line, @",(0+)\.(0+)");
                    if (f.Success) { integers = f.Groups[1].Length; decimals = f.Groups[2].Length; }
                    continue;
                }
                if (line == "M30" || line == "M00") break;

                Match t = Regex.Match(line, @"^T(\d+)(.*)$");
                if (t.Success)
                {
                    int n = int.Parse(t.Groups[1].Value, Inv);
                    Match c = Regex.Match(t.Groups[2].Value, @"C([\d.]+)");
                    if (c.Success) tools[n] = double.Parse(c.Groups[1].Value, Inv) * scale;
                    else tool = tools.TryGetValue(n, out double dia) ? dia : 0;
                    continue;
                }

                Match mx = Regex.Match(line, @"X([-+]?[\d.]+)"), my = Regex.Match(line, @"Y([-+]?[\d.]+)");
                if (!mx.Success && !my.Success) continue;
                if (line.StartsWith("G") && !line.StartsWith("G05") && !line.StartsWith("G81")) continue;
                if (mx.Success) x = Coordinate(mx.Groups[1].Value, decimals, trailingOmitted, integers) * scale;
                if (my.Success) y = Coordinate(my.Groups[1].Value, decimals, trailingOmitted, integers) * scale;
                double r = tool * drillscaler / 2;
                List<PointD> circle = new List<PointD>();
                for (int i = 0; i < 32; i++)
                {
                    double a = 2 * Math.PI * i / 32;
                    circle.Add(new PointD(x + r * Math.Cos(a), y + r * Math.Sin(a)));
                }
                result.DisplayShapes.Add(Closed(circle));
            }
            return result;
        }
    }
}
