/*
 * Reads a layered SVG into the action object's shape list: every group element becomes a layer
 * record, and every polygon inside it becomes a closed polyline at that group's height. After
 * parsing, it sets the object's bounds and rebuilds the element tree if one is attached. It then
 * regenerates the path points and the code text. The base LoadFile must succeed first, and all
 * lists are rebuilt from scratch on every load, reloads included.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Repetrel
{
    /// <summary>
    /// A layered SVG in the slicer's form: each &lt;g&gt; with a slic3r:z attribute (the height
    /// in mm x 1e-6) is a layer, each &lt;polygon&gt; in it a closed contour. Loading makes one
    /// shape per contour, a layer record per layer, and the tool path code in the editor.
    /// </summary>
    [Serializable]
    public class SvgActionObject : ShapeActionObject
    {
        static readonly XNamespace Slic3r = "http://slic3r.org/namespaces/slic3r";
        /// <summary>
        /// Matches plain and exponent numbers such as "1.5", "-.25" and "3e-2", so point lists
        /// parse the same whether values are split by commas, spaces or both.
        /// </summary>
        static readonly Regex Number = new Regex(@"[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");

        /// <summary>The composer's element tree, filled with the file's shapes when set.</summary>
        [XmlIgnore] public TreeView treeViewElements;

        public SvgActionObject()
        {
            actionType = ActionType.SVG;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;

            XDocument doc;
            // DTDs are ignored rather than processed while the file is read.
            using (var reader = System.Xml.XmlReader.Create(filename, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore }))
                doc = XDocument.Load(reader);

            ShapesList.Clear();
            SortedShapesList.Clear();
            ListLayerInfos.Clear();
            float prevZ = 0;
            int index = 0;
            // Groups are taken in document order, nested ones included. A group with no z
            // attribute still becomes a layer, at height 0.
            foreach (XElement layer in doc.Descendants().Where(e => e.Name.LocalName == "g"))
            {
                XAttribute za = layer.Attribute(Slic3r + "z");
                float z = 0;
                if (za != null && float.TryParse(za.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float zs))
                    z = (float)Math.Round(zs * 1e6, 4);

                // LayerHeight is the step from the previous layer, so z values 0.2 then 0.4 give
                // heights 0.2 and 0.2. StartLine is the index the layer's first shape will get.
                LayerInfo li = new LayerInfo { Index = ListLayerInfos.Count, LayerID = ListLayerInfos.Count, LayerHeight = z - prevZ, StartLine = index };
                foreach (XElement poly in layer.Elements().Where(e => e.Name.LocalName == "polygon"))
                {
                    List<float> v = Number.Matches(poly.Attribute("points")?.Value ?? "").Cast<Match>()
                        .Select(m => float.Parse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture)).ToList();
                    // Fewer than two x,y pairs cannot form a contour. Such a polygon is skipped
                    // without taking an index, so shape indexes stay contiguous.
                    if (v.Count < 4) continue;
                    ZalnotraPolylineElement el = new ZalnotraPolylineElement { Name = "Polygon", actionObject = this, Index = index++, LineColor = COLOR };
                    // Numbers are paired as x,y and an odd trailing number is ignored. The first
                    // point is then appended again to close the contour.
                    for (int i = 0; i + 1 < v.Count; i += 2) el.ControlPoints.Add(new Point3D(v[i], v[i + 1], z));
                    el.ControlPoints.Add(new Point3D(v[0], v[1], z));
                    el.ResamplePoints();
                    el.UpdateRange();
                    ShapesList.Add(el);
                }
                // A layer with no kept polygons ends with EndLine one below its StartLine.
                li.EndLine = index - 1;
                ListLayerInfos.Add(li);
                prevZ = z;
            }
            numberOfLayersTall = ListLayerInfos.Count;

            if (ShapesList.Count > 0)
            {
                XMin = ShapesList.Min(e => e.XMin);
                XMax = ShapesList.Max(e => e.XMax);
                YMin = ShapesList.Min(e => e.YMin);
                YMax = ShapesList.Max(e => e.YMax);
                // Z bounds come from the first path point of each shape. With no shapes, the
                // previous bounds stay.
                ZMin = ShapesList.Min(e => e.PathPoints[0].Z);
                ZMax = ShapesList.Max(e => e.PathPoints[0].Z);
            }

            if (treeViewElements != null)
            {
                treeViewElements.Nodes.Clear();
                foreach (ZalnotraElement e in ShapesList) treeViewElements.Nodes.Add(new ActionElementTreeNode(e));
            }

            // The flag is raised before the path points are rebuilt, and the editor is filled from
            // GCODEText only after that rebuild.
            IsUpdateTreeViewElements = true;
            UpdatePathPoints(true);
            GcodeEditor.Text = string.Join(Environment.NewLine, GCODEText);
            return true;
        }
    }
}
