using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A project parameter whose value differs between assembly variants: the values by variant
    /// description, the variant-unspecific one under <see cref="Variant.NoVariant"/>'s name. Its
    /// Value is the variant-unspecific value (none when only variants set the parameter).
    /// </summary>
    public class DrawingDocumentVariantParameter : DrawingDocumentParameter
    {
        private Dictionary<string, string> variantValues;

        public DrawingDocumentVariantParameter(Dictionary<string, string> variantValues)
        {
            this.variantValues = variantValues;
        }

        public IReadOnlyDictionary<string, string> VariantValues => variantValues;

        public override string Value
        {
            get => variantValues.TryGetValue(Variant.NoVariant.Name, out var value) ? value : null;
            set => variantValues[Variant.NoVariant.Name] = value;
        }

        public override DrawingDocumentParameter Clone()
        {
            var clone = (DrawingDocumentVariantParameter)base.Clone();
            clone.variantValues = new Dictionary<string, string>(variantValues);
            return clone;
        }
    }
}
