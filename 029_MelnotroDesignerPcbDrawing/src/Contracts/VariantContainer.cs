namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// An entry of a variant list: a board variant, "[No Variations]", or "Document" (the variant the
    /// document's options name).
    /// </summary>
    public class VariantContainer
    {
        public VariantContainer(Variant variant)
        {
            Variant = variant;
        }

        public VariantContainer(DrawingDocument document)
        {
            Variant = Variant.Document;
            Document = document;
        }

        public Variant Variant { get; }

        /// <summary>
        /// Set for the "Document" entry.
        /// </summary>
        public DrawingDocument Document { get; }

        public override string ToString()
        {
            return Variant?.Name;
        }
    }
}
