/*
 * Four decal image kinds with fixed numeric values 0 through 3.
 */
namespace Melnotro.Designer.Mcad.InventorAddIn.Enumerations
{
    public enum DecalImageType
    {
        Base = 0,
        Paste = 1,
        Overlay = 2,
        Solder = 3
    }
}
