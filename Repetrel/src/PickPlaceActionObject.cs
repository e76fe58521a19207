using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using OpenTK.Graphics.OpenGL;

namespace Repetrel
{
    /// <summary>
    /// A pick-and-place table (CSV; comma, semicolon or tab separated, quotes allowed; the first
    /// row names the columns): the parts' centres on the board (PCB_CENTERS, X and Y in the
    /// third and fourth columns, as the print panel reads them) or the feeders (PCB_SOURCES).
    /// The table is shown in the grid the composer hands over.
    /// </summary>
    [Serializable]
    public class PickPlaceActionObject : ActionObject
    {
        public PICKPLACETYPE PickPlaceType { get; set; } = PICKPLACETYPE.PCB_CENTERS;
        [XmlIgnore] public DataTable PartDatatable = new DataTable();
        [XmlIgnore] public DataGridView WorkingPickPlaceDGV;

        /// <summary>Part centres (mm) of a PCB_CENTERS table.</summary>
        [XmlIgnore] public List<PointF> PartCenters = new List<PointF>();

        static readonly Regex Number = new Regex(@"^\s*[-+]?(\d+\.?\d*|\.\d+)");

        public PickPlaceActionObject()
        {
            actionType = ActionType.PickPlace;
            COLOR = Color.LimeGreen;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;
            string[] lines = File.ReadAllLines(filename).Where(l => l.Trim().Length > 0).ToArray();
            DataTable table = new DataTable(Path.GetFileNameWithoutExtension(filename));
            if (lines.Length > 0)
            {
                char sep = lines[0].Contains('\t') ? '\t' : (lines[0].Count(c => c == ';') > lines[0].Count(c => c == ',') ? ';' : ',');
                foreach (string name in SplitLine(lines[0], sep))
                {
                    string col = name.Length == 0 ? "Column" + table.Columns.Count : name;
                    while (table.Columns.Contains(col)) col += "_";
                    table.Columns.Add(col);
                }
                for (int i = 1; i < lines.Length; i++)
                {
                    List<string> cells = SplitLine(lines[i], sep);
                    while (cells.Count > table.Columns.Count) table.Columns.Add("Column" + table.Columns.Count);
                    table.Rows.Add(cells.Cast<object>().ToArray());
                }
            }
            PartDatatable = table;

            PartCenters.Clear();
            if (PickPlaceType == PICKPLACETYPE.PCB_CENTERS && table.Columns.Count >= 4)
            {
                foreach (DataRow row in table.Rows)
                {
                    Match mx = Number.Match(row[2].ToString()), my = Number.Match(row[3].ToString());
                    if (mx.Success && my.Success)
                        PartCenters.Add(new PointF(float.Parse(mx.Value, CultureInfo.InvariantCulture), float.Parse(my.Value, CultureInfo.InvariantCulture)));
                }
            }
            if (PartCenters.Count > 0)
            {
                XMin = PartCenters.Min(p => p.X); XMax = PartCenters.Max(p => p.X);
                YMin = PartCenters.Min(p => p.Y); YMax = PartCenters.Max(p => p.Y);
            }
            if (WorkingPickPlaceDGV != null)
            {
                // Bound with the grid not sizing its columns, as the print panel's designer adds them: Mono sizes
                // each column as binding adds it and fails on the new-row cells the following columns do not have yet.
                DataGridViewAutoSizeColumnsMode mode = WorkingPickPlaceDGV.AutoSizeColumnsMode;
                WorkingPickPlaceDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                WorkingPickPlaceDGV.DataSource = PartDatatable;
                WorkingPickPlaceDGV.AutoSizeColumnsMode = mode;
            }
            return true;
        }

        /// <summary>The cells of one CSV line; a quoted cell may hold the separator and doubled quotes.</summary>
        internal static List<string> SplitLine(string line, char sep)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else cell.Append(c);
                }
                else if (c == '"') quoted = true;
                else if (c == sep) { cells.Add(cell.ToString().Trim()); cell.Clear(); }
                else cell.Append(c);
            }
            cells.Add(cell.ToString().Trim());
            return cells;
        }

        public override void Add2DVectorsToGDI(Graphics g, PointF topleft, float bedWidth, float bedHeight, float hRate, float vRate, bool IsGray, bool IsInvert)
        {
            Color c = IsGray ? (IsInvert ? Color.White : Color.Black) : (ISSELECTED ? SelectedColor : COLOR);
            using (Pen pen = new Pen(c))
            {
                foreach (PointF p in PartCenters)
                {
                    PointF s = BedToScreen(p.X + xOffset, p.Y + yOffset, topleft, bedHeight, hRate, vRate);
                    g.DrawLine(pen, s.X - 3, s.Y, s.X + 3, s.Y);
                    g.DrawLine(pen, s.X, s.Y - 3, s.X, s.Y + 3);
                }
            }
        }

        public override void Add3DVectorsToGL(float XOffset, float YOffset, bool IsRepeat = false)
        {
            Color c = ISSELECTED ? SelectedColor : COLOR;
            GL.PointSize(4);
            GL.Color3(c.R / 255f, c.G / 255f, c.B / 255f);
            GL.Begin(PrimitiveType.Points);
            foreach (PointF p in PartCenters) GL.Vertex3(p.X + XOffset, p.Y + YOffset, zOffset);
            GL.End();
        }
    }
}
