/*
 * A scale ratio stored as two doubles and compared by value: scales with equal numerators and
 * equal denominators are equal, and the operators and the hash follow that rule.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class Scale : IEquatable<Scale>
    {
        public Scale()
        {
            // Defaults to 1:1.
            Numenator = 1;
            Denominator = 1;
        }

        public Scale(int numenator, int denominator){
            Numenator = numenator;
            Denominator = denominator;
        }
        public double Numenator { get ; set ; }
        public double Denominator { get ; set ; }

        public static bool operator ==(Scale a, Scale b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // The casts to object avoid calling this operator again. If exactly one side is null,
            // the scales are unequal.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }

        public static bool operator !=(Scale a, Scale b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return String.Format("{0}:{1}", Numenator, Denominator);
        }

        public override int GetHashCode()
        {
            // XOR of the hashes of both parts, so equal scales always get equal hashes.
            return Numenator.GetHashCode() ^ Denominator.GetHashCode();
        }

        public override bool Equals(object other)
        {
            Scale otherScale = other as Scale;
         
            return otherScale != null && Equals(otherScale);
        }

        public bool Equals(Scale otherScale)
        {
            if (((object)otherScale) == null)
                return false;
            return Numenator == otherScale.Numenator &&
                  Denominator == otherScale.Denominator;
        }

        public Scale Clone()
        {
            return new Scale() { Numenator = this.Numenator, Denominator = this.Denominator };
        }

        /// <summary>
        /// Gives the ratio as a double, e.g. 1:2 gives 0.5. Double division by a zero denominator
        /// gives infinity or NaN instead of throwing an exception.
        /// </summary>
        public double Value => Numenator / Denominator;
    }
}
