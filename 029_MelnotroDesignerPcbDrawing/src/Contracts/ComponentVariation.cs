/*
 * Mutable description of one component variation. Its identity is Designator plus VariationKind
 * only, so Equals, GetHashCode and Clone all ignore UniqueId and Footprint.
 */
using System;


namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class ComponentVariation : ICloneable
    {
        public string UniqueId
        {
            get;
            set;
        }

        public string Designator
        {
            get;
            set;
        }

        public EDP.TVariationKind VariationKind
        {
            get;
            set;
        }

        public string Footprint
        {
            get;
            set;
        }

        public static bool operator ==(ComponentVariation l, ComponentVariation r)
        {
            return Implementation.Extensions.Helper.Equals<ComponentVariation>(l, r);
        }

        public static bool operator !=(ComponentVariation l, ComponentVariation r)
        {
            return !(l == r);
        }

        public override bool Equals(object obj)
        {
            ComponentVariation other = obj as ComponentVariation;
            // Casting to object makes this a reference null check instead of a call to the
            // overloaded operator, which would recurse back into Equals.
            return (object)other != null
                && this.Designator == other.Designator
                && this.VariationKind == other.VariationKind;
        }

        public override int GetHashCode()
        {
            // Hashes the same two fields Equals compares, so equal variations hash alike; a null
            // Designator throws here.
            return this.Designator.GetHashCode() ^ this.VariationKind.GetHashCode();
        }

        /// <summary>
        /// Only the identity fields are copied, so the clone equals the source but has null
        /// UniqueId and Footprint.
        /// </summary>
        public ComponentVariation Clone()
        {
            return new ComponentVariation()
            {
                Designator = Designator,
                VariationKind = this.VariationKind
            };
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
