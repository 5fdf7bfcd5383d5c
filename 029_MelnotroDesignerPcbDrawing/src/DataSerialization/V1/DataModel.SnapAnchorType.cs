/*
 * V1 snap anchors numbered 0 to 2; here ContentPoint comes before Snap, the reverse of the
 * contract SnapAnchorType.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum SnapAnchorTypeData
{
    PointOnPage,
    ContentPoint,
    Snap
}
