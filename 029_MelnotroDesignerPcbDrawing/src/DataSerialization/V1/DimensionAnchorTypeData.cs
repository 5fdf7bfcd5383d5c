/*
 * Numbers match DimensionAnchorType, but value 0 is named PagePoint, not PointOnPage.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal enum DimensionAnchorTypeData
    {
        PagePoint = 0,
        Snap = 1
    }
}
