/*
 * Loads a Gerber or Excellon drill file into a list of polyline shapes for this action object.
 * LoadFile buffers the file in memory, clears both shape lists and passes the stream to
 * AddFileStream. AddFileStream detects the file type, parses it into PLS, and picks the sort order
 * and colour from the parsed side and layer. It then turns each display polyline with at least two
 * vertices into a ZalnotraPolylineElement, growing the object's bounding box as it goes.
 * Afterwards LoadFile flags the tree view for update and rebuilds the path points.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.SymbolStore;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Repetrel
    {
    [Serializable]
    public class GerberActionObject : ShapeActionObject
        {
        /// <summary>
        /// Parsed result of the latest AddFileStream call; its Side and Layer decide sortindex and
        /// COLOR.
        /// </summary>
        GerberLibrary.Core.ParsedGerber PLS;
        public GerberLibrary.BoardRenderColorSet Colors = new GerberLibrary.BoardRenderColorSet();
        public int sortindex;

        public GerberActionObject()
            {
            // Shapes count as NC output and stay yellow until a load assigns the layer's default
            // colour.
            actionType = ActionType.Gerber;
            GcodeFileType = GCODEFILETYPE.NC;

            COLOR = Color.Yellow;
            ZUPCLEAR = 0;
            }

        public override ActionObject Clone()
            {
            GerberActionObject newObj = new GerberActionObject();
            Type typeOfAO = this.GetType();
            // Copies, by name, every public instance property the new object can write; values are
            // assigned as is, so reference-type values end up shared. Public fields such as Colors
            // and sortindex are not properties, so they keep their constructor values in the copy.
            foreach (PropertyInfo prop in typeOfAO.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                // access to property
                var pname = prop.Name;//get the property name
                var pvalue = (this.GetType().GetProperty(pname)).GetValue(this, null);

                PropertyInfo xzy = newObj.GetType().GetProperty(pname);
                if (xzy != null)
                    {
                    if (xzy.CanWrite == true)
                        newObj.GetType().GetProperty(pname).SetValue(newObj, pvalue);
                    }
                }

            newObj.actionType = actionType;
            return newObj;
            }

        public override bool LoadFile(string filename, bool IsReload = false)
            {
            // The base load runs before the existence check, so it is reached even for a missing
            // file, which then returns false.
            base.LoadFile(filename, IsReload);
            if (!File.Exists(filename))
                return false;

            // The file is buffered in memory so AddFileStream can rewind it and read it twice:
            // once to detect the type and once to parse.
            MemoryStream result = new MemoryStream();
            FileStream fileStream = File.OpenRead(filename);
            fileStream.CopyTo(result);
            result.Seek(0, SeekOrigin.Begin);
            // Clearing both lists first makes a reload replace the shapes instead of appending to
            // them.
            ShapesList.Clear();
            SortedShapesList.Clear();
            AddFileStream(result, filename);

            result.Close();
            IsUpdateTreeViewElements = true;
            UpdatePathPoints(false);
            fileStream.Close();

            //Free up memory
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return true;
            }

        public void AddFileStream(MemoryStream S, string origfilename, double drillscaler = 1.0)
            {
            using (StreamReader sr = new StreamReader(S))
                {
                GerberLibrary.Core.BoardFileType type = GerberLibrary.Gerber.FindFileTypeFromStream(sr, origfilename);
                // Type detection has already read through sr, so the stream is rewound to let the
                // parser start at the first byte.
                S.Seek(0, SeekOrigin.Begin);
                // For unsupported files ShapesList stays empty, PLS keeps its previous value and
                // the bounds are not touched.
                if (type == GerberLibrary.Core.BoardFileType.Unsupported)
                    {
                    return;
                    }

                GerberLibrary.GerberParserState gs = new GerberLibrary.GerberParserState
                    {
                    PreCombinePolygons = false
                    };

                int j;
                if (type == GerberLibrary.Core.BoardFileType.Drill)
                    {
                    if (GerberLibrary.Gerber.ExtremelyVerbose)
                        System.Console.WriteLine("Log: Drill file: {0}", origfilename);

                    using (StreamReader drill_sr = new StreamReader(S))
                        {
                        // drillscaler goes to the drill loader unchanged and is 1.0 unless a
                        // caller passes another value.
                        PLS = GerberLibrary.PolyLineSet.LoadExcellonDrillFileFromStream(
                            drill_sr, origfilename, false, drillscaler);
                        S.Seek(0, SeekOrigin.Begin);
                        }
                    }
                else
                    {
                    bool bPolarityNegative = false;
                    bool PreCombinePolygons = false;

                    GerberLibrary.Core.BoardSide side = GerberLibrary.Core.BoardSide.Unknown;
                    GerberLibrary.Core.BoardLayer layer = GerberLibrary.Core.BoardLayer.Unknown;

                    // Side and layer are inferred from the file name only.
                    GerberLibrary.Gerber.DetermineBoardSideAndLayer(origfilename, out side, out layer);
                    // Outline and mill layers are parsed with negative polarity and with polygons
                    // combined beforehand; every other layer uses neither.
                    if (layer == GerberLibrary.Core.BoardLayer.Outline ||
                        layer == GerberLibrary.Core.BoardLayer.Mill)
                        {
                        bPolarityNegative = PreCombinePolygons = true;
                        }

                    gs.PreCombinePolygons = PreCombinePolygons;

                    using (StreamReader gerb_sr = new StreamReader(S))
                        {
                        PLS = GerberLibrary.PolyLineSet.LoadGerberFileFromStream(
                            gerb_sr, origfilename, bPolarityNegative, false, gs);
                        S.Seek(0, SeekOrigin.Begin);
                        PLS.Side = side;
                        PLS.Layer = layer;
                        }
                    }

                sortindex = GerberLibrary.Gerber.GetDefaultSortOrder(PLS.Side, PLS.Layer);
                COLOR = Colors.GetDefaultColor(PLS.Layer, PLS.Side);
                float f;
                // Bounds start inverted (min at float.MaxValue, max at float.MinValue) so the
                // first shape's range replaces them; if no polyline qualifies they keep these
                // extremes.
                this.YMin = f = float.MaxValue;
                this.XMin = f;
                this.YMax = f = float.MinValue;
                this.XMax = f;

                j = 0;

                // Polylines with fewer than two vertices are skipped and use up no index; e.g.
                // shapes with 3, 1 and 4 vertices get indices 0 and 1.
                foreach (GerberLibrary.Core.Primitives.PolyLine p in PLS.DisplayShapes)
                    {
                    if (p.Vertices.Count > 1)
                        {
                        ZalnotraPolylineElement T4G = new ZalnotraPolylineElement();
                        T4G.ZalnotraShapeType = ZalnotraElementType.PolyLine;
                        T4G.Name = ZalnotraElementType.PolyLine.ToString();
                        T4G.actionObject = this;
                        T4G.LineColor = p.MyColor;
                        T4G.Visible = true;
                        T4G.Index = j++;
                        // IsOutline is asked of the whole parsed set, so every shape from one file
                        // gets the same value.
                        T4G.IsOutline = PLS.IsOutline();

                        T4G.ControlPoints = new List<Point3D>();
                        for (int i = 0; i < p.Vertices.Count; i++)
                            {
                            // Vertices become points at Z = 0, narrowed from double to float.
                            T4G.ControlPoints.Add(new Point3D((float)p.Vertices[i].X, (float)p.Vertices[i].Y, 0));
                            }
                        // ResamplePoints runs before UpdateRange, so the element's range is taken
                        // after resampling.
                        T4G.ResamplePoints();

                        T4G.UpdateRange();
                        ShapesList.Add(T4G);
                        // Each element's range widens the object's overall bounds.
                        XMin = Math.Min(XMin, T4G.XMin);
                        YMin = Math.Min(YMin, T4G.YMin);
                        XMax = Math.Max(XMax, T4G.XMax);
                        YMax = Math.Max(YMax, T4G.YMax);
                        }
                    }
                S.Close();
                }


            }

        }
    }
