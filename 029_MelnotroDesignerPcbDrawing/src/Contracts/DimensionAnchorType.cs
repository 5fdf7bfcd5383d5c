/*
 * Two dimension anchor kinds whose numbers match DimensionAnchorTypeData, where 0 is named
 * PagePoint.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum DimensionAnchorType
    {
        PointOnPage = 0,
        Snap = 1
    }
}
