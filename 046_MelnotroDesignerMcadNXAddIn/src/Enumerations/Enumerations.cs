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
        BoardHole = 6,
        BoardCutout = 7,
        Holes = 8,
        Name = 9,
        Internal = 10,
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
