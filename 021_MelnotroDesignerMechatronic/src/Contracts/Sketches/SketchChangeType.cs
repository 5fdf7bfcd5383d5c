namespace Melnotro.Designer.Mechatronic.Contracts.Sketches
{
    /// <summary>
    /// Kind of change made to a sketch segment. The sketch modification service reads the kinds as Modify, Add and
    /// Remove, the change detector writes them as ArcLenghtChanged (a segment paired with its new form), SegmentAdded and
    /// SegmentDeleted: the same three kinds.
    /// </summary>
    public enum SketchChangeType
    {
        Modified,
        Added,
        Removed,
        Modify = Modified,
        Add = Added,
        Remove = Removed,
        ArcLenghtChanged = Modified,
        SegmentAdded = Added,
        SegmentDeleted = Removed
    }
}
