/*
 * Refers to a variant by name alone, so two references are equal exactly when their names match
 * ordinally. A default instance has a null name and hashes to 0.
 */
using System.Diagnostics;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [DebuggerDisplay("{" + nameof(Name) + "}")]
    public struct VariantReference
    {
        /// <summary>
        /// A mutable static field, built from NoVariant's name.
        /// </summary>
        public static VariantReference NoVariations = new(Variant.NoVariant.Name);

        public static bool operator ==(VariantReference a, VariantReference b) => a.Equals(b);
        public static bool operator !=(VariantReference a, VariantReference b) => !(a == b);

        public static VariantReference FromName(string name) => new(name);
        public static VariantReference FromVariant(EDP.IProjectVariant variant) => new(variant.DM_Description());

        private VariantReference(string name) => Name = name;

        public string Name { get; }

        /// <summary>
        /// Ordinal comparison, so names differing only in case are different references, and two
        /// null names are equal.
        /// </summary>
        public bool Equals(VariantReference other) => string.Equals(Name, other.Name);
        public override bool Equals(object obj) => obj != null && obj is VariantReference && Equals((VariantReference)obj);
        public override int GetHashCode() => Name?.GetHashCode() ?? 0;
    }
}
