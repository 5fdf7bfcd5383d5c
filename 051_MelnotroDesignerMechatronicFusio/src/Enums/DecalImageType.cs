/*
 * Decal image kinds; Base is the zero value and default.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.Enums
{
    public enum DecalImageType
    {
        Base,
        Paste,
        Overlay,
        Solder
    }
}
