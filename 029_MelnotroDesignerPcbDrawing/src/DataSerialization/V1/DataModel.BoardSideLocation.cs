/*
 * V1 side location with explicit values Top 1, Bottom 2 and Other 255, so no member is 0.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardSideLocationData
{
    Top = 1,
    Bottom = 2,
    Other = 255
}
