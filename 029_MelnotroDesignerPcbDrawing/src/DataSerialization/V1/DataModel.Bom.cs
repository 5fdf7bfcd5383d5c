/*
 * Holds the V1 bill-of-materials types. BomColumnTypeData lists column kinds from Index (0) to
 * Variation, numbered by declaration order. BomDataSourceData chooses between Plate, Project and
 * ActiveBom, and BomViewSideData filters All, Top or Bottom.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

#region Using Directives

using System;
using JetBrains.Annotations;

#endregion

[ObsoleteV19]
public enum BomColumnTypeData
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

/// <summary>
/// Unlike the enums here, this struct has no ObsoleteV19 attribute. It groups three public nullable
/// component sequences, so a default instance holds three nulls.
/// </summary>
internal struct BomDataContainer17
{
    public IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BoardComponent>? BoardComponents;
    public IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BoardComponent>? ProjectComponents;
    public IEnumerable<Interfaces.Data.Document.Board.BillOfMaterials.BoardComponent>? ActiveBomComponents;
}

[ObsoleteV19]
internal enum BomDataSourceData
{
    Plate,
    Project,
    ActiveBom
}

[ObsoleteV19]
public enum BomViewSideData
{
    All,
    Top,
    Bottom
}
