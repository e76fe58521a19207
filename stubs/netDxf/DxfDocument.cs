// Stand-in for the third-party DXF library netDxf (served by no registry): DxfDocument.Load
// reads an ASCII DXF file -- header units, the LAYER table and the plain entities of the ENTITIES
// section (LINE, ARC, CIRCLE, LWPOLYLINE, POLYLINE/VERTEX/SEQEND) -- into world coordinates.
// Not read: binary DXF, blocks and INSERTs, text, splines, ellipses, hatches, dimensions;
// arcs/circles/polylines are taken in the XY plane (an extrusion of (0,0,-1), as written by many
// CAD programs for mirrored shapes, is turned into world coordinates; other extrusions are not).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;

namespace netDxf
{
    public class DxfDocument
    {
        public HeaderVariables DrawingVariables = new HeaderVariables();
        /// <summary>
        /// Only layers named in the file's LAYER table are listed here; netDxf's layer collection
        /// always holds the default layer "0", even when the file leaves it out.
        /// </summary>
        public List<Layer> Layers = new List<Layer>();

        /// <summary>All entities read, in file order.</summary>
        public List<EntityObject> Entities = new List<EntityObject>();

        public List<Line> Lines { get { return OfType<Line>(); } }
        public List<Arc> Arcs { get { return OfType<Arc>(); } }
        public List<Circle> Circles { get { return OfType<Circle>(); } }
        public List<Polyline> Polylines { get { return OfType<Polyline>(); } }

        private List<T> OfType<T>() where T : EntityObject
        {
            List<T> list = new List<T>();
            foreach (EntityObject e in Entities)
                if (e is T) list.Add((T)e);
            return list;
        }

        /// <summary>The drawing in the file, or null when the file cannot be read as DXF (as netDxf answers).</summary>
        public static DxfDocument Load(string file)
        {
            try
            {
                using (FileStream fs = File.OpenRead(file))
                    return Load(fs);
            }
            catch (Exception e) when (e is InvalidDataException || e is NotSupportedException || e is FormatException)
            {
                // A binary DXF also ends here as null, through the NotSupportedException from
                // ReadPairs, while netDxf reads binary DXF files.
                return null;
            }
        }

        public static DxfDocument Load(Stream stream)
        {
            List<KeyValuePair<int, string>> pairs = ReadPairs(stream);
            DxfDocument doc = new DxfDocument();
            int i = 0;
            while (i < pairs.Count)
            {
                if (pairs[i].Key == 0 && pairs[i].Value == "SECTION" && i + 1 < pairs.Count && pairs[i + 1].Key == 2)
                {
                    string section = pairs[i + 1].Value;
                    int end = i + 2;
                    while (end < pairs.Count && !(pairs[end].Key == 0 && pairs[end].Value == "ENDSEC")) end++;
                    if (section == "HEADER") doc.ReadHeader(pairs, i + 2, end);
                    else if (section == "TABLES") doc.ReadLayers(pairs, i + 2, end);
                    else if (section == "ENTITIES") doc.ReadEntities(pairs, i + 2, end);
                    i = end + 1;
                }
                else i++;
            }
            return doc;
        }

        private static List<KeyValuePair<int, string>> ReadPairs(Stream stream)
        {
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            StreamReader reader = new StreamReader(stream);
            string codeLine;
            int lineNumber = 0;
            while ((codeLine = reader.ReadLine()) != null)
            {
                lineNumber++;
                if (lineNumber == 1 && codeLine.StartsWith("AutoCAD Binary DXF", StringComparison.Ordinal))
                    throw new NotSupportedException("Binary DXF files are not read; save the drawing as ASCII DXF.");
                if (codeLine.Trim().Length == 0 && reader.Peek() < 0) break;
                string value = reader.ReadLine();
                lineNumber++;
                int code;
                if (value == null || !int.TryParse(codeLine.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
                    throw new InvalidDataException("Not an ASCII DXF file: bad group code at line " + (lineNumber - 1) + ".");
                pairs.Add(new KeyValuePair<int, string>(code, value.Trim()));
                if (code == 0 && value.Trim() == "EOF") break;
            }
            return pairs;
        }

        private static double Num(string s)
        {
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static int Int(string s)
        {
            return (int)Num(s);
        }

        private void ReadHeader(List<KeyValuePair<int, string>> p, int start, int end)
        {
            for (int i = start; i < end - 1; i++)
            {
                if (p[i].Key != 9) continue;
                if (p[i].Value == "$ACADVER" && p[i + 1].Key == 1) DrawingVariables.AcadVer = p[i + 1].Value;
                if (p[i].Value == "$INSUNITS" && p[i + 1].Key == 70) DrawingVariables.InsUnits = (DrawingUnits)Int(p[i + 1].Value);
            }
        }

        private void ReadLayers(List<KeyValuePair<int, string>> p, int start, int end)
        {
            for (int i = start; i < end; i++)
            {
                if (!(p[i].Key == 0 && p[i].Value == "LAYER")) continue;
                Layer layer = new Layer();
                for (i++; i < end && p[i].Key != 0; i++)
                {
                    if (p[i].Key == 2) layer.Name = p[i].Value;
                    else if (p[i].Key == 62)
                    {
                        int color = Int(p[i].Value);
                        layer.Color = Math.Abs(color);
                        if (color < 0) layer.IsVisible = false;
                    }
                    else if (p[i].Key == 70 && (Int(p[i].Value) & 1) != 0) layer.IsVisible = false;
                }
                i--;
                Layers.Add(layer);
            }
        }

        private void ReadEntities(List<KeyValuePair<int, string>> p, int start, int end)
        {
            int i = start;
            while (i < end)
            {
                if (p[i].Key != 0) { i++; continue; }
                string type = p[i].Value;
                int next = i + 1;
                while (next < end && p[next].Key != 0) next++;
                EntityObject entity = null;
                switch (type)
                {
                    case "LINE": entity = ReadLine(p, i + 1, next); break;
                    case "ARC": entity = ReadArc(p, i + 1, next); break;
                    case "CIRCLE": entity = ReadCircle(p, i + 1, next); break;
                    case "LWPOLYLINE": entity = ReadLwPolyline(p, i + 1, next); break;
                    case "POLYLINE": entity = ReadPolyline(p, i + 1, next, end, out next); break;
                }
                if (entity != null) Entities.Add(entity);
                i = next;
            }
        }

        /// <summary>Layer, colour and whether the extrusion direction is (0,0,-1).</summary>
        private static bool ReadCommon(List<KeyValuePair<int, string>> p, int start, int end, EntityObject e)
        {
            bool flipped = false;
            for (int i = start; i < end; i++)
            {
                if (p[i].Key == 8) e.Layer = p[i].Value;
                else if (p[i].Key == 62) e.Color = Int(p[i].Value);
                else if (p[i].Key == 230) flipped = Num(p[i].Value) < 0;
            }
            return flipped;
        }

        private static double Get(List<KeyValuePair<int, string>> p, int start, int end, int code)
        {
            for (int i = start; i < end; i++)
                if (p[i].Key == code) return Num(p[i].Value);
            return 0;
        }

        private static DxfPoint Point(List<KeyValuePair<int, string>> p, int start, int end, int code)
        {
            return new DxfPoint(Get(p, start, end, code), Get(p, start, end, code + 10), Get(p, start, end, code + 20));
        }

        // A point in the object coordinates of an entity extruded along (0,0,-1) has world X and Z negated.
        private static DxfPoint Flip(DxfPoint q) { return new DxfPoint(-q.X, q.Y, -q.Z); }

        private static Line ReadLine(List<KeyValuePair<int, string>> p, int start, int end)
        {
            Line e = new Line();
            ReadCommon(p, start, end, e);
            e.StartPoint = Point(p, start, end, 10);
            e.EndPoint = Point(p, start, end, 11);
            return e;
        }

        private static Circle ReadCircle(List<KeyValuePair<int, string>> p, int start, int end)
        {
            Circle e = new Circle();
            bool flipped = ReadCommon(p, start, end, e);
            e.Center = Point(p, start, end, 10);
            e.Radius = Get(p, start, end, 40);
            if (flipped) e.Center = Flip(e.Center);
            return e;
        }

        private static Arc ReadArc(List<KeyValuePair<int, string>> p, int start, int end)
        {
            Arc e = new Arc();
            bool flipped = ReadCommon(p, start, end, e);
            e.Center = Point(p, start, end, 10);
            e.Radius = Get(p, start, end, 40);
            e.StartAngle = Get(p, start, end, 50);
            e.EndAngle = Get(p, start, end, 51);
            if (flipped)
            {
                // Mirrored in X: angle a becomes 180 - a and the direction reverses.
                e.Center = Flip(e.Center);
                double s = e.StartAngle;
                e.StartAngle = 180.0 - e.EndAngle;
                e.EndAngle = 180.0 - s;
            }
            return e;
        }

        private static Polyline ReadLwPolyline(List<KeyValuePair<int, string>> p, int start, int end)
        {
            Polyline e = new Polyline();
            bool flipped = ReadCommon(p, start, end, e);
            double elevation = Get(p, start, end, 38);
            e.IsClosed = ((int)Get(p, start, end, 70) & 1) != 0;
            for (int i = start; i < end; i++)
            {
                if (p[i].Key == 10)
                {
                    double y = (i + 1 < end && p[i + 1].Key == 20) ? Num(p[i + 1].Value) : 0;
                    e.Vertexes.Add(new PolylineVertex(new DxfPoint(Num(p[i].Value), y, elevation), 0));
                }
                else if (p[i].Key == 42 && e.Vertexes.Count > 0)
                    e.Vertexes[e.Vertexes.Count - 1].Bulge = Num(p[i].Value);
            }
            if (flipped) FlipPolyline(e);
            return e;
        }

        // POLYLINE header, then VERTEX entities up to SEQEND; 'next' is the pair after SEQEND's entity.
        private static Polyline ReadPolyline(List<KeyValuePair<int, string>> p, int start, int headerEnd, int end, out int next)
        {
            Polyline e = new Polyline();
            bool flipped = ReadCommon(p, start, headerEnd, e);
            int flags = (int)Get(p, start, headerEnd, 70);
            e.IsClosed = (flags & 1) != 0;
            bool mesh = (flags & (16 | 64)) != 0;
            double elevation = Get(p, start, headerEnd, 30);
            int i = headerEnd;
            while (i < end && p[i].Key == 0 && p[i].Value == "VERTEX")
            {
                int vEnd = i + 1;
                while (vEnd < end && p[vEnd].Key != 0) vEnd++;
                int vFlags = (int)Get(p, i + 1, vEnd, 70);
                // Spline frame points (16) and mesh faces (128) are not outline vertices.
                if (!mesh && (vFlags & (16 | 128)) == 0)
                {
                    DxfPoint pos = Point(p, i + 1, vEnd, 10);
                    if ((flags & 8) == 0) pos.Z = elevation;
                    e.Vertexes.Add(new PolylineVertex(pos, Get(p, i + 1, vEnd, 42)));
                }
                i = vEnd;
            }
            if (i < end && p[i].Key == 0 && p[i].Value == "SEQEND")
            {
                i++;
                while (i < end && p[i].Key != 0) i++;
            }
            next = i;
            // A polyface or polygon mesh is dropped here and adds no entity, while netDxf reads
            // such a POLYLINE as a mesh entity.
            if (mesh) return null;
            if (flipped) FlipPolyline(e);
            return e;
        }

        private static void FlipPolyline(Polyline e)
        {
            foreach (PolylineVertex v in e.Vertexes)
            {
                v.Position = Flip(v.Position);
                v.Bulge = -v.Bulge;
            }
        }
    }
}
