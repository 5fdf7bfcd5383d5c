using System.Drawing;

namespace Melnotro.Designer.LayerStackManager.Implementation.UI.Editor
{
    public static class Utils
    {
        /// <summary>
        /// Mixes two colours per channel and returns an opaque colour. For example, R 200 over R
        /// 100 with amount 0.25 gives 50 + 75 = 125, and the cast truncates any fraction.
        /// </summary>
        public static Color Blend(this Color color, Color backColor, double amount)
        {
            byte r = (byte)((color.R * amount) + backColor.R * (1 - amount));
            byte g = (byte)((color.G * amount) + backColor.G * (1 - amount));
            byte b = (byte)((color.B * amount) + backColor.B * (1 - amount));
            return Color.FromArgb(r, g, b);
        }
    }
}
