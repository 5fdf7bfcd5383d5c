/*
 * Holds the V1 linear dimension arrow and text positions. The arrow enum starts with Inside, while
 * the text enum starts with Outside.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum LinearDimensionArrowPositionData
{
    Inside,
    Outside
}

[ObsoleteV19]
internal enum LinearDimensionTextPositionData
{
    Outside,
    Inside,
    InsideAligned,
    OutsideAligned
}
