using System;
using System.Drawing;

namespace Utils
{
    public static class Convertion
    {
        /// <summary>
        /// A colour stored as its packed 32-bit ARGB value (Color.ToArgb read as unsigned).
        /// </summary>
        public static Color ConvertInt32ToColor(UInt32 argb)
        {
            return Color.FromArgb(unchecked((int)argb));
        }

        /// <summary>
        /// Polar printer: the bed is a disc turning about its centre (angle D, degrees) and the
        /// head sits at the tip of an arm pivoting at the offset (PolarArmOffsetX, PolarArmOffsetY),
        /// whose length equals the pivot's distance from the centre, so the tip passes over the
        /// centre. A is the arm angle (degrees) that puts the tip at the point's radius; D turns
        /// the point under the tip. Points beyond the arm's reach are clamped to it.
        /// </summary>
        public static void ConvertCartesionToPolarCoodinate(float x, float y, PrintSettingsInformation info, out float D, out float A)
        {
            double ox = info.PolarArmOffsetX, oy = info.PolarArmOffsetY;
            double L = Math.Sqrt(ox * ox + oy * oy);
            double r = Math.Sqrt((double)x * x + (double)y * y);
            if (L <= 0)
            {
                D = (float)(Math.Atan2(y, x) * 180 / Math.PI);
                A = 0;
                return;
            }
            double s = Math.Min(1.0, r / (2 * L));
            double theta = 2 * Math.Asin(s);
            // Direction from the pivot to the centre, turned by the arm angle, gives the tip.
            double psi = Math.Atan2(-oy, -ox) + theta;
            double tx = ox + L * Math.Cos(psi);
            double ty = oy + L * Math.Sin(psi);
            double d = r > 0 ? Math.Atan2(ty, tx) - Math.Atan2(y, x) : 0;
            d = Math.IEEERemainder(d, 2 * Math.PI);
            D = (float)(d * 180 / Math.PI);
            A = (float)(theta * 180 / Math.PI);
        }

        /// <summary>
        /// Feed for a polar move: the time the cartesian move of length dist takes at lastFeed,
        /// applied to the combined turn of disc (dA) and arm (dB) in degrees. Returns lastFeed
        /// when there is no length or no feed to scale.
        /// </summary>
        public static float CalculateFeedRate(float dist, float dA, float dB, float lastFeed)
        {
            if (dist <= 0 || lastFeed <= 0) return lastFeed;
            double turn = Math.Sqrt((double)dA * dA + (double)dB * dB);
            if (turn <= 0) return lastFeed;
            return (float)(turn * lastFeed / dist);
        }
    }
}
