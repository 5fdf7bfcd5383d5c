/*
 * V1 row type: Real (0) or Virtual (1).
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum RowTypeData
{
    Real,
    Virtual
}
