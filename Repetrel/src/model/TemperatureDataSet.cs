using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Repetrel.model
{
    /// <summary>
    /// The samples of a temperature history in the order they came, and the time they span
    /// (DateTime ticks). An empty history spans the moment it was made.
    /// </summary>
    public class TemperatureLog
    {
        public List<TemperatureEntry> entries = new List<TemperatureEntry>();
        public long minTime = DateTime.Now.Ticks;
        public long maxTime;

        public TemperatureLog()
        {
            maxTime = minTime;
        }
    }

    /// <summary>
    /// A temperature history as the temperature view shows it: the samples, the zoom level
    /// (time per pixel, in thousands of ticks), the plot colours, and the binary file a print
    /// job's history is kept in.
    /// </summary>
    public class TemperatureDataSet
    {
        private const string FileMark = "TemperatureDataSet";

        public TemperatureLog currentHistory = new TemperatureLog();
        public int CurrentZoomLevel = 10;
        /// <summary>The position the next sample takes: the number of samples so far.</summary>
        public int xpos;
        public Color backgroundColor;
        public Color gridColor;
        public Color axisColor;
        public Color fontColor;

        public TemperatureDataSet()
        {
            GetPlotColors();
        }

        public void GetPlotColors()
        {
            backgroundColor = Color.Black;
            gridColor = Color.FromArgb(64, 64, 64);
            axisColor = Color.White;
            fontColor = Color.White;
        }

        /// <summary>
        /// Adds a sample. The first sample starts the time span; later ones widen it.
        /// </summary>
        public void addNotify(TemperatureEntry entry)
        {
            if (currentHistory.entries.Count == 0)
            {
                currentHistory.minTime = currentHistory.maxTime = entry.time;
            }
            currentHistory.entries.Add(entry);
            if (entry.time < currentHistory.minTime) currentHistory.minTime = entry.time;
            if (entry.time > currentHistory.maxTime) currentHistory.maxTime = entry.time;
            xpos = currentHistory.entries.Count;
        }

        /// <summary>
        /// Writes the data set's zoom level and samples to a binary file, creating its folder.
        /// </summary>
        public void WriteTemperatureDataSetTofile(string fileName, TemperatureDataSet dataSet)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            Directory.CreateDirectory(folder);
            using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
            {
                w.Write(FileMark);
                w.Write(dataSet.CurrentZoomLevel);
                w.Write(dataSet.currentHistory.entries.Count);
                foreach (TemperatureEntry entry in dataSet.currentHistory.entries)
                {
                    w.Write(entry.time);
                    w.Write(entry.LayerNumber);
                    w.Write(entry.chamberTemp);
                    w.Write(entry.humidity);
                    w.Write(entry.heads.Count);
                    foreach (KeyValuePair<int, ExtruderLogData> head in entry.heads)
                    {
                        ExtruderLogData d = head.Value;
                        w.Write(head.Key);
                        w.Write(d.measurementTime);
                        w.Write(d.Value1);
                        w.Write(d.Value2);
                        w.Write(d.Value3);
                        w.Write(d.Value4);
                        w.Write(d.DesiredTemperature);
                        w.Write(d.ZLayer);
                    }
                }
            }
        }

        /// <summary>
        /// Reads a file written by WriteTemperatureDataSetTofile. A file that is not one throws
        /// InvalidDataException.
        /// </summary>
        public static TemperatureDataSet ReadTemperatureDataSetFromFile(string fileName)
        {
            TemperatureDataSet dataSet = new TemperatureDataSet();
            using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
            {
                string mark;
                try { mark = r.ReadString(); }
                catch (EndOfStreamException) { mark = null; }
                if (mark != FileMark) throw new InvalidDataException(fileName + " is not a temperature data set");
                dataSet.CurrentZoomLevel = r.ReadInt32();
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    TemperatureEntry entry = new TemperatureEntry();
                    entry.time = r.ReadInt64();
                    entry.LayerNumber = r.ReadInt32();
                    entry.chamberTemp = r.ReadSingle();
                    entry.humidity = r.ReadSingle();
                    int heads = r.ReadInt32();
                    for (int h = 0; h < heads; h++)
                    {
                        int address = r.ReadInt32();
                        ExtruderLogData d = new ExtruderLogData();
                        d.measurementTime = r.ReadInt64();
                        d.Value1 = r.ReadSingle();
                        d.Value2 = r.ReadSingle();
                        d.Value3 = r.ReadSingle();
                        d.Value4 = r.ReadSingle();
                        d.DesiredTemperature = r.ReadSingle();
                        d.ZLayer = r.ReadSingle();
                        entry.heads.Add(new KeyValuePair<int, ExtruderLogData>(address, d));
                    }
                    dataSet.addNotify(entry);
                }
            }
            return dataSet;
        }
    }
}
