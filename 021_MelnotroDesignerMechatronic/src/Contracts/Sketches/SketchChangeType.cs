namespace Melnotro.Designer.Mechatronic.Contracts.Sketches
{
    /// <summary>
    /// Kind of change made to a sketch segment.
    /// </summary>
    public enum SketchChangeType
    {
        Modified,
        Added,
        Removed,
        Modify,
        Add,
        Remove,
        ArcLenghtChanged,
        SegmentAdded,
        SegmentDeleted
    }
}
