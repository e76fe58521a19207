// Stand-in for GerberLibrary (not served by any package registry): the types that
// Repetrel's GerberActionObject uses, written from its calls.
using System.Collections.Generic;
using System.Drawing;

namespace GerberLibrary.Core.Primitives
{
    public class PointD
    {
        public double X;
        public double Y;

        public PointD() { }

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>An outline or line path, in millimetres.</summary>
    public class PolyLine
    {
        public List<PointD> Vertices = new List<PointD>();
        public Color MyColor = Color.White;
    }
}

namespace GerberLibrary.Core
{
    public enum BoardFileType
    {
        Gerber,
        Drill,
        Unsupported,
    }

    public enum BoardSide
    {
        Unknown,
        Top,
        Bottom,
        Both,
        Internal,
    }

    public enum BoardLayer
    {
        Unknown,
        Copper,
        SolderMask,
        Silk,
        Paste,
        Drill,
        Outline,
        Mill,
    }

    /// <summary>What a Gerber or drill file was read into: shapes to display, in millimetres.</summary>
    public class ParsedGerber
    {
        public BoardSide Side = BoardSide.Unknown;
        public BoardLayer Layer = BoardLayer.Unknown;
        public List<Primitives.PolyLine> DisplayShapes = new List<Primitives.PolyLine>();

        public bool IsOutline()
        {
            return Layer == BoardLayer.Outline || Layer == BoardLayer.Mill;
        }
    }
}

namespace GerberLibrary
{
    /// <summary>Options of a Gerber parse.</summary>
    public class GerberParserState
    {
        /// <summary>Accepted but not used: this stand-in does not merge polygons.</summary>
        public bool PreCombinePolygons = false;
    }

    /// <summary>Default display colours of the board layers.</summary>
    public class BoardRenderColorSet
    {
        public Color GetDefaultColor(Core.BoardLayer layer, Core.BoardSide side)
        {
            bool bottom = side == Core.BoardSide.Bottom;
            switch (layer)
            {
                case Core.BoardLayer.Copper: return bottom ? Color.DarkOrange : Color.Orange;
                case Core.BoardLayer.SolderMask: return bottom ? Color.DarkGreen : Color.Green;
                case Core.BoardLayer.Silk: return bottom ? Color.LightGray : Color.White;
                case Core.BoardLayer.Paste: return Color.Silver;
                case Core.BoardLayer.Drill: return Color.Black;
                case Core.BoardLayer.Outline: return Color.Yellow;
                case Core.BoardLayer.Mill: return Color.Cyan;
                default: return Color.Yellow;
            }
        }
    }
}
