/*
 * Fill description made of color, hatch background color, pattern, hatch spacing, hatch line
 * thickness and rotation. Equality, hashing and the == and != operators all compare these six
 * properties. A scaling copy constructor gives rendering-size copies, and Mirror gives a clone
 * with the rotation reflected.
 */
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    using System;

    public class FillStyle : IEquatable<FillStyle>, ICloneable
    {
        public FillStyle()
        {
            Color = Colors.Black;
            HatchBackColor = RenderingDefaults.DefaultBrushHatchBackColor;
            HatchLineThickness = 0.3779527559055118;
            Rotation = 0.0;
            HatchSpacingScale = 5.0;
            Pattern = FillPattern.Solid;
        }

        /// <param name="scale">is typically either 1.0 for screen rendering or less than 1.0 for document
        /// rendering (which should be cached some way). This means if user updates the scale of zoom from 50% to
        /// 75%, the cached data based on e.g. thickness and font size needs to be recomputed, which is fast.  
        /// </param>
        public FillStyle(FillStyle style, double scale)
        {
            // Only spacing and line thickness scale; colors, pattern and rotation are copied. With
            // scale 0.5, a spacing of 5.0 becomes 2.5.
            HatchSpacingScale = style.HatchSpacingScale * scale;
            HatchLineThickness = style.HatchLineThickness * scale;
            Color = style.Color;
            HatchBackColor = style.HatchBackColor;
            Pattern = style.Pattern;
            Rotation = style.Rotation;
        }

        public Color Color { get; set; }
        public Color HatchBackColor { get; set; }
        public FillPattern Pattern { get; set; }
        public double HatchSpacingScale { get; set; }
        public double HatchLineThickness { get; set; }
        public double Rotation { get; set; }

        public override bool Equals(object obj)
        {
            return Equals(obj as FillStyle);
        }

        public bool IsHatch()
        {
            // Only these two patterns count as hatches.
            return Pattern == FillPattern.Ansi31 || Pattern == FillPattern.Ansi37;
        }

        public bool Equals(FillStyle other)
        {
            if (other == null)
            {
                return false;
            }

            // The doubles are compared exactly, so a style rebuilt through scaling can differ by
            // rounding and compare unequal.
            return
                Color == other.Color &&
                HatchBackColor == other.HatchBackColor &&
                Pattern == other.Pattern &&
                HatchSpacingScale == other.HatchSpacingScale &&
                HatchLineThickness == other.HatchLineThickness &&
                Rotation == other.Rotation;
        }

        public override int GetHashCode()
        {
            // Uses the same six properties as Equals, so equal styles always hash equally.
            return Color.GetHashCode() ^
                    HatchBackColor.GetHashCode() ^
                    Pattern.GetHashCode() ^
                    HatchSpacingScale.GetHashCode() ^
                    HatchLineThickness.GetHashCode() ^
                    Rotation.GetHashCode();
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal, so Equals is reached only with a non-null
        /// left side.
        /// </summary>
        public static bool operator ==(FillStyle l, FillStyle r)
        {
            bool lhsNull = l is null;
            bool rhsNull = r is null;

            if (lhsNull != rhsNull)
            {
                return false;
            }

            if (lhsNull)
            {
                return true;
            }
            else
            {
                return l.Equals(r);
            }
        }

        public FillStyle Clone()
        {
            // Memberwise copy, so the clone has the same property values as the original.
            return (FillStyle)MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public static bool operator !=(FillStyle l, FillStyle r)
        {
            return !(l == r);
        }

        public override string ToString()
        {
            return FillStyleExtension.FillStyleToString(this, null);
        }

        public FillStyle Mirror()
        {
            var mirrored = Clone();
            // Reflects the angle about 45 degrees: 0 becomes 90, 30 becomes 60, and 45 stays 45.
            mirrored.Rotation = -Rotation + 90;
            return mirrored;
        }
    }
}
