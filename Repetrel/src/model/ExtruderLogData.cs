using System;

namespace Repetrel.model
{
    /// <summary>
    /// One temperature report of one head: when it came (DateTime ticks), the four values the
    /// printer sent (actual temperature, heater duty %, reported setpoint, fan duty %; on a hot
    /// bed the last two are the chamber temperature and the humidity), the setpoint the host had
    /// asked for, and the layer being printed.
    /// </summary>
    public class ExtruderLogData
    {
        public long measurementTime;
        public float Value1;
        public float Value2;
        public float Value3;
        public float Value4;
        public float DesiredTemperature;
        public float ZLayer;

        public ExtruderLogData()
        {
        }

        public ExtruderLogData(long measurementTime, float[] values, float desiredTemperature, float zLayer)
        {
            this.measurementTime = measurementTime;
            if (values.Length > 0) Value1 = values[0];
            if (values.Length > 1) Value2 = values[1];
            if (values.Length > 2) Value3 = values[2];
            if (values.Length > 3) Value4 = values[3];
            DesiredTemperature = desiredTemperature;
            ZLayer = zLayer;
        }
    }
}
