/*
 * Converts board assembly information between its runtime form and a data contract for storage, in
 * both directions. ToData takes the bounds, thickness, component types, holes, UI filter and route
 * tool path layer from the object, but takes the board outline, cutouts, variants and last-update
 * date from environment.SourceDocument.BoardData. ToObject rebuilds the assembly information and
 * passes the stored date to the environment. ToBoardGeometryObject rebuilds the outline geometry
 * from the same data.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "BoardAssemblyInformation")]
internal class BoardAssemblyInformationData : DrawingDocumentObjectBaseData
{
    [DataMember]
    public RectData BoardOutlineBounds { get; set; }

    [DataMember]
    public RectData BoardBoundsTop { get; set; }

    [DataMember]
    public RectData BoardBoundsRight { get; set; }

    [DataMember]
    public RectData BoardBoundsBack { get; set; }

    [DataMember]
    public double BoardThickness { get; set; }

    [DataMember]
    [ObsoleteV19]
    public DrawingContourData BoardOutline { get; set; }

    [DataMember]
    [ObsoleteV19]
    public DrawingContourData[] Cutouts { get; set; }

    [DataMember]
    public DrawingComponentTypeData[] ComponentTypes { get; set; }

    [DataMember]
    public DrawingBoardHoleData[] Holes { get; set; }

    [DataMember]
    public VariantData[] Variants { get; set; }

    [DataMember]
    [ObsoleteV19]
    public ComponentDisplayPropertiesUiFilterData DefaultUiFilter { get; set; } // Obsolete v19 - replaced with DefaultUiFilterV2

    /// <summary>
    /// Filled from the same runtime filter as DefaultUiFilter. On load, both forms are handed to
    /// the DefaultUiFilterV2.ToObject extension, which settles which one the result comes from.
    /// </summary>
    [DataMember]
    public int? DefaultUiFilterV2 { get; set; }

    /// <summary>
    /// Nullable, so data without this member still loads. ToObject maps both null and 0 to 0.
    /// </summary>
    [DataMember]
    public uint? RouteToolPathLayerId { get; set; }

    /// <summary>
    /// ToData stores DateTime.MinValue when the source board has no date, so this value is always
    /// set on save.
    /// </summary>
    [DataMember]
    [ObsoleteV19]
    public DateTime LastUpdate { get; set; }

    [ObsoleteV16]
    [DataMember]
    public BoardLayerPrimitivesGeometryData[] LayersGeometry { get; set; }

    [DataMember]
    public WireBondingData WireBonding { get; set; }

    /// <summary>
    /// Requires environment.SourceDocument.BoardData and its BoardGeometry to be non-null. Cutouts,
    /// ComponentTypes and Holes must be non-null, because Select throws on a null source. Variants
    /// is the one collection allowed to end up null, which happens when BillOfMaterials or its
    /// Variants is null.
    /// </summary>
    public static BoardAssemblyInformationData ToData(BoardAssemblyInformation obj, IFillDataEnvironment environment)
    {
        var result = new BoardAssemblyInformationData
        {
            BoardOutlineBounds = RectData.FromObject(obj.BoardOutlineBounds),
            BoardBoundsTop = RectData.FromObject(obj.BoardBoundsTop),
            BoardBoundsRight = RectData.FromObject(obj.BoardBoundsRight),
            BoardBoundsBack = RectData.FromObject(obj.BoardBoundsBack),
            BoardThickness = obj.BoardThickness,
            BoardOutline = DrawingContourData.FromObject(environment.SourceDocument.BoardData.BoardGeometry.BoardOutline),
            Cutouts = environment.SourceDocument.BoardData.BoardGeometry.Cutouts.Select(x => DrawingContourData.FromObject(x)).ToArray(),
            ComponentTypes = obj.ComponentTypes.Select(i => DrawingComponentTypeData.FromObject(i, environment)).ToArray(),
            Holes = obj.Holes.Select(x => DrawingBoardHoleData.FromObject(x)).ToArray(),
            Variants = environment.SourceDocument.BoardData.BillOfMaterials?.Variants?.Select(VariantData.FromObject).ToArray(),
            DefaultUiFilter = obj.DefaultUiFilter.ToData(),
            DefaultUiFilterV2 = obj.DefaultUiFilter.ToDataV2<ComponentDisplayPropertiesUiFilter>(),
            RouteToolPathLayerId = obj.RouteToolPathLayerId,
            LastUpdate = environment.SourceDocument.BoardData.LastUpdate ?? DateTime.MinValue
        };

        return result;
    }

    /// <summary>
    /// ComponentTypes and Holes must be non-null arrays here, or Select throws. Each component type
    /// needs both the document and the environment to convert.
    /// </summary>
    public BoardAssemblyInformation ToObject(DrawingDocument document, IFillObjectEnvironment environment)
    {
        var result = new BoardAssemblyInformation
        {
            BoardOutlineBounds = BoardOutlineBounds.ToObject(),
            BoardBoundsTop = BoardBoundsTop.ToObject(),
            BoardBoundsRight = BoardBoundsRight.ToObject(),
            BoardBoundsBack = BoardBoundsBack.ToObject(),
            BoardThickness = BoardThickness,
            ComponentTypes = ComponentTypes.Select(x => x.ToObject(document, environment)).ToArray(),
            Holes = Holes.Select(x => x.ToObject()).ToArray(),
            DefaultUiFilter = DefaultUiFilterV2.ToObject(DefaultUiFilter.ToObject()),
            RouteToolPathLayerId = 0
        };

        // Receives DateTime.MinValue when the saved board had no date, because ToData wrote that
        // value as a placeholder.
        environment.AddUpdateDate(LastUpdate);

        // The initializer already set 0, so only a stored non-zero value replaces it. For example,
        // null or 0 gives 0, and 7 gives 7.
        if (RouteToolPathLayerId.HasValue)
        {
            if (RouteToolPathLayerId.Value > 0)
            {
                result.RouteToolPathLayerId = RouteToolPathLayerId.Value;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds only the outline bounds, outline and cutouts. Cutouts must be non-null or Select
    /// throws.
    /// </summary>
    public BoardGeometryInformation ToBoardGeometryObject(DrawingDocument document, IFillObjectEnvironment environment)
    {
        var result = new BoardGeometryInformation
        {
            BoardOutlineBounds = BoardOutlineBounds.ToObject(),
            BoardOutline = BoardOutline.ToObject(),
            Cutouts = Cutouts.Select(x => x.ToObject()).ToArray()
        };

        return result;
    }
}
