namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A named text value the drawing's special strings resolve: predefined by the drawing
    /// (IsDraftsmanPredefined), taken from the project or the source PCB document, or added by the
    /// user (IsEditable).
    /// </summary>
    public class DrawingDocumentParameter
    {
        public string Name { get; set; }
        public virtual string Value { get; set; }
        public bool IsSystem { get; set; }
        public bool IsDraftsmanPredefined { get; set; }
        public bool IsProjectParameter { get; set; }
        public bool IsSourceDocumentParameter { get; set; }
        public bool IsEditable { get; set; }

        public virtual DrawingDocumentParameter Clone()
        {
            return (DrawingDocumentParameter)MemberwiseClone();
        }
    }
}
