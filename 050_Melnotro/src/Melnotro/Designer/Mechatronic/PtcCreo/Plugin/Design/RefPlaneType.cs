/*
 * Names the three reference planes: front, top and right.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;

public enum RefPlaneType
{
    FrontPlane,
    TopPlane,
    RightPlane,
}
