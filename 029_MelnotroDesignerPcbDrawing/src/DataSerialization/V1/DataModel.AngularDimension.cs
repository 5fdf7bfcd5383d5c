/*
 * Defines V1 angular dimension arrow and elbow positions, each with Automatic as 0.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum AngularDimensionArrowPositionData
{
    Automatic,
    Inside,
    Outside
}

[ObsoleteV19]
internal enum AngularDimensionElbowPositionData
{
    Automatic,
    Left,
    Right
}
