/*
 * Kinds of board feature, with Undefined as the zero default.
 */
namespace Melnotro.Designer.Mcad.InventorAddIn.Enumerations
{
    public enum BoardFeatureType
    {
        Undefined,
        BoardOutline,
        Cutout,
        Hole,
        Keepout
    }
}
