/*
 * Three reference planes, with FrontPlane as the zero default.
 */
namespace Melnotro.Designer.Mcad.InventorAddIn.Extensions
{
    public enum RefPlaneType
    {
        FrontPlane,
        TopPlane,
        RightPlane
    }
}
