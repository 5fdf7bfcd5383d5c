namespace Melnotro.Designer.Mcad.NXAddIn.Enumerations
{
    /// <summary>
    /// The numeric values are explicit so they stay fixed if members are reordered.
    /// </summary>
    public enum BoardFeatureType
    {
        Undefined = 0,
        BoardOutline = 1,
        Cutout = 2,
        Hole = 3,
        Keepout = 4,
        Copper = 5,

        // Other names the add-in types features with, for the members above: BoardConstructor's free-hole cut
        // (BoardHole, BoardCutout), the hole appender's cuts (Holes; Name for a designator-mark hole), and the
        // unsupported-features check's Internal, a feature no add-in build typed.
        BoardHole = Hole,
        BoardCutout = Cutout,
        Holes = Hole,
        Name = Hole,
        Internal = Undefined,
    }

    public enum CollaborationComponentType
    {
        Undefined = 0,
        Board = 1,
        Component = 2,
        Layer = 3
    }

    /// <summary>
    /// Members are the decal image layers.
    /// </summary>
    public enum DecalImageType
    {
        Base = 0,
        Paste = 1,
        Overlay = 2,
        Solder = 3
    }
}
