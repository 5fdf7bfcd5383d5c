/*
 * V1 reference border styles from None (0) to Oblong (6), matching the first seven
 * ReferenceBorderStyle members.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum ReferenceBorderStyleData
{
    None = 0,
    Square,
    Circle,
    Triangle,
    Underline,
    Box,
    Oblong
}
