/*
 * Converts colors between RGB channels and HSV values for the color selector, which calls
 * ConvertRgbToHsv to place its marker and slider and ConvertHsvToRgb to turn a picked point back
 * into a color. RGB is given as 0–255 integers, hue is in degrees from 0 up to 360, and saturation
 * and value run from 0 to 1. HsvColor carries the three doubles.
 */
using System;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf;

public static class ColorUtils
{
    /// <summary>
    ///     Returns the HSV representation of a color
    /// </summary>
    /// <param name="r">The red value</param>
    /// <param name="g">The green value</param>
    /// <param name="b">The blue value</param>
    /// <returns>The HSV color</returns>
    public static HsvColor ConvertRgbToHsv(int r, int g, int b)
    {
        double delta;
        double hue = 0;
        var min = Math.Min(Math.Min(r, g), b);
        double saturation;
        var max = Math.Max(Math.Max(r, g), b);
        delta = max - min;
        if (max == 0)
            saturation = 0;
        else
            saturation = delta / max;
        // Zero saturation means all three channels are equal, so hue has no meaning and is fixed
        // at 0.
        if (saturation == 0)
        {
            hue = 0;
        }
        else
        {
            // Each branch gives the hue's offset in 60-degree sectors from the largest channel;
            // for example, 255,128,0 gives (128-0)/255 ≈ 0.502, which becomes about 30.1 degrees.
            if (r == max)
                hue = (g - b) / delta;
            else if (g == max)
                hue = 2 + (b - r) / delta;
            else if (b == max)
                hue = 4 + (r - g) / delta;
            hue *= 60d;
            // When red is largest and blue exceeds green the offset is negative, and adding 360
            // moves it into 0–360.
            if (hue < 0)
                hue += 360;
        }

        return new HsvColor
        {
            H = hue,
            S = saturation,
            V = max / 255d
        };
    }

    /// <summary>
    ///     Calculates the System.Windows.Media.Color associated with the HSV values
    /// </summary>
    /// <param name="h">Hue</param>
    /// <param name="s">Saturation</param>
    /// <param name="v">Value</param>
    /// <returns>The RGB equivalent System.Windows.Media.Color</returns>
    public static Color ConvertHsvToRgb(double h, double s, double v)
    {
        double r = 0d;
        double g = 0d;
        double b = 0d;
        if (s == 0)
        {
            r = v;
            g = v;
            b = v;
        }
        else
        {
            // Mapping 360 to 0 keeps the sector index below 6.
            if (h == 360d)
                h = 0;
            else
                h /= 60;
            // For hue 30, h becomes 0.5, so i is 0 and f is 0.5; with s and v at 1 this yields 1,
            // 0.5 and 0, which rounds to 255, 128 and 0.
            var i = (int)Math.Truncate(h);
            var f = h - i;

            var x = v * (1 - s);
            var y = v * (1 - s * f);
            var z = v * (1 - s * (1 - f));
            switch (i)
            {
                case 0:
                {
                    r = v;
                    g = z;
                    b = x;
                    break;
                }
                case 1:
                {
                    r = y;
                    g = v;
                    b = x;
                    break;
                }
                case 2:
                {
                    r = x;
                    g = v;
                    b = z;
                    break;
                }
                case 3:
                {
                    r = x;
                    g = y;
                    b = v;
                    break;
                }
                case 4:
                {
                    r = z;
                    g = x;
                    b = v;
                    break;
                }
                // This branch takes sector 5, hues from 300 to 360.
                default:
                {
                    r = v;
                    g = x;
                    b = y;
                    break;
                }
            }
        }

        return Color.FromRgb((byte)Math.Round(r * 255), (byte)Math.Round(g * 255), (byte)Math.Round(b * 255));
    }
}

public struct HsvColor
{
    public double H;
    public double S;
    public double V;

    public HsvColor(double h, double s, double v)
    {
        H = h;
        S = s;
        V = v;
    }
}
