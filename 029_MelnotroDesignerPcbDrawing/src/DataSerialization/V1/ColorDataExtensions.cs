/*
 * Round trip between a WPF Color and ColorData that copies alpha, red, green and blue unchanged in
 * both directions.
 */
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class ColorDataExtensions
    {
        public static ColorData ToData(this Color obj)
            => new ColorData() { A = obj.A, R = obj.R, G = obj.G, B = obj.B };

        public static Color ToObject(this ColorData data)
            => Color.FromArgb(data.A,data.R,data.G,data.B);

    }
}
