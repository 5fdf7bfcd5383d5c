/*
 * Lists the six V1 sides a board assembly view can take, with Top as 0.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardAssemblyViewSideData
{
    Top,
    Bottom,
    Left,
    Right,
    Front,
    Back
}
