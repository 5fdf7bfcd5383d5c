namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Hole shape kinds; Unknown is the last member, not the default zero value.
    /// </summary>
    public enum HoleType
    {
        Circular,
        Rectangular,
        Slot,
        Unknown
    }
}
