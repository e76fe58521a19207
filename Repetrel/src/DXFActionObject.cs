using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using netDxf;
using netDxf.Entities;

namespace Repetrel
{
    /// <summary>
    /// A DXF drawing: each line, arc, circle and polyline on a visible layer becomes one shape
    /// (in mm, from the drawing's units), and the shapes become the tool path code in the editor.
    /// </summary>
    [Serializable]
    public class DXFActionObject : ShapeActionObject
    {
        /// <summary>Segments of a full circle when arcs are turned into points.</summary>
        public const int ArcPrecision = 72;

        public DXFActionObject()
        {
            actionType = ActionType.DXFFile;
            COLOR = Color.Yellow;
        }

        public override bool LoadFile(string filename, bool IsReload = false)
        {
            if (!base.LoadFile(filename, IsReload) || !File.Exists(filename)) return false;
            DxfDocument doc = DxfDocument.Load(filename);
            if (doc == null) return false;
            if (RTBRawTextDisplay != null) RTBRawTextDisplay.Text = File.ReadAllText(filename);

            double mm = doc.DrawingVariables.MillimetersPerUnit;
            HashSet<string> hidden = new HashSet<string>(doc.Layers.Where(l => !l.IsVisible).Select(l => l.Name));
            ShapesList.Clear();
            SortedShapesList.Clear();
            foreach (EntityObject e in doc.Entities)
            {
                if (hidden.Contains(e.Layer)) continue;
                ZalnotraPolylineElement el = new ZalnotraPolylineElement { Name = e.Type.ToString(), actionObject = this, Index = ShapesList.Count, LineColor = COLOR };
                switch (e.Type)
                {
                    case EntityType.Line: el.ZalnotraShapeType = ZalnotraElementType.Line; break;
                    case EntityType.Arc: el.ZalnotraShapeType = ZalnotraElementType.Arc; break;
                    case EntityType.Circle: el.ZalnotraShapeType = ZalnotraElementType.Circle; break;
                }
                foreach (DxfPoint p in e.PolygonalVertexes(ArcPrecision))
                    el.ControlPoints.Add(new Point3D((float)(p.X * mm), (float)(p.Y * mm), (float)(p.Z * mm)));
                el.ResamplePoints();
                if (el.PathPoints.Count < 2) continue;
                el.UpdateRange();
                ShapesList.Add(el);
            }
            if (ShapesList.Count > 0)
            {
                XMin = ShapesList.Min(s => s.XMin); XMax = ShapesList.Max(s => s.XMax);
                YMin = ShapesList.Min(s => s.YMin); YMax = ShapesList.Max(s => s.YMax);
            }
            IsUpdateTreeViewElements = true;
            Create3DVectors();
            return true;
        }

        /// <summary>Rebuilds the shapes' paths and the tool path code (GCODEText and the editor).</summary>
        public void Create3DVectors()
        {
            UpdatePathPoints(true);
            GcodeEditor.Text = string.Join(Environment.NewLine, GCODEText);
        }

        /// <summary>Gives the target this object's check box and mode settings (as saved in a project).</summary>
        public void CopyActionCheckBoxState(ActionObject target)
        {
            if (target == null) return;
            target.CBGenerateONLYDrillCode = CBGenerateONLYDrillCode;
            target.CBTrackVectorOn4thAxis = CBTrackVectorOn4thAxis;
            target.Coolant = Coolant;
            target.CBProfileStatus = CBProfileStatus;
            target.DrillMode = DrillMode;
            target.InFill = InFill;
            target.ProfilePreview = ProfilePreview;
            target.ProfileFill = ProfileFill;
            target.ProfileOffsetOnly = ProfileOffsetOnly;
            target.ProfileDirectionVisible = ProfileDirectionVisible;
        }
    }
}
