/*
 * Holds four V1 radial dimension enums. The text position and value mode enums match the contract
 * RadialDimensionTextPosition and RadialDimensionValueMode member for member and number for
 * number.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum RadialDimensionArrowPositionData
{
    Inside,
    Outside
}

[ObsoleteV19]
internal enum RadialDimensionElbowPositionData
{
    Left,
    Right
}

[ObsoleteV19]
internal enum RadialDimensionTextPositionData
{
    AlignedWithLeader,
    NextToLeader,
    OnTopOfElbow,
    NextToElbow
}

[ObsoleteV19]
internal enum RadialDimensionValueModeData
{
    Radius,
    Diameter
}
