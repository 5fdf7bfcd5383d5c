/*
 * Represents a named variant holding a sequence of component variations, with two shared
 * instances, Document and NoVariant, whose names also form the list of special names. Equality
 * compares the name and the variation sequence but not DoNotOverwritePCBFootprint, and the hash
 * follows the same two values. Clone produces a copy with its own cloned variations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Manager;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class Variant : ICloneable
    {
        /// <summary>
        /// Returns the very same instance as Document.
        /// </summary>
        public static Variant Default => Document;
        public static Variant Document { get; } = new Variant(){ Name = "Document" };
        public static Variant NoVariant { get; } = new Variant(){ Name = "[No Variations]" };
        
        /// <summary>
        /// Static initialisers run in order, so Document and NoVariant exist when this array is
        /// built. It holds their names as they were then, and renaming those instances later does
        /// not update it.
        /// </summary>
        public static string[] SpecialVirtualNames { get; } = { Document.Name, NoVariant.Name };

        public string Name { get; set; }
        public IEnumerable<ComponentVariation> ComponentVariations { get; set; }

        public bool DoNotOverwritePCBFootprint
        {
            get;
            set;
        }

        public static bool operator ==(Variant l, Variant r)
        {
            return Helper.Equals(l, r);
        }
        
        public static bool operator !=(Variant l, Variant r) => !(l == r);
        
        public override bool Equals(object obj)
        {
            var same = false;
            if(obj is Variant variant)
            {
                same = Name == variant.Name && Helper.SequenceEqual(ComponentVariations, variant.ComponentVariations);
            }
            return same;
        }
        
        public override int GetHashCode()
        {
            // Null Name counts as empty, and null variations add nothing. For variations hashing
            // to a and b, the result is hash(Name) ^ a ^ b. XOR makes the result independent of
            // variation order.
            return (ComponentVariations ?? Enumerable.Empty<ComponentVariation>()).Aggregate((Name ?? "").GetHashCode(), (i, variation) => i ^ variation.GetHashCode());
        }

        public Variant Clone()
        {
            var variant = new Variant() { Name = Name, DoNotOverwritePCBFootprint = DoNotOverwritePCBFootprint };
            // Null variations become an empty sequence, so a clone never has null here. Cloned
            // items are materialised into an array, so later changes to the source's sequence do
            // not reach the clone.
            variant.ComponentVariations = ComponentVariations == null ? Enumerable.Empty<ComponentVariation>() : ComponentVariations.Select(i => i.Clone()).ToArray();
            return variant;
        }
        
        /// <summary>
        /// Explicit implementation lets the public Clone return Variant rather than object.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
