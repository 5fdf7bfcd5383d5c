/*
 * Lists V1 arrowhead styles with explicit numbers 0 to 9, so reordering members keeps their
 * values.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum ArrowHeadStyleData
{
    None = 0,
    FilledArrow = 1,
    FilledCircle = 2,
    HollowArrow = 3,
    HollowCircle = 4,
    OpenArrow = 5,
    Slash = 6,
    GostArrow = 7,
    FilledArrowTopOnly = 8,
    FilledArrowBottomOnly = 9
}
