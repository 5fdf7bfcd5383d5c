/*
 * Enumerates the columns a bill-of-materials table can show: identity and counts, library and
 * vault sources, placement such as location, rotation and flipping, then parameters and variation.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

/// <summary>
/// The declared default, Index, is also member zero, the value an unset field of this enum holds.
/// </summary>
[DefaultValue(Index)]
public enum BomColumnType
{
    Index,
    Pattern,
    Designator,
    Quantity,
    Comment,
    Description,
    SourceDesignator,
    FootprintDescription,
    Side,
    ComponentKind,
    IsBga,
    GroupNum,
    Pins,
    FpgaDisplayMode,
    SourceUniqueId,
    SourceHierarchicalPath,
    SourceComponentLibrary,
    SourceFootprintLibrary,
    SourceLibReference,
    DefaultPcb3DModel,
    ItemGuid,
    VaultGuid,
    RevisionGuid,
    DesignItemId,
    IsConfigurableFootprint,
    FootprintConfiguration,
    Height,
    LocationX,
    LocationY,
    Rotation,
    Flipped,
    Parameters,
    Variation
}
