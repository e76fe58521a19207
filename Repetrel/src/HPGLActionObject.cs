/*
 * Parses HPGL text into polyline strokes in mm. Labels are blanked out, the text is split into
 * commands, and only IN, PA, PR, PU and PD change the pen. Each run of pen-down moves becomes one
 * ZalnotraPolylineElement in ShapesList, starting at the point where the pen went down. Strokes
 * with fewer than two points are then dropped, the rest are resampled and ranged, and the bounds
 * are set. sortMovesbyNearestNeighbor takes the order and the code that UpdatePathPoints(true)
 * leaves in SortedShapesList and GCODEText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Repetrel
{
    /// <summary>
    /// A plot file in HPGL (.plt/.prn): the pen-down strokes of PU/PD moves (absolute PA or
    /// relative PR; 40 plotter units = 1 mm) become shapes, and sortMovesbyNearestNeighbor puts
    /// them in nearest-neighbour order and makes the tool path code in the editor.
    /// </summary>
    [Serializable]
    public class HPGLActionObject : ShapeActionObject
    {
        /// <summary>Plotter units per millimetre.</summary>
        public const float UnitsPerMm = 40f;

        static readonly Regex Label = new Regex("LB[^\u0003]*\u0003?", RegexOptions.Singleline);
        /// <summary>
        /// Matches signed numbers with or without a decimal point, such as "-40", "12." or ".5".
        /// </summary>
        static readonly Regex Number = new Regex(@"[-+]?(\d+\.?\d*|\.\d+)");

        public HPGLActionObject()
        {
            actionType = ActionType.HPGL;
            COLOR = Color.Yellow;
        }

        public void loadFile(string filename)
        {
            LoadFile(filename, false);
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;
            string text = File.ReadAllText(filename);
            if (RTBRawTextDisplay != null) RTBRawTextDisplay.Text = text;

            ShapesList.Clear();
            SortedShapesList.Clear();
            float x = 0, y = 0;
            bool relative = false, penDown = false;
            ZalnotraPolylineElement stroke = null;
            // A command ends at ';' or a line break, so "PD400,0,400,400" is one command with two
            // coordinate pairs.
            foreach (string raw in Label.Replace(text, ";").Split(new[] { ';', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string cmd = raw.Trim();
                if (cmd.Length < 2) continue;
                string op = cmd.Substring(0, 2).ToUpperInvariant();
                // All numbers after the two-letter code are read as floats using the invariant
                // culture.
                List<float> v = Number.Matches(cmd.Substring(2)).Cast<Match>().Select(m => float.Parse(m.Value, CultureInfo.InvariantCulture)).ToList();
                switch (op)
                {
                    // IN resets the pen state and position and ends any stroke, without reading
                    // coordinates.
                    case "IN": relative = false; penDown = false; x = y = 0; stroke = null; continue;
                    case "PA": relative = false; break;
                    case "PR": relative = true; break;
                    case "PU": penDown = false; break;
                    case "PD": penDown = true; break;
                    // Any other command is skipped together with its numbers, so it neither moves
                    // the pen nor ends a stroke.
                    default: continue;
                }
                // A PU, or a PA or PR while the pen is up, ends the current stroke, so the next
                // pen-down move starts a new one.
                if (!penDown) stroke = null;
                // Coordinates are taken in pairs, and a trailing odd value is ignored.
                for (int i = 0; i + 1 < v.Count; i += 2)
                {
                    // For example, with the pen at x = 10 mm, "PR400" moves to x = 20 mm, while
                    // "PA400" moves to x = 10 mm.
                    float nx = relative ? x + v[i] / UnitsPerMm : v[i] / UnitsPerMm;
                    float ny = relative ? y + v[i + 1] / UnitsPerMm : v[i + 1] / UnitsPerMm;
                    if (penDown)
                    {
                        if (stroke == null)
                        {
                            // A stroke is created only when a coordinate pair arrives with the pen
                            // down, so a bare "PD" adds nothing. Its first point is the current
                            // pen position.
                            stroke = new ZalnotraPolylineElement { Name = "Stroke", actionObject = this, LineColor = COLOR };
                            stroke.ControlPoints.Add(new Point3D(x, y, 0));
                            ShapesList.Add(stroke);
                        }
                        stroke.ControlPoints.Add(new Point3D(nx, ny, 0));
                    }
                    x = nx; y = ny;
                }
            }
            // The cast holds because ShapesList was cleared above and only polylines were added.
            ShapesList.RemoveAll(s => ((ZalnotraPolylineElement)s).ControlPoints.Count < 2);
            foreach (ZalnotraPolylineElement s in ShapesList)
            {
                s.ResamplePoints();
                s.UpdateRange();
            }
            // Index is set to each shape's position in ShapesList.
            Renumber();
            if (ShapesList.Count > 0)
            {
                XMin = ShapesList.Min(s => s.XMin); XMax = ShapesList.Max(s => s.XMax);
                YMin = ShapesList.Min(s => s.YMin); YMax = ShapesList.Max(s => s.YMax);
            }
            return true;
        }

        void Renumber()
        {
            for (int i = 0; i < ShapesList.Count; i++) ShapesList[i].Index = i;
        }

        /// <summary>
        /// Puts the strokes in nearest-neighbour order (each next stroke starts nearest to where
        /// the last one ended, the first nearest the origin) and makes the code in the editor.
        /// </summary>
        public void sortMovesbyNearestNeighbor()
        {
            // UpdatePathPoints(true) is expected to fill SortedShapesList and GCODEText. The
            // sorted copy then replaces ShapesList and is renumbered, so Index follows the new
            // order.
            UpdatePathPoints(true);
            ShapesList = new List<ZalnotraElement>(SortedShapesList);
            Renumber();
            GcodeEditor.Text = string.Join(Environment.NewLine, GCODEText);
        }
    }
}
