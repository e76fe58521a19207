using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>
    /// A folder of SLA slices, one SVG per layer (ordered by the last number in the file name),
    /// slaSliceParams.LayerThickness apart. The outlines of each slice (polygons, and paths of
    /// straight segments M/L/H/V/Z) are gathered into one layered SVG in the temp folder, which
    /// is then read as an SVG object; FULLFILENAME stays the folder.
    /// </summary>
    [Serializable]
    public class SvgFolderActionObject : SvgActionObject
    {
        [XmlIgnore] public HyrelSilcer.SliceParam slaSliceParams;

        static readonly Regex LastNumber = new Regex(@"(\d+)(?!.*\d)");
        static readonly Regex PathToken = new Regex(@"[A-Za-z]|[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");

        public SvgFolderActionObject()
        {
            actionType = ActionType.SVGFolder;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!Directory.Exists(filename)) return false;
            string folder = filename;
            float thickness = slaSliceParams != null && slaSliceParams.LayerThickness > 0 ? slaSliceParams.LayerThickness : 0.05f;
            List<string> files = Directory.GetFiles(folder, "*.svg")
                .OrderBy(f => { Match m = LastNumber.Match(Path.GetFileNameWithoutExtension(f)); return m.Success ? long.Parse(m.Value) : -1; })
                .ThenBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<svg xmlns=\"http://www.w3.org/2000/svg\" xmlns:slic3r=\"http://slic3r.org/namespaces/slic3r\">");
            for (int i = 0; i < files.Count; i++)
            {
                float z = (i + 1) * thickness;
                sb.AppendLine("<g id=\"layer" + i + "\" slic3r:z=\"" + (z / 1e6).ToString("R", CultureInfo.InvariantCulture) + "\">");
                foreach (string points in Outlines(files[i]))
                    sb.AppendLine("<polygon slic3r:type=\"contour\" points=\"" + points + "\"/>");
                sb.AppendLine("</g>");
            }
            sb.AppendLine("</svg>");
            string merged = Path.Combine(Path.GetTempPath(), "SvgFolder_" + Path.GetFileName(folder.TrimEnd('\\', '/')) + ".svg");
            File.WriteAllText(merged, sb.ToString());

            bool ok = base.LoadFile(merged, IsReload);
            FULLFILENAME = folder;
            return ok;
        }

        /// <summary>The closed outlines of one slice, as SVG polygon point lists.</summary>
        static IEnumerable<string> Outlines(string svgFile)
        {
            XDocument doc;
            using (var reader = System.Xml.XmlReader.Create(svgFile, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore }))
                doc = XDocument.Load(reader);
            foreach (XElement e in doc.Descendants())
            {
                if (e.Name.LocalName == "polygon" && e.Attribute("points") != null)
                    yield return e.Attribute("points").Value;
                else if (e.Name.LocalName == "path" && e.Attribute("d") != null)
                    foreach (List<float[]> sub in PathOutlines(e.Attribute("d").Value))
                        if (sub.Count > 2)
                            yield return string.Join(" ", sub.Select(p => p[0].ToString("R", CultureInfo.InvariantCulture) + "," + p[1].ToString("R", CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>The sub-paths of path data made of straight segments (absolute and relative M, L, H, V, Z); other commands are skipped.</summary>
        static List<List<float[]>> PathOutlines(string d)
        {
            List<List<float[]>> subs = new List<List<float[]>>();
            List<float[]> cur = null;
            float x = 0, y = 0;
            char cmd = 'M';
            List<float> args = new List<float>();
            foreach (Match t in PathToken.Matches(d))
            {
                if (char.IsLetter(t.Value[0]))
                {
                    cmd = t.Value[0];
                    if (cmd == 'Z' || cmd == 'z')
                    {
                        if (cur != null && cur.Count > 0) { x = cur[0][0]; y = cur[0][1]; }
                        cur = null;
                    }
                    continue;
                }
                args.Add(float.Parse(t.Value, NumberStyles.Float, CultureInfo.InvariantCulture));
                bool rel = char.IsLower(cmd);
                char c = char.ToUpperInvariant(cmd);
                if (c == 'H') { x = rel ? x + args[0] : args[0]; args.Clear(); }
                else if (c == 'V') { y = rel ? y + args[0] : args[0]; args.Clear(); }
                else if ((c == 'M' || c == 'L') && args.Count == 2)
                {
                    x = rel ? x + args[0] : args[0];
                    y = rel ? y + args[1] : args[1];
                    args.Clear();
                    if (c == 'M' || cur == null)
                    {
                        cur = new List<float[]>();
                        subs.Add(cur);
                    }
                    // Pairs after a moveto are linetos.
                    if (c == 'M') cmd = rel ? 'l' : 'L';
                }
                else
                {
                    // Curves and arcs are not read: their numbers are dropped.
                    if ("MLHV".IndexOf(c) < 0) args.Clear();
                    continue;
                }
                if (cur == null) { cur = new List<float[]>(); subs.Add(cur); }
                cur.Add(new[] { x, y });
            }
            return subs;
        }
    }
}
