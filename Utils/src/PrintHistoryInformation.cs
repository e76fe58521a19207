/*
 * Holds one print job's history as a comma-delimited FileHelpers record, with every value kept as
 * a string.
 */
using FileHelpers;

namespace Utils
{
    [DelimitedRecord(",")]
    public class PrintHistoryInformation
    {

        public string PartId { get; set; }
        public string Description { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string OriginalFile { get; set; }
        public string CalculatedTime { get; set; }
        public string RealPrintTime { get; set; }
        public string PrintedLayers { get; set; }
        public string PrintedLines { get; set; }
        public string PrintedScreenBitmap { get; set; }

        /// <summary>
        /// Blanks only the first five values; the calculated time, real print time, layer, line and
        /// bitmap values keep their old contents.
        /// </summary>
        public void Reset()
        {
            PartId = "";
            Description = "";
            StartTime = "";
            EndTime = "";
            OriginalFile = "";
        }
    }
}
