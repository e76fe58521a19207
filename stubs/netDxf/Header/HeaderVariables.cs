// Stand-in for the third-party DXF library netDxf (served by no registry): the header
// variables read from a DXF file's HEADER section that matter for geometry ($ACADVER, $INSUNITS).
namespace netDxf.Header
{
    /// <summary>Drawing units, with the numbers of the DXF $INSUNITS variable.</summary>
    public enum DrawingUnits
    {
        Unitless = 0, Inches = 1, Feet = 2, Miles = 3, Millimeters = 4, Centimeters = 5, Meters = 6,
        Kilometers = 7, Microinches = 8, Mils = 9, Yards = 10, Angstroms = 11, Nanometers = 12,
        Microns = 13, Decimeters = 14
    }

    public class HeaderVariables
    {
        /// <summary>$ACADVER, e.g. "AC1015"; empty when the file has no header.</summary>
        public string AcadVer = "";

        /// <summary>$INSUNITS; Unitless when the file does not say.</summary>
        public DrawingUnits InsUnits = DrawingUnits.Unitless;

        /// <summary>Millimetres per drawing unit (1 for unitless drawings, which are taken as millimetres).</summary>
        public double MillimetersPerUnit
        {
            get
            {
                switch (InsUnits)
                {
                    case DrawingUnits.Inches: return 25.4;
                    case DrawingUnits.Feet: return 304.8;
                    case DrawingUnits.Miles: return 1609344.0;
                    case DrawingUnits.Centimeters: return 10.0;
                    case DrawingUnits.Meters: return 1000.0;
                    case DrawingUnits.Kilometers: return 1000000.0;
                    case DrawingUnits.Microinches: return 25.4e-6;
                    case DrawingUnits.Mils: return 0.0254;
                    case DrawingUnits.Yards: return 914.4;
                    case DrawingUnits.Angstroms: return 1e-7;
                    case DrawingUnits.Nanometers: return 1e-6;
                    case DrawingUnits.Microns: return 0.001;
                    case DrawingUnits.Decimeters: return 100.0;
                    default: return 1.0;
                }
            }
        }
    }
}
