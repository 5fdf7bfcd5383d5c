/*
 * V1 snap designations with explicit values 0 to 8; each arc-centre member directly follows its
 * outline or cutout member.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum DrawingSnapDesignationData
{
    None = 0,
    ComponentBounds = 1,
    LineCenter = 2,
    CircleCenter = 3,
    Hole = 4,
    Outline = 5,
    OutlineArcCenter = 6,
    Cutout = 7,
    CutoutArcCenter = 8
}
