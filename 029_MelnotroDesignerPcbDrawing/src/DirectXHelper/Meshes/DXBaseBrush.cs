/*
 * Converts fill and line styles into GPU-ready values. A fill style becomes a solid or hatched
 * brush object, and WPF colours, pens and brushes become one packed 32-bit colour. Any missing or
 * zero-thickness input becomes 0, which has alpha zero.
 */
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace DirectXHelper.Meshes
{
    public class DXBaseBrush
    {
        public DXBaseBrush()
        { }
    }

    public static class DXBrushUtils
    {
        /// <summary>
        /// A null style gives null. Solid gives a single colour. Every other pattern gives a hatch,
        /// and only Ansi37 adds crossing lines.
        /// </summary>
        public static DXBaseBrush GetDXBrushFromFillStyle(Melnotro.Designer.PcbDrawing.Contracts.FillStyle fillStyle, double onePointScaler = 1)
        {
            if (fillStyle == null)
            {
                return null;
            }

            if (fillStyle.Pattern == FillPattern.Solid)
            {
                return new DXSolidColorBrush(fillStyle.Color);
            }

            bool crossing = fillStyle.Pattern == FillPattern.Ansi37;
            return new DXDrawingBrush(fillStyle.Color, fillStyle.HatchBackColor, fillStyle.Rotation, fillStyle.HatchLineThickness, fillStyle.HatchSpacingScale, crossing);
        }
    }

    public static class DXColor
    {
        public static uint FromLineStyle(LineStyle lineStyle)
        {
            if (lineStyle == null)
            {
                return 0;
            }

            if (lineStyle.Thickness == 0)
            {
                return 0;
            }

            return FromSystemColor(lineStyle.Color);
        }

        public static uint FromPen(Pen pen)
        {
            if (pen == null)
            {
                return 0;
            }

            if (pen.Thickness == 0)
            {
                return 0;
            }

            return FromSolidColorBrush(pen.Brush as SolidColorBrush);
        }

        public static uint FromSolidColorBrush(SolidColorBrush solidColorBrush)
        {
            if (solidColorBrush == null)
            {
                return 0;
            }

            return FromSystemColor(solidColorBrush.Color);
        }

        /// <summary>
        /// Packs alpha, blue, green and red from the high byte down to the low byte. Opaque red (A
        /// 255, R 255, G 0, B 0) becomes 0xFF0000FF, so on little-endian memory the bytes read R,
        /// G, B, A.
        /// </summary>
        public static uint FromSystemColor(System.Windows.Media.Color color)
        {
            return ((uint)color.A << 24) | ((uint)color.B << 16) | ((uint)color.G << 8) | (color.R);
        }
    }
}
