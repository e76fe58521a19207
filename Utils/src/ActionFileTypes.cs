namespace Utils
{
    /// <summary>
    /// The file types the program opens. RegMemory keys the recent-file lists, the settings and the
    /// "&lt;TYPE&gt;Directory" registry values by these names (type.ToString()), so each file type
    /// has exactly one name here.
    /// </summary>
    public enum ActionFileTypes
    {
        NONE,
        DRL,
        STL,
        OBJ,
        GCODE,
        PCODE,
        CSV,
        CNC,
        DXF,
        PLY,
        PRN,
        PLT,
        GBR,
        STEP,
        TXT,
        HYTXT,
        SMSTXT,
        SHELLTXT,
        HRPROJ,
        HYBMP,
        PDF,
        IMG,
        PING,
        HYACT,
        RCP,
        PCD,
        SVG,
        ICESVG,
        IMGFOLDER,
        HYPROJ,
        BMP,
        PNG,
        PNP,
        SVG_FOLDER,
        SVG_FOLDER_IMAGES,
        AVI
    }
}
