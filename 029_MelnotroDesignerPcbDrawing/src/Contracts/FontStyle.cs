/*
 * Font description made of family name, size and decoration flags. The Size setter normalizes
 * every assigned value, including values set by the constructors that take a size. Equality
 * compares family, decorations and normalized size through the == operator, which Equals reuses.
 * Clone and ICloneable give memberwise copies.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    using System;

    public class FontStyle : IEquatable<FontStyle> , ICloneable
    {
        public static int MaxSizeDigit { get; } = 4;

        public static double FontTolerance { get; } = Math.Pow(1.0, -MaxSizeDigit);

        private double size;

        public double Size
        {
            get => size;
            set
            {
                // Normalizes each assigned value. NaN or 0.2 becomes 0.5, 40000 becomes 12.0, and
                // 10.123456 is rounded to 10.1235 by the MaxSizeDigit rounding below.
                if (double.IsNaN(value) || (value < 0.5))
                {
                    value = 0.5;
                }
                else if (value > 35791)
                {
                    value = 12.0;
                }

                size = Math.Round(value, MaxSizeDigit);
            }
        }

        public string FamilyName { get; set; }

        public FontDecorationFlags Decorations { get; set; }

        /// <summary>
        /// The setter is not run here, so size stays 0 and the family name stays null until
        /// assigned.
        /// </summary>
        public FontStyle()
        {
        }

        public FontStyle(string familyName, double size)
        {
            Size = size;
            FamilyName = familyName;
        }

        public FontStyle(string familyName, double size, FontDecorationFlags flags)
        {
            Size = size;
            FamilyName = familyName;
            Decorations = flags;
        }

        /// <param name="scale">is typically either 1.0 for screen rendering or less than 1.0 for document
        /// rendering (which should be cached some way). This means if user updates the scale of zoom from 50% to
        /// 75%, the cached data based on e.g. thickness and font size needs to be recomputed, which is fast.  
        /// </param>
        public FontStyle(FontStyle style, double scale)
        {
            // Scaling passes through the setter, so a size of 1.0 at scale 0.25 gives 0.25, which
            // is raised to 0.5.
            Size = style.Size * scale;
            FamilyName = style.FamilyName;
            Decorations = style.Decorations;
        }

        public bool IsBold()
        {
            return Decorations.HasFlag(FontDecorationFlags.Bold);
        }

        public bool IsItalic()
        {
            return Decorations.HasFlag(FontDecorationFlags.Italic);
        }

        /// <summary>
        /// Sets or clears only the given bits and leaves the other decoration flags unchanged.
        /// </summary>
        public void SetDecorationFlag(FontDecorationFlags flag, bool set)
        {
            if (set)
            {
                Decorations |= flag;
            }
            else
            {
                Decorations &= ~flag;
            }
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as FontStyle);
        }
        public static bool operator ==(FontStyle l, FontStyle r)
        {
            bool lhsNull = l is null;
            bool rhsNull = r is null;

            if (lhsNull != rhsNull)
            {
                return false;
            }
            else if (lhsNull)
            {
                return true;
            }
            else
            {
                // Family names compare by ordinal string equality, and sizes compare exactly after
                // the setter's rounding.
                return
                    l.FamilyName == r.FamilyName &&
                    l.Decorations == r.Decorations &&
                    l.Size.Equals(r.Size);
            }
        }

        public static bool operator !=(FontStyle l, FontStyle r)
        {
            return !(l == r);
        }

        public bool Equals(FontStyle other)
        {
            // Delegating to == means a null argument returns false.
            return this == other;
        }

        public override int GetHashCode()
        {
            // A null family name contributes 0, so styles that differ only by a null family still
            // hash consistently with ==.
            return (FamilyName?.GetHashCode() ?? 0) ^
                   Decorations.GetHashCode() ^
                   Size.GetHashCode();
        }

        public FontStyle Clone()
        {
            // Memberwise copy of the size, family name and flags, so the clone compares equal to
            // the original.
            return MemberwiseClone() as FontStyle;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public override string ToString()
        {
            return FontStyleExtension.FontStyleToString(this);
        }
    }
}
