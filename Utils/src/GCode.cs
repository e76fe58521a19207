using System.Globalization;

namespace Utils
{
    public class GCode
    {
        /// <summary>
        /// Number format for G-code text and stored numbers: '.' decimals whatever the user's
        /// locale.
        /// </summary>
        public static readonly NumberFormatInfo format = CultureInfo.InvariantCulture.NumberFormat;
    }
}
