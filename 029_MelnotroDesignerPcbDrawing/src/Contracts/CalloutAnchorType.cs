/*
 * Three kinds of callout anchor with fixed numbers, matching CalloutAnchorTypeData name for name.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public enum CalloutAnchorType
    {
        PointOnPage = 0,
        ContentPoint = 1,
        Snap = 2
    }
}
