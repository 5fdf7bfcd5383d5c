/*
 * Public V1 hole type: Pad (0) or Via (1).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
public enum DrawingBoardHoleTypeData
{
    Pad,
    Via
}
