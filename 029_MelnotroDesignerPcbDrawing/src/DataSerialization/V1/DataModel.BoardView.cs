/*
 * V1 board view rotation in counterclockwise quarter turns: Ccw90 is 1 and Ccw270 is 3.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum BoardViewRotationData
{
    Ccw0 = 0,
    Ccw90 = 1,
    Ccw180 = 2,
    Ccw270 = 3
}
