namespace Utils
{
    /// <summary>
    /// Bed shape of the printer: a rectangular FFF bed, or a round bed turned by a disc and an arm.
    /// </summary>
    public enum PrintMode
    {
        FFF,
        POLAR
    }

    /// <summary>
    /// Printer geometry used by the composer's bed drawing and by the polar G-code conversion.
    /// Lengths are in mm; the arm pivot offset is measured from the bed centre.
    /// </summary>
    public class PrintSettingsInformation
    {
        public PrintMode Mode = PrintMode.FFF;
        public float BedWidth = 200;
        public float BedDepth = 200;
        public float BedDiameter = 200;
        public float BedHeight = 200;
        public float PolarArmOffsetX = 100;
        public float PolarArmOffsetY = 0;
    }
}
