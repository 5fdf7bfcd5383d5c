namespace PdfSharp.Drawing
{
    /// <summary>
    /// Hatch directions of a hatched PDF fill.
    /// </summary>
    public enum XHatchMode
    {
        Default,
        ForwardDiagonal,
    }

    /// <summary>
    /// A hatched fill for the PDF export: parallel lines of the given thickness and spacing, rotated by
    /// Rotation degrees, over a background colour. The hatch brush of the PDF library the export was
    /// written for; the served PDFsharp has none, so this one carries the hatch to the drawing code.
    /// </summary>
    public class XHatchBrush : XBrush
    {
        public XHatchBrush(double spacing, double lineThickness, XColor color, XColor backColor, XHatchMode hatchMode, double rotation)
        {
            Spacing = spacing;
            LineThickness = lineThickness;
            Color = color;
            BackColor = backColor;
            HatchMode = hatchMode;
            Rotation = rotation;
        }

        public double Spacing { get; }

        public double LineThickness { get; }

        public XColor Color { get; }

        public XColor BackColor { get; }

        public XHatchMode HatchMode { get; }

        public double Rotation { get; }
    }
}
