using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>Something the 3D view can draw.</summary>
    public class Model
    {
        /// <summary>Draw the selected line range highlighted.</summary>
        public bool showSelection;

        public virtual void Paint()
        {
        }
    }

    /// <summary>Results of reading a program: time, length and extent.</summary>
    public class GCodeAnalyzer
    {
        /// <summary>Estimated printing time in seconds (path length over feed rate).</summary>
        public double printingTime;
        public double totalLength;
        public int moveCount;
        public int layerCount;
        public float xMin = float.MaxValue, yMin = float.MaxValue, zMin = float.MaxValue;
        public float xMax = float.MinValue, yMax = float.MinValue, zMax = float.MinValue;
    }

    /// <summary>One straight move of the tool.</summary>
    public class GCodeMove
    {
        public Vector3 From;
        public Vector3 To;
        /// <summary>G1 (a working move) rather than G0 (travel).</summary>
        public bool Working;
        public bool Extruding;
        public int Head;
        /// <summary>The program line the move comes from.</summary>
        public int Line;
        /// <summary>Feed rate in mm/min.</summary>
        public float Feed;
    }

    /// <summary>
    /// The 3D model of a G-code program: its moves (absolute or relative, G0/G1, heads chosen by
    /// T codes), its layers (a new layer where a working move reaches a new height) and its
    /// analysis.
    /// </summary>
    public class GCodeVisual : Model
    {
        public ActionObject parentObject;
        public Color[] HeadFilamentColors;
        public GCodeAnalyzer ana = new GCodeAnalyzer();
        public List<GCodeMove> moves = new List<GCodeMove>();
        public List<LayerInfo> layers = new List<LayerInfo>();
        public bool[] headsUsed = new bool[15];

        Vector3 position;
        bool relative;
        float feed = 1000;
        int head;
        float layerZ = float.NaN;

        /// <summary>
        /// Reads parsed lines; unless appending, the model starts empty at the origin with
        /// defaultHead as the active head.
        /// </summary>
        public void parseGCodeShortArray(List<GCodeShort> codes, bool append, int defaultHead)
        {
            if (!append)
            {
                moves.Clear();
                layers.Clear();
                headsUsed = new bool[15];
                position = Vector3.Zero;
                relative = false;
                feed = 1000;
                head = defaultHead;
                layerZ = float.NaN;
            }
            for (int line = 0; line < codes.Count; line++)
            {
                GCodeShort gs = codes[line];
                string t = gs.Text.TrimStart();
                if (t.Length > 1 && (t[0] == 'T' || t[0] == 't') && char.IsDigit(t[1]))
                {
                    int n = 0, k = 1;
                    while (k < t.Length && char.IsDigit(t[k])) n = n * 10 + (t[k++] - '0');
                    head = n;
                    continue;
                }
                switch (gs.compressedCommand)
                {
                    case 90: relative = false; continue;
                    case 91: relative = true; continue;
                    case GCodeShort.G0Code:
                    case 1:
                        break;
                    default:
                        continue;
                }
                if (gs.hasF) feed = gs.f;
                Vector3 to = position;
                if (gs.hasX) to.X = relative ? to.X + gs.x : gs.x;
                if (gs.hasY) to.Y = relative ? to.Y + gs.y : gs.y;
                if (gs.hasZ) to.Z = relative ? to.Z + gs.z : gs.z;
                if (to == position) continue;
                GCodeMove m = new GCodeMove { From = position, To = to, Working = gs.compressedCommand == 1, Extruding = gs.hasE && gs.e > 0, Head = head, Line = line, Feed = feed };
                moves.Add(m);
                if (m.Working && head >= 0 && head < headsUsed.Length) headsUsed[head] = true;
                if (m.Working && to.Z != layerZ)
                {
                    if (layers.Count > 0) layers[layers.Count - 1].EndLine = line - 1;
                    float prev = float.IsNaN(layerZ) ? 0 : layerZ;
                    layers.Add(new LayerInfo { Index = layers.Count, LayerID = layers.Count, StartLine = line, EndLine = codes.Count - 1, LayerHeight = to.Z - prev });
                    layerZ = to.Z;
                }
                position = to;
            }
            stats();
        }

        /// <summary>Joins each pair of following moves that run on in the same direction with the same settings.</summary>
        public void Reduce()
        {
            List<GCodeMove> reduced = new List<GCodeMove>();
            foreach (GCodeMove m in moves)
            {
                GCodeMove last = reduced.Count > 0 ? reduced[reduced.Count - 1] : null;
                if (last != null && last.To == m.From && last.Working == m.Working && last.Extruding == m.Extruding
                    && last.Head == m.Head && last.Feed == m.Feed)
                {
                    Vector3 a = last.To - last.From, b = m.To - m.From;
                    if (Vector3.Cross(a, b).Length <= 1e-6f * a.Length * b.Length && Vector3.Dot(a, b) > 0)
                    {
                        last.To = m.To;
                        continue;
                    }
                }
                reduced.Add(new GCodeMove { From = m.From, To = m.To, Working = m.Working, Extruding = m.Extruding, Head = m.Head, Line = m.Line, Feed = m.Feed });
            }
            moves = reduced;
            stats();
        }

        /// <summary>Recomputes the analysis from the moves.</summary>
        public void stats()
        {
            GCodeAnalyzer a = new GCodeAnalyzer();
            foreach (GCodeMove m in moves)
            {
                double len = (m.To - m.From).Length;
                a.totalLength += len;
                if (m.Feed > 0) a.printingTime += len / (m.Feed / 60.0);
                a.moveCount++;
                foreach (Vector3 p in new[] { m.From, m.To })
                {
                    a.xMin = Math.Min(a.xMin, p.X); a.xMax = Math.Max(a.xMax, p.X);
                    a.yMin = Math.Min(a.yMin, p.Y); a.yMax = Math.Max(a.yMax, p.Y);
                    a.zMin = Math.Min(a.zMin, p.Z); a.zMax = Math.Max(a.zMax, p.Z);
                }
            }
            a.layerCount = layers.Count;
            ana = a;
        }

        Color HeadColor(int h)
        {
            if (HeadFilamentColors != null && h >= 0 && h < HeadFilamentColors.Length) return HeadFilamentColors[h];
            return Color.Orange;
        }

        /// <summary>Draws the working moves (and travel moves thin and grey) with OpenGL.</summary>
        public override void Paint()
        {
            GL.Begin(PrimitiveType.Lines);
            foreach (GCodeMove m in moves)
            {
                Color c = m.Working ? HeadColor(m.Head) : Color.Gray;
                if (!m.Working && !showSelection) continue;
                GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
                GL.Vertex3(m.From);
                GL.Vertex3(m.To);
            }
            GL.End();
        }

        /// <summary>Draws the working moves in 2D; map turns a bed point into a picture point.</summary>
        public void Paint2D(Graphics g, Func<float, float, PointF> map)
        {
            foreach (GCodeMove m in moves.Where(m => m.Working))
            {
                using (Pen pen = new Pen(HeadColor(m.Head)))
                    g.DrawLine(pen, map(m.From.X, m.From.Y), map(m.To.X, m.To.Y));
            }
        }
    }
}
