/*
 * V1 dimension tolerance types: None (0), then Symmetric, Bilateral and Limit.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum DimensionToleranceTypeData
{
    None,
    Symmetric,
    Bilateral,
    Limit
}
