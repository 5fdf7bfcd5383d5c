/*
 * Converts System.Drawing colors to WPF colors channel by channel, and parses a color from a known
 * name or a #RRGGBB hex string.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public static class DrawingColorExtension
{
    public static System.Windows.Media.Color ToWpfColor(this System.Drawing.Color c) => System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);

        public static bool TryStringToColor(string value, out System.Drawing.Color result)
        {
            if (string.IsNullOrEmpty(value))
            {
                result = Color.Empty;
                return false;
            }

            result = System.Drawing.Color.FromName(value);

            // An unknown name yields a color whose ARGB value is zero, which sends parsing on to
            // the hex form.
            if (result.ToArgb() != 0)
            {
                return true;
            }

            // Only a # followed by six hex digits is accepted, and alpha is forced to 255: #FF8000
            // gives opaque R 255, G 128, B 0.
            if (value.StartsWith("#") && value.Length == 7 && int.TryParse(value.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int hexValue))
            {
                result = Color.FromArgb(hexValue);
                result = Color.FromArgb(255, result.R, result.G, result.B);
                return true;

            }

            return false;
        }
}
