using System.Linq;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    using System;

    /// <summary>
    /// Stroke settings for a drawing item: thickness, colour and an optional dash pattern (null is
    /// a solid line), with the ids of the document presets they were taken from, if any.
    /// </summary>
    public class LineStyle : IEquatable<LineStyle>, ICloneable
    {
        public LineStyle()
        {
            Color = Colors.Black;
        }

        /// <param name="scale">multiplies the thickness only; dashes are relative to the thickness
        /// (WPF DashStyle), so they follow it.</param>
        public LineStyle(LineStyle style, double scale)
        {
            Thickness = style.Thickness * scale;
            Color = style.Color;
            DashPattern = style.DashPattern;
            ThicknessPresetId = style.ThicknessPresetId;
            DashPatternPresetId = style.DashPatternPresetId;
        }

        public double Thickness { get; set; }
        public Color Color { get; set; }

        /// <summary>
        /// Null means a solid stroke.
        /// </summary>
        public double[] DashPattern { get; set; }

        public int? ThicknessPresetId { get; set; }
        public int? DashPatternPresetId { get; set; }

        public override bool Equals(object obj)
        {
            return Equals(obj as LineStyle);
        }

        public bool Equals(LineStyle other)
        {
            if (other is null)
            {
                return false;
            }

            return
                Thickness == other.Thickness &&
                Color == other.Color &&
                ThicknessPresetId == other.ThicknessPresetId &&
                DashPatternPresetId == other.DashPatternPresetId &&
                (DashPattern == null ? other.DashPattern == null : other.DashPattern != null && DashPattern.SequenceEqual(other.DashPattern));
        }

        public override int GetHashCode()
        {
            return Thickness.GetHashCode() ^
                   Color.GetHashCode() ^
                   ThicknessPresetId.GetHashCode() ^
                   DashPatternPresetId.GetHashCode() ^
                   (DashPattern?.Length ?? 0);
        }

        public static bool operator ==(LineStyle l, LineStyle r)
        {
            if (l is null)
            {
                return r is null;
            }

            return l.Equals(r);
        }

        public static bool operator !=(LineStyle l, LineStyle r)
        {
            return !(l == r);
        }

        public LineStyle Clone()
        {
            var clone = (LineStyle)MemberwiseClone();
            clone.DashPattern = DashPattern?.ToArray();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
