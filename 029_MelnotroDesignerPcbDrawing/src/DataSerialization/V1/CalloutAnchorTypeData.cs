/*
 * Internal V1 data enum whose names and numbers match CalloutAnchorType.
 */
namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal enum CalloutAnchorTypeData
    {
        PointOnPage = 0,
        ContentPoint = 1,
        Snap = 2
    }
}
