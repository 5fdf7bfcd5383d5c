/*
 * V1 view side: Top (0) or Bottom (1).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum ViewSideData
{
    Top,
    Bottom
}
