/*
 * Names the three reference planes: front, top and right.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.Design
{
    public enum RefPlaneType
    {
        FrontPlane,
        TopPlane,
        RightPlane
    }
}
