using System;

using Interfaces = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials.BillOfMaterialsView;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Data names differ from the contract names; they are paired by the switches below, not by
    /// number.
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
    /// used for conversion between <see cref="Interfaces.VariantSelectionType"/> and <see cref="VariantSelectionTypeData"/>
    /// </summary>
    internal static class VariantSelectionTypeDataExtensions
    {
        /// <summary>
        /// NoVariants is stored as AllVariants, WithVariants as ShowAsColumns and OnlyVariants as
        /// ShowOnlyVariations; any other value throws NotSupportedException.
        /// </summary>
        public static VariantSelectionTypeData ToData(this Interfaces.VariantSelectionType obj)
        {
            switch (obj)
            {
                case Interfaces.VariantSelectionType.NoVariants: return VariantSelectionTypeData.AllVariants;
                case Interfaces.VariantSelectionType.ByVariant: return VariantSelectionTypeData.ByVariant;
                case Interfaces.VariantSelectionType.WithVariants: return VariantSelectionTypeData.ShowAsColumns;
                case Interfaces.VariantSelectionType.OnlyVariants: return VariantSelectionTypeData.ShowOnlyVariations;
                case Interfaces.VariantSelectionType.ByDocument: return VariantSelectionTypeData.ByDocument;
                default: throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Reverse of the mapping above; an unknown stored number throws, failing the load.
        /// </summary>
        public static Interfaces.VariantSelectionType ToObject(this VariantSelectionTypeData data)
        {
            switch (data)
            {
                case VariantSelectionTypeData.AllVariants: return Interfaces.VariantSelectionType.NoVariants;
                case VariantSelectionTypeData.ByVariant: return Interfaces.VariantSelectionType.ByVariant;
                case VariantSelectionTypeData.ShowAsColumns: return Interfaces.VariantSelectionType.WithVariants;
                case VariantSelectionTypeData.ShowOnlyVariations: return Interfaces.VariantSelectionType.OnlyVariants;
                case VariantSelectionTypeData.ByDocument: return Interfaces.VariantSelectionType.ByDocument;
                default: throw new NotSupportedException();
            }
        }
    }

}
