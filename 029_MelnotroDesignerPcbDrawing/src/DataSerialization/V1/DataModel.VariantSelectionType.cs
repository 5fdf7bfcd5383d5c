/*
 * V1 variant selection modes, from AllVariants (0) to ByDocument (4), numbered by declaration
 * order.
 */
#region Using Directives

using JetBrains.Annotations;

#endregion

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV19]
internal enum VariantSelectionTypeData
{
    AllVariants,
    ByVariant,
    ShowAsColumns,
    ShowOnlyVariations,
    ByDocument
}
