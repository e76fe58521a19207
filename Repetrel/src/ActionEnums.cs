using System;

namespace Repetrel
{
    /// <summary>
    /// Kind of an action object; every draw, print and repeat switch keys on it.
    /// </summary>
    public enum ActionType
    {
        Project,
        Text,
        Gcode,
        Pcode,
        DXFFile,
        DXFPath,
        DrillFile,
        DrillGroup,
        CNCFile,
        STLFile,
        STEPFIle,
        PLYFile,
        Gerber,
        GerberAperature,
        GERBERPACKAGE,
        SVG,
        SVGFolder,
        ICESVG,
        HPGL,
        PointCloud,
        ImageFolder,
        IMAGE,
        BitMap,
        HyBitmap,
        Picture,
        PickPlace,
        Group,
        Scaffold,
        Shell,
        TextMessage,
        Email,
        ToolAction,
        PocketMill,
        GCODE_PASTE,
        QRCODE,
    }

    /// <summary>
    /// Kind of a node in the project tree.
    /// </summary>
    public enum TreeNodeType
    {
        None,
        Project,
        Listed,
        AllFileTypes,
        GCode,
        PCode,
        CNC,
        MillToolPath,
        DXF,
        Drl,
        Gerber,
        STL,
        STEP,
        PLY,
        SVG,
        SVGFolder,
        HPGL,
        HyBMP,
        ImageFolder,
        PointCloud,
        PickPlace,
        Text,
        TextMessage,
        Shell,
    }

    /// <summary>
    /// Flavour of an object's code.
    /// </summary>
    public enum GCODEFILETYPE
    {
        NORMAL,
        NC,
        BITMAP,
        RASTER,
        PCD,
    }

    /// <summary>
    /// What the composer works on: objects, a G-code or P-code path, or production.
    /// </summary>
    public enum OperationMode
    {
        ObjectMode,
        GcodePath,
        PcodePath,
        productionMode,
    }

    public enum DirectionType
    {
        Clockwise,
        CounterClockwise,
    }

    /// <summary>
    /// Where a profile tool path runs: inside, on, or outside the shape's outline.
    /// </summary>
    public enum ProfileOptionType
    {
        Inset,
        Midset,
        Outset,
    }

    /// <summary>
    /// Drilling cycle chosen in the composer's drill mode combo box (by index).
    /// </summary>
    public enum DrillMode
    {
        Drill,
        PeckDrill,
        Mill,
    }

    /// <summary>
    /// Infill chosen in the composer's infill combo box (by index).
    /// </summary>
    public enum InFillMode
    {
        None,
        Lines,
        Offset,
    }

    public enum ZalnotraElementType
    {
        PolyLine,
        Line,
        Arc,
        Circle,
    }
}
