/*
 * Reads an Excellon drill file into one DrillActionGroup per tool, with hole centres in mm times
 * ExcellonScale, and sets the bounds from all the holes. sortDrillPath reorders the holes.
 * CreatePathPoints then builds PathPoints and the G-code in GCODEText and the editor, so it must
 * run after any sort to follow it. The 2D view draws from toolList. The 3D view draws from
 * PathPoints, which a load clears, so it stays empty until CreatePathPoints runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>
    /// An Excellon drill file: its tools and holes, sorted into one group per tool. Coordinates
    /// are read in the file's units (METRIC/INCH), with a decimal point or in the integer format
    /// of the header (FILE_FORMAT, LZ/TZ), turned into mm and multiplied by ExcellonScale.
    /// sortDrillPath orders the holes of each tool by nearest neighbour; CreatePathPoints makes
    /// the drawn path and the drill cycles in the editor (lift to ZUPCLEAR, move, plunge to
    /// ZDOWN at FEEDRATE, lift; pecks of ZStep in peck mode; a pause at the tool change place
    /// between tools).
    /// </summary>
    [Serializable]
    public class DrillActionObject : ActionObject
    {
        public float ExcellonScale { get; set; } = 1f;

        [XmlIgnore] public List<DrillActionGroup> toolList = new List<DrillActionGroup>();

        /// <summary>Every hole in drilling order (after CreatePathPoints).</summary>
        [XmlIgnore] public List<Point3D> PathPoints = new List<Point3D>();

        /// <summary>
        /// Matches a tool definition such as "T1C0.8", capturing the tool number and diameter.
        /// [^C]* skips any other parameters written before the C.
        /// </summary>
        static readonly Regex ToolDef = new Regex(@"^T(\d+)[^C]*C([-+]?\d*\.?\d+)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches only a bare tool number on its own line, which selects that tool for the holes
        /// that follow.
        /// </summary>
        static readonly Regex ToolSelect = new Regex(@"^T(\d+)\s*$", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches every X or Y word with its signed number, which may contain a decimal point.
        /// </summary>
        static readonly Regex Coord = new Regex(@"([XY])([-+]?[\d.]+)", RegexOptions.IgnoreCase);
        static readonly Regex Format = new Regex(@"FILE_FORMAT\s*=\s*(\d+):(\d+)", RegexOptions.IgnoreCase);

        public DrillActionObject()
        {
            actionType = ActionType.DrillFile;
            COLOR = Color.Cyan;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;
            toolList = new List<DrillActionGroup>();
            PathPoints.Clear();
            // Diameters are keyed by tool number from the definitions. A group copies its diameter
            // only when the tool is first selected, so a tool selected before it is defined gets
            // diameter 0.
            Dictionary<int, float> diameters = new Dictionary<int, float>();
            bool inch = false, leadingZeros = false, formatGiven = false;
            int intDigits = 3, decDigits = 3;
            DrillActionGroup current = null;
            double x = 0, y = 0;

            foreach (string raw in File.ReadAllLines(filename))
            {
                string line = raw.Trim();
                // FILE_FORMAT is matched before the text after ';' is cut off, so a format given
                // inside a comment line is still read.
                Match fm = Format.Match(line);
                if (fm.Success)
                {
                    intDigits = int.Parse(fm.Groups[1].Value);
                    decDigits = int.Parse(fm.Groups[2].Value);
                    formatGiven = true;
                }
                int semi = line.IndexOf(';');
                if (semi >= 0) line = line.Substring(0, semi).Trim();
                if (line.Length == 0) continue;
                string up = line.ToUpperInvariant();

                // A units line sets inch or metric and resets the zero mode. A zero template
                // written on it, such as "METRIC,LZ,000.000" giving 3:3, overrides even a
                // FILE_FORMAT read earlier.
                if (up.StartsWith("INCH") || up == "M72" || up.StartsWith("METRIC") || up == "M71")
                {
                    inch = up.StartsWith("INCH") || up == "M72";
                    // Without FILE_FORMAT, the digit defaults are 2:4 for inch and 3:3 for metric.
                    if (!formatGiven) { intDigits = inch ? 2 : 3; decDigits = inch ? 4 : 3; }
                    leadingZeros = up.Contains(",LZ");
                    Match zf = Regex.Match(up, @",(0+)\.(0+)");
                    if (zf.Success) { intDigits = zf.Groups[1].Length; decDigits = zf.Groups[2].Length; }
                    continue;
                }
                Match td = ToolDef.Match(up);
                if (td.Success)
                {
                    // Diameters are converted to mm but not multiplied by ExcellonScale; for
                    // example, inch "C0.04" gives 1.016 mm.
                    diameters[int.Parse(td.Groups[1].Value)] = (float)(Parse(td.Groups[2].Value, intDigits, decDigits, leadingZeros) * (inch ? 25.4 : 1));
                    continue;
                }
                Match ts = ToolSelect.Match(up);
                if (ts.Success)
                {
                    int n = int.Parse(ts.Groups[1].Value);
                    // T0 deselects the tool, so the holes after it are dropped at the Add below.
                    // Selecting a tool number again appends to its existing group, which keeps
                    // toolList in the order of first selection.
                    current = n == 0 ? null : toolList.FirstOrDefault(g => g.toolNumber == n);
                    if (n != 0 && current == null)
                    {
                        current = new DrillActionGroup { toolNumber = n, TEXT = "T" + n };
                        current.ToolDiameter = diameters.TryGetValue(n, out float d) ? d : 0;
                        toolList.Add(current);
                    }
                    continue;
                }
                // Any line not starting with X or Y is skipped here, including M and G commands,
                // headers and end markers.
                if (up[0] != 'X' && up[0] != 'Y') continue;
                // A slot (G85) is drilled at its start point.
                int slot = up.IndexOf("G85");
                // The check is slot > 0, so only a G85 after a coordinate splits the line.
                string hit = slot > 0 ? up.Substring(0, slot) : up;
                foreach (Match m in Coord.Matches(hit))
                {
                    double v = Parse(m.Groups[2].Value, intDigits, decDigits, leadingZeros) * (inch ? 25.4 : 1) * ExcellonScale;
                    // Coordinates are modal: an axis missing from a line keeps its last value, so
                    // "Y5" after "X1Y2" gives a hole at 1,5.
                    if (m.Groups[1].Value == "X") x = v; else y = v;
                }
                if (current != null) current.DrillCenters.Add(new PointF((float)x, (float)y));
            }

            List<PointF> all = toolList.SelectMany(g => g.DrillCenters).ToList();
            // With no holes, the bounds are left unchanged.
            if (all.Count > 0)
            {
                XMin = all.Min(p => p.X); XMax = all.Max(p => p.X);
                YMin = all.Min(p => p.Y); YMax = all.Max(p => p.Y);
            }
            return true;
        }

        /// <summary>A coordinate with a decimal point as it is; else in the integer format (int:dec digits).</summary>
        static double Parse(string s, int intDigits, int decDigits, bool leadingZeros)
        {
            // A number with a decimal point is read as written, in file units.
            if (s.Contains(".")) return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            bool neg = s.StartsWith("-");
            string digits = s.TrimStart('-', '+');
            // Leading zeros kept means trailing zeros were left out: pad on the right.
            if (leadingZeros) digits = digits.PadRight(intDigits + decDigits, '0');
            // Dividing by 10^decDigits places the implied decimal point; the sign is put back
            // afterwards.
            double v = double.Parse(digits, CultureInfo.InvariantCulture) / Math.Pow(10, decDigits);
            return neg ? -v : v;
        }

        /// <summary>
        /// Orders the holes of each tool by nearest neighbour, starting where the previous tool
        /// ended (the first at the origin).
        /// </summary>
        public void sortDrillPath()
        {
            // The tool order is kept, and only the holes within each tool are reordered. The
            // position carries over, so each tool starts from where the previous tool ended.
            PointF at = new PointF(0, 0);
            foreach (DrillActionGroup g in toolList)
            {
                List<PointF> left = new List<PointF>(g.DrillCenters);
                List<PointF> sorted = new List<PointF>(left.Count);
                while (left.Count > 0)
                {
                    int best = 0;
                    double bestD = double.MaxValue;
                    // A greedy O(n²) search per tool. Squared distances are enough to compare, and
                    // on a tie the earlier hole wins because the test is a strict "<".
                    for (int i = 0; i < left.Count; i++)
                    {
                        double d = (left[i].X - at.X) * (left[i].X - at.X) + (left[i].Y - at.Y) * (left[i].Y - at.Y);
                        if (d < bestD) { bestD = d; best = i; }
                    }
                    at = left[best];
                    sorted.Add(at);
                    left.RemoveAt(best);
                }
                g.DrillCenters = sorted;
            }
        }

        static string F(float v)
        {
            // Formats with at most three decimals and always a '.', whatever the culture; for
            // example, 1.23456 gives "1.235" and 2 gives "2".
            return v.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Makes the path points (every hole in drilling order) and the drill code, which goes
        /// to the editor (the print job writes the editor's text) and to GCODEText.
        /// </summary>
        public void CreatePathPoints()
        {
            // PathPoints follows toolList and DrillCenters exactly as they stand, so it matches
            // the drill code built below.
            PathPoints = toolList.SelectMany(g => g.DrillCenters.Select(p => new Point3D(p.X, p.Y, 0))).ToList();

            StringBuilder sb = new StringBuilder();
            sb.Append("; Drill file ").Append(Path.GetFileName(FULLFILENAME)).Append('\n');
            bool first = true;
            foreach (DrillActionGroup g in toolList)
            {
                // A tool with no holes is skipped entirely and does not count as the first tool,
                // so no tool-change pause is written for it.
                if (g.DrillCenters.Count == 0) continue;
                sb.Append("; T").Append(g.toolNumber).Append(' ').Append(F(g.ToolDiameter)).Append(" mm, ").Append(g.DrillCenters.Count).Append(" holes\n");
                // Every tool starts by lifting to clearance height, so the move to the tool-change
                // place or the first hole happens above the work.
                sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
                // The first tool gets no pause. Every later tool moves to the tool-change place
                // and stops with M0 until the operator resumes.
                if (!first)
                {
                    sb.Append("G0 X").Append(ToolChangeLocationX).Append(" Y").Append(ToolChangeLocationY).Append('\n');
                    sb.Append("M0 ; change to T").Append(g.toolNumber).Append(" (").Append(F(g.ToolDiameter)).Append(" mm)\n");
                }
                first = false;
                foreach (PointF p in g.DrillCenters)
                {
                    sb.Append("G0 X").Append(F(p.X + xOffset)).Append(" Y").Append(F(p.Y + yOffset)).Append('\n');
                    // Pecking needs a positive ZStep and a ZDOWN below zero; otherwise each hole
                    // is one plunge and one lift. For example, with ZStep 1 and ZDOWN -2.5, the
                    // pecks go to -1, -2 and -2.5, each followed by a lift to ZUPCLEAR.
                    if (DrillMode == DrillMode.PeckDrill && ZStep > 0 && ZDOWN < 0)
                    {
                        for (float z = -ZStep; ; z -= ZStep)
                        {
                            // Math.Max clamps the last peck to ZDOWN, and the loop ends once that
                            // depth has been written.
                            float zz = Math.Max(z, ZDOWN);
                            sb.Append("G1 Z").Append(F(zz + zOffset)).Append(" F").Append(FEEDRATE).Append('\n');
                            sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
                            if (zz <= ZDOWN) break;
                        }
                    }
                    else
                    {
                        sb.Append("G1 Z").Append(F(ZDOWN + zOffset)).Append(" F").Append(FEEDRATE).Append('\n');
                        sb.Append("G0 Z").Append(F(ZUPCLEAR + zOffset)).Append('\n');
                    }
                }
            }
            // The text is split on '\n' with empty entries removed, so GCODEText holds one command
            // or comment per element.
            GCODEText = sb.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            GcodeEditor.Text = string.Join(Environment.NewLine, GCODEText);
        }

        public override void Add2DVectorsToGDI(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
        {
            // In gray mode holes are drawn black, or white when inverted, and the gray travel
            // lines are left out.
            Color c = IsGray ? (IsInvert ? Color.White : Color.Black) : (ISSELECTED ? SelectedColor : COLOR);
            using (Pen pen = new Pen(c))
            {
                PointF? last = null;
                foreach (DrillActionGroup grp in toolList)
                {
                    // The radius is at least 0.1 mm, so a tool with an unknown (0) diameter still
                    // shows its holes.
                    float r = Math.Max(grp.ToolDiameter, 0.2f) / 2;
                    foreach (PointF p in grp.DrillCenters)
                    {
                        PointF s = BedToScreen(p.X + xOffset, p.Y + yOffset, topleft, bedHeight, hRate, vRate);
                        g.DrawEllipse(pen, s.X - r * hRate, s.Y - r * vRate, 2 * r * hRate, 2 * r * vRate);
                        // The travel line runs through all tools in drawing order, so it also
                        // joins the last hole of one tool to the first hole of the next.
                        if (last.HasValue && !IsGray) g.DrawLine(Pens.Gray, last.Value, s);
                        last = s;
                    }
                }
            }
        }

        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            Color c = ISSELECTED ? SelectedColor : COLOR;
            // Push and Pop keep this translation from affecting whatever is drawn after the
            // object.
            GL.PushMatrix();
            GL.Translate(XOffset, YOffset, zOffset);
            GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
            GL.Begin(PrimitiveType.Lines);
            foreach (Point3D p in PathPoints)
            {
                // Each hole is a vertical line from ZDOWN up to ZUPCLEAR, raised by zOffset
                // through the translation.
                GL.Vertex3(p.X, p.Y, ZDOWN);
                GL.Vertex3(p.X, p.Y, ZUPCLEAR);
            }
            GL.End();
            GL.Color3(0.5f, 0.5f, 0.5f);
            GL.Begin(PrimitiveType.LineStrip);
            // The travel path is drawn in gray at clearance height, in the order of PathPoints.
            foreach (Point3D p in PathPoints) GL.Vertex3(p.X, p.Y, ZUPCLEAR);
            GL.End();
            GL.PopMatrix();
        }
    }
}
