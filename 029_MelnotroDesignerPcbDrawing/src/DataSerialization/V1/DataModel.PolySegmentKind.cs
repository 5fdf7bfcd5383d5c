/*
 * V1 poly segment kind: Line (0) or Arc (1).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum PolySegmentKindData
{
    Line,
    Arc
}
