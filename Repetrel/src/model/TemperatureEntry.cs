using System;
using System.Collections.Generic;

namespace Repetrel.model
{
    /// <summary>
    /// One sample of the machine's temperatures: when it was taken (DateTime ticks), the layer,
    /// the chamber temperature and humidity of the hot bed, and the latest reading of every
    /// enabled head that has reported, by head address.
    /// </summary>
    public class TemperatureEntry
    {
        public long time;
        public int LayerNumber;
        public float chamberTemp;
        public float humidity;
        public List<KeyValuePair<int, ExtruderLogData>> heads = new List<KeyValuePair<int, ExtruderLogData>>();

        public TemperatureEntry()
        {
            time = DateTime.Now.Ticks;
        }

        public TemperatureEntry(FDMExtruder[] heads, float chamberTemp, float humidity) : this()
        {
            this.chamberTemp = chamberTemp;
            this.humidity = humidity;
            foreach (FDMExtruder head in heads)
            {
                if (head == null || !head.Enabled || head.LogDataHistory.Count == 0) continue;
                this.heads.Add(new KeyValuePair<int, ExtruderLogData>((int)head.ADDRESS, head.LogDataHistory.Last.Value));
            }
        }
    }
}
