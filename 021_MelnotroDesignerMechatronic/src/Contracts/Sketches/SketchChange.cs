namespace Melnotro.Designer.Mechatronic.Contracts.Sketches
{
    /// <summary>
    /// One segment change between two versions of a sketch: the old and/or new segment, what
    /// happened to it, and both whole sketches it was found in.
    /// </summary>
    public class SketchChange
    {
        public SketchChangeType Type { get; set; }
        public GeometricShape OldSegment { get; set; }
        public GeometricShape NewSegment { get; set; }
        public ComplexShape OldSketh { get; set; }
        public ComplexShape NewSketh { get; set; }
    }
}
