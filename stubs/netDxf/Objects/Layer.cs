// Stand-in for the third-party DXF library netDxf (served by no registry): a layer from the
// LAYER table of a DXF file (name, colour, visibility).
namespace netDxf.Objects
{
    public class Layer
    {
        public string Name = "0";

        /// <summary>AutoCAD colour index (1-255); the file stores it negative for a layer that is off.</summary>
        public int Color = 7;

        /// <summary>False when the layer is switched off or frozen.</summary>
        public bool IsVisible = true;
    }
}
