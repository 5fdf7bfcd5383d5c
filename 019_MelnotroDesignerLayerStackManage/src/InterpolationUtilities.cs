/*
 * Linear interpolation for plain numbers and for RGB colours; the colour overload interpolates
 * each channel through the number overload.
 */
using System.Drawing;

namespace Melnotro.Designer.LayerStackManager
{
    internal static class InterpolationUtilities
    {
        public static double Lerp(double start, double end, double amount)
        {
            double difference = end - start;
            double adjusted = difference * amount;
            return start + adjusted;
        }

        /// <summary>
        /// The byte cast truncates each channel, so halfway from 0 to 255 gives 127.5 and then 127.
        /// The result is always opaque, and the alpha of both inputs is ignored.
        /// </summary>
        public static Color Lerp(Color colour, Color to, double amount)
        {
            double sr = colour.R;
            double sg = colour.G;
            double sb = colour.B;

            double er = to.R;
            double eg = to.G;
            double eb = to.B;

            byte r = (byte)Lerp(sr, er, amount);
            byte g = (byte)Lerp(sg, eg, amount);
            byte b = (byte)Lerp(sb, eb, amount);

            return Color.FromArgb(255, r, g, b);
        }
    }
}
