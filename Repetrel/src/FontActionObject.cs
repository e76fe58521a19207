using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>
    /// A text (.hytxt, the object stored as XML) written with a font: its outlines become the
    /// shapes and their tool path. A serial number text ends in digits that increment() counts
    /// up, keeping their width ("SN0099" becomes "SN0100").
    /// </summary>
    [Serializable]
    public class FontActionObject : ShapeActionObject
    {
        public bool ISSERIALNUMBER { get; set; }

        /// <summary>The font's name and size (points; 1 pt = 25.4/72 mm of glyph height), for the file.</summary>
        public string FontName { get { return FONT.Name; } set { FONT = new Font(value, FONT.Size, FONT.Style); } }
        public float FontSize { get { return FONT.Size; } set { FONT = new Font(FONT.FontFamily, value, FONT.Style); } }
        public FontStyle FontStyle { get { return FONT.Style; } set { FONT = new Font(FONT.FontFamily, FONT.Size, value); } }

        static readonly Regex TrailingNumber = new Regex(@"(\d+)$");

        public FontActionObject()
        {
            actionType = ActionType.Text;
            COLOR = Color.Yellow;
        }

        /// <summary>Reads the text object from its XML file; false when the file is not one.</summary>
        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!File.Exists(filename)) return false;
            FontActionObject read = ReadXml<FontActionObject>(filename, ActionType.Text);
            if (read == null) return false;
            foreach (PropertyInfo p in typeof(FontActionObject).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<XmlIgnoreAttribute>() == null)
                    p.SetValue(this, p.GetValue(read, null), null);
            actionType = ActionType.Text;
            base.LoadFile(filename, IsReload);
            UpdateText();
            GenerateGCode();
            return true;
        }

        /// <summary>Counts the trailing number of the text up by one, keeping its width.</summary>
        public void increment()
        {
            Match m = TrailingNumber.Match(TEXT ?? "");
            if (!m.Success) return;
            string next = (decimal.Parse(m.Value) + 1).ToString().PadLeft(m.Value.Length, '0');
            TEXT = TEXT.Substring(0, m.Index) + next;
        }

        /// <summary>Makes the shapes from the outlines of the text in the font (mm, the baseline box from Y = 0 up).</summary>
        public void UpdateText()
        {
            ShapesList.Clear();
            SortedShapesList.Clear();
            if (string.IsNullOrEmpty(TEXT)) return;
            float emMm = FONT.SizeInPoints * 25.4f / 72f;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddString(TEXT, FONT.FontFamily, (int)FONT.Style, emMm, PointF.Empty, StringFormat.GenericTypographic);
                using (Matrix flip = new Matrix(1, 0, 0, -1, 0, 0))
                    path.Flatten(flip, 0.01f);
                if (path.PointCount == 0) return;
                PointF[] pts = path.PathPoints;
                byte[] types = path.PathTypes;
                float minY = pts.Min(p => p.Y);
                ZalnotraPolylineElement el = null;
                for (int i = 0; i < pts.Length; i++)
                {
                    if ((types[i] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start || el == null)
                    {
                        el = new ZalnotraPolylineElement { Name = "Glyph", actionObject = this, Index = ShapesList.Count, LineColor = COLOR };
                        ShapesList.Add(el);
                    }
                    el.ControlPoints.Add(new Point3D(pts[i].X, pts[i].Y - minY, 0));
                    if ((types[i] & (byte)PathPointType.CloseSubpath) != 0)
                        el.ControlPoints.Add(new Point3D(el.ControlPoints[0].X, el.ControlPoints[0].Y, 0));
                }
            }
            foreach (ZalnotraPolylineElement e in ShapesList)
            {
                e.ResamplePoints();
                e.UpdateRange();
            }
            XMin = ShapesList.Min(e => e.XMin); XMax = ShapesList.Max(e => e.XMax);
            YMin = ShapesList.Min(e => e.YMin); YMax = ShapesList.Max(e => e.YMax);
        }

        /// <summary>Makes the tool path code of the shapes (GCODEText and the editor).</summary>
        public void GenerateGCode()
        {
            UpdatePathPoints(true);
            GcodeEditor.Text = string.Join(Environment.NewLine, GCODEText);
        }
    }
}
