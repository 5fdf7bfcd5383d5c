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
        Complex,
        Cutout,
        Hexagon,

        // Other names callers use for the kinds above; the same values, so a switch or test on
        // either name matches the hole (020 exports Round/Square/Slot and imports them as
        // RoundHole/SquareHole/SlotHole; 022's change detection takes Square with Slot where it
        // takes Rectangular with Oval; the add-ins test their round holes as Circle or Hole).
        Round = Circular,
        Circle = Circular,
        RoundHole = Circular,
        Hole = Circular,
        ViaHole = Circular,
        Square = Rectangular,
        SquareHole = Rectangular,
        Rect = Rectangular,
        Rectangle = Rectangular,
        SlotHole = Slot,
        Oblong = Slot,
        Oval = Slot
    }
}
