namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Hole shape kinds; Unknown is not the default zero value.
    /// </summary>
    public enum HoleType
    {
        Circular,
        Rectangular,
        Slot,
        Unknown,
        Circle,
        Complex,
        Cutout,
        Hexagon,
        Hole,
        Oblong,
        Oval,
        Rect,
        Rectangle,
        Round,
        RoundHole,
        SlotHole,
        Square,
        SquareHole,
        ViaHole
    }
}
