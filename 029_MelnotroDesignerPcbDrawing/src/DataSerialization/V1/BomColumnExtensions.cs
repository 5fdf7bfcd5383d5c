/*
 * Translates a bill-of-materials column type between the in-memory enumeration and its serialized
 * V1 counterpart, in both directions. ToBomColumnTypeData turns the in-memory value into the data
 * value, and ToBomColumnType turns it back. The two switches list the same member names, so a
 * listed column survives a write followed by a read unchanged. Both methods depend only on their
 * argument and keep no state. Neither accepts an unlisted value: each throws rather than guessing
 * a column.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Public, so code in other assemblies can call these mappings as well. It holds no fields, so
    /// each call depends only on its argument.
    /// </summary>
    public static class BomColumnExtensions
    {
        /// <summary>
        /// Maps each column by member name, not by numeric value, so the two enums may differ in
        /// order or numbering without changing the result. For example, BomColumnType.Rotation
        /// becomes BomColumnTypeData.Rotation whatever integer either one holds. A value with no
        /// arm here throws NotSupportedException instead of being stored. That includes a member
        /// added to BomColumnType without a matching arm, or an integer cast to the enum.
        /// </summary>
        public static BomColumnTypeData ToBomColumnTypeData(this BomColumnType columnType)
        {
            // A new column needs an arm here and a matching arm in ToBomColumnType below. If only
            // one side is added, that column either writes but fails to read back, or reads but
            // fails to write.
            return columnType switch
            {
                BomColumnType.Index => BomColumnTypeData.Index,
                BomColumnType.Pattern => BomColumnTypeData.Pattern,
                BomColumnType.Designator => BomColumnTypeData.Designator,
                BomColumnType.Quantity => BomColumnTypeData.Quantity,
                BomColumnType.Comment => BomColumnTypeData.Comment,
                BomColumnType.Description => BomColumnTypeData.Description,
                BomColumnType.SourceDesignator => BomColumnTypeData.SourceDesignator,
                BomColumnType.FootprintDescription => BomColumnTypeData.FootprintDescription,
                BomColumnType.Side => BomColumnTypeData.Side,
                BomColumnType.ComponentKind => BomColumnTypeData.ComponentKind,
                BomColumnType.IsBga => BomColumnTypeData.IsBga,
                BomColumnType.GroupNum => BomColumnTypeData.GroupNum,
                BomColumnType.Pins => BomColumnTypeData.Pins,
                BomColumnType.FpgaDisplayMode => BomColumnTypeData.FpgaDisplayMode,
                BomColumnType.SourceUniqueId => BomColumnTypeData.SourceUniqueId,
                BomColumnType.SourceHierarchicalPath => BomColumnTypeData.SourceHierarchicalPath,
                BomColumnType.SourceComponentLibrary => BomColumnTypeData.SourceComponentLibrary,
                BomColumnType.SourceFootprintLibrary => BomColumnTypeData.SourceFootprintLibrary,
                BomColumnType.SourceLibReference => BomColumnTypeData.SourceLibReference,
                BomColumnType.DefaultPcb3DModel => BomColumnTypeData.DefaultPcb3DModel,
                BomColumnType.ItemGuid => BomColumnTypeData.ItemGuid,
                BomColumnType.VaultGuid => BomColumnTypeData.VaultGuid,
                BomColumnType.RevisionGuid => BomColumnTypeData.RevisionGuid,
                BomColumnType.DesignItemId => BomColumnTypeData.DesignItemId,
                BomColumnType.IsConfigurableFootprint => BomColumnTypeData.IsConfigurableFootprint,
                BomColumnType.FootprintConfiguration => BomColumnTypeData.FootprintConfiguration,
                BomColumnType.Height => BomColumnTypeData.Height,
                BomColumnType.LocationX => BomColumnTypeData.LocationX,
                BomColumnType.LocationY => BomColumnTypeData.LocationY,
                BomColumnType.Rotation => BomColumnTypeData.Rotation,
                BomColumnType.Flipped => BomColumnTypeData.Flipped,
                BomColumnType.Parameters => BomColumnTypeData.Parameters,
                BomColumnType.Variation => BomColumnTypeData.Variation,
                _ => throw new NotSupportedException(),
            };
        }

        /// <summary>
        /// Inverse of ToBomColumnTypeData: reads a stored column type back into the in-memory
        /// enumeration by name. An unrecognized stored value throws NotSupportedException, so the
        /// caller learns of it instead of receiving a wrong column.
        /// </summary>
        public static BomColumnType ToBomColumnType(this BomColumnTypeData data)
        {
            // The discard arm also catches integers cast to the enum that have no named member,
            // which is how an unknown stored number would arrive here.
            return data switch
            {
                BomColumnTypeData.Index => BomColumnType.Index,
                BomColumnTypeData.Pattern => BomColumnType.Pattern,
                BomColumnTypeData.Designator => BomColumnType.Designator,
                BomColumnTypeData.Quantity => BomColumnType.Quantity,
                BomColumnTypeData.Comment => BomColumnType.Comment,
                BomColumnTypeData.Description => BomColumnType.Description,
                BomColumnTypeData.SourceDesignator => BomColumnType.SourceDesignator,
                BomColumnTypeData.FootprintDescription => BomColumnType.FootprintDescription,
                BomColumnTypeData.Side => BomColumnType.Side,
                BomColumnTypeData.ComponentKind => BomColumnType.ComponentKind,
                BomColumnTypeData.IsBga => BomColumnType.IsBga,
                BomColumnTypeData.GroupNum => BomColumnType.GroupNum,
                BomColumnTypeData.Pins => BomColumnType.Pins,
                BomColumnTypeData.FpgaDisplayMode => BomColumnType.FpgaDisplayMode,
                BomColumnTypeData.SourceUniqueId => BomColumnType.SourceUniqueId,
                BomColumnTypeData.SourceHierarchicalPath => BomColumnType.SourceHierarchicalPath,
                BomColumnTypeData.SourceComponentLibrary => BomColumnType.SourceComponentLibrary,
                BomColumnTypeData.SourceFootprintLibrary => BomColumnType.SourceFootprintLibrary,
                BomColumnTypeData.SourceLibReference => BomColumnType.SourceLibReference,
                BomColumnTypeData.DefaultPcb3DModel => BomColumnType.DefaultPcb3DModel,
                BomColumnTypeData.ItemGuid => BomColumnType.ItemGuid,
                BomColumnTypeData.VaultGuid => BomColumnType.VaultGuid,
                BomColumnTypeData.RevisionGuid => BomColumnType.RevisionGuid,
                BomColumnTypeData.DesignItemId => BomColumnType.DesignItemId,
                BomColumnTypeData.IsConfigurableFootprint => BomColumnType.IsConfigurableFootprint,
                BomColumnTypeData.FootprintConfiguration => BomColumnType.FootprintConfiguration,
                BomColumnTypeData.Height => BomColumnType.Height,
                BomColumnTypeData.LocationX => BomColumnType.LocationX,
                BomColumnTypeData.LocationY => BomColumnType.LocationY,
                BomColumnTypeData.Rotation => BomColumnType.Rotation,
                BomColumnTypeData.Flipped => BomColumnType.Flipped,
                BomColumnTypeData.Parameters => BomColumnType.Parameters,
                BomColumnTypeData.Variation => BomColumnType.Variation,
                _ => throw new NotSupportedException(),
            };
        }
    }

}
