/*
 * Stores how a Bill Of Materials view selects variants. The stored names differ from the view's:
 * NoVariants is written as AllVariants, WithVariants as ShowAsColumns and OnlyVariants as
 * ShowOnlyVariations. ByVariant and ByDocument keep their names. Both directions throw
 * NotSupportedException for values without a case.
 */
using System;

using BomView = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Members take implicit values in declaration order, from AllVariants at 0 to ByDocument at 4.
    /// </summary>
    internal enum VariantSelectionTypeData
    {
        /// <summary>
        /// No selection
        /// </summary>
        AllVariants,
        /// <summary>
        /// at design time: Show parameters for active variant
        /// </summary>
        /// <remarks>activevariant is configured outside of the BillOfMaterialsView</remarks>
        ByVariant,

        ShowAsColumns,
        ShowOnlyVariations,

        ByDocument,
    }

    /// <summary>
    /// used for conversion between <see cref="BomView.VariantSelectionType"/> and <see cref="VariantSelectionTypeData"/>
    /// </summary>
    internal static class VariantSelectionTypeDataExtensions
    {
        /// <summary>
        /// Example: a view set to WithVariants is saved as ShowAsColumns, which loads back as
        /// WithVariants. The five pairs are one to one, so a round trip keeps the value.
        /// </summary>
        public static VariantSelectionTypeData ToData(this BomView.VariantSelectionType obj)
        {
            switch (obj)
            {
                case BomView.VariantSelectionType.NoVariants: return VariantSelectionTypeData.AllVariants;
                case BomView.VariantSelectionType.ByVariant: return VariantSelectionTypeData.ByVariant;
                case BomView.VariantSelectionType.WithVariants: return VariantSelectionTypeData.ShowAsColumns;
                case BomView.VariantSelectionType.OnlyVariants: return VariantSelectionTypeData.ShowOnlyVariations;
                case BomView.VariantSelectionType.ByDocument: return VariantSelectionTypeData.ByDocument;
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Exact inverse of ToData; a stored number above 4 throws.
        /// </summary>
        public static BomView.VariantSelectionType ToObject(this VariantSelectionTypeData data)
        {
            switch (data)
            {
                case VariantSelectionTypeData.AllVariants: return BomView.VariantSelectionType.NoVariants;
                case VariantSelectionTypeData.ByVariant: return BomView.VariantSelectionType.ByVariant;
                case VariantSelectionTypeData.ShowAsColumns: return BomView.VariantSelectionType.WithVariants;
                case VariantSelectionTypeData.ShowOnlyVariations: return BomView.VariantSelectionType.OnlyVariants;
                case VariantSelectionTypeData.ByDocument: return BomView.VariantSelectionType.ByDocument;
                default: throw new NotSupportedException();
            }
        }
    }

}
