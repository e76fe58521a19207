using System;

namespace Repetrel
{
    public enum HyrelShapeType
    {
        None,
        Line,
        Arc,
        Circle,
        PolyLine,
        Point,
    }

    /// <summary>One element of a DXF drawing, with the code made for it.</summary>
    [Serializable]
    public class HyrelElement
    {
        public HyrelShapeType HyrelShapeType { get; set; }
        public Point3D StartPoint { get; set; } = new Point3D();
        public Point3D EndPoint { get; set; } = new Point3D();
        public float Length { get; set; }
        public bool Selected { get; set; }
        public string GcodeString { get; set; } = "";
        public bool Valid { get; set; }
    }
}
