namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A named line thickness of the document's line style settings; IsSystem marks built-in presets.
    /// </summary>
    public class LineThicknessPreset
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public double Thickness { get; set; }
        public bool IsSystem { get; set; }

        public LineThicknessPreset Clone()
        {
            return (LineThicknessPreset)MemberwiseClone();
        }
    }
}
