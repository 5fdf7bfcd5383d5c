/*
 * Lists V1 designator placements: Center and CenterFit, then eight positions going
 * counterclockwise from TopLeft, then AssemblyDrawing, Silkscreen and Manual.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum DesignatorLocationData
{
    Center,
    CenterFit,
    TopLeft,
    Left,
    BottomLeft,
    Bottom,
    BottomRight,
    Right,
    TopRight,
    Top,
    AssemblyDrawing,
    Silkscreen,
    Manual
}
