/*
 * Maps an axis scale document item to and from its data contract. ToData copies the grid, gap,
 * additional-line and text settings, the start and end snap anchors, the reference point, the
 * extension direction, the units and the broken-snaps flag. It then hands the shared dimension
 * members to the base class. ToObject reverses each field and calls FillObject last.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class AxisScaleDocumentItemDataExtension
{
    public static AxisScaleDocumentItemData ToData (
        this AxisScaleDocumentItem obj,
        IFillDataEnvironment environment)
    {
        var data = new AxisScaleDocumentItemData
        {
            LineGrid = obj.LineGrid,
            LineGap = obj.LineGap,
            AdditionalLineNumber = obj.AdditionalLineNumber,
            ShowAdditionalLines = obj.ShowAdditionalLines,
            RotateText = obj.RotateText,
            StartAnchor = SnapAnchorData.FromObject(obj.StartAnchor),
            EndAnchor = SnapAnchorData.FromObject(obj.EndAnchor),
            DimensionReferencePoint = obj.DimensionReferencePoint.ToData(),
            ExtensionsDirection = obj.ExtensionsDirection.ToNonNullableData(),
            Units = obj.Units.ToDataV2(),
            HasBrokenSnaps = obj.HasBrokenSnaps
        };

        DimensionDocumentItemBaseData.FillFromObject(data, obj, environment);
        return data;
    }
}

[DataContract (Name = "AxisScale")]
internal class AxisScaleDocumentItemData : DimensionDocumentItemBaseData
{
    [DataMember]
    public double LineGrid { get; set; }

    [DataMember]
    public double LineGap { get; set; }

    [DataMember]
    public int AdditionalLineNumber { get; set; }

    [DataMember]
    public bool ShowAdditionalLines { get; set; }

    [DataMember]
    public bool RotateText { get; set; }

    [DataMember]
    public SnapAnchorData StartAnchor { get; set; }

    [DataMember]
    public SnapAnchorData EndAnchor { get; set; }

    [DataMember]
    public PointData DimensionReferencePoint { get; set; }

    [DataMember]
    public VectorData ExtensionsDirection { get; set; }

    /// <summary>
    /// Holds the measurement system as its integer form, not as a legacy enum contract.
    /// </summary>
    [DataMember]
    public int Units { get; set; }

    [DataMember]
    public bool HasBrokenSnaps { get; set; }

    public override DrawingDocumentItem ToObject (DrawingDocumentPage page, IFillObjectEnvironment environment)
    {
        var axis = new AxisScaleDocumentItem(Id)
        {
            LineGrid = LineGrid,
            LineGap = LineGap,
            AdditionalLineNumber = AdditionalLineNumber,
            ShowAdditionalLines = ShowAdditionalLines,
            RotateText = RotateText,

            StartAnchor = StartAnchor.ToObject(),
            EndAnchor = EndAnchor.ToObject(),
            DimensionReferencePoint = DimensionReferencePoint.ToObject(false),
            ExtensionsDirection = VectorDataExtensions.ToObject(ExtensionsDirection),

            Units = Units.ToObject<MeasurementSystem>(),
            HasBrokenSnaps = HasBrokenSnaps
        };

        // Shared dimension members are applied after the axis-specific ones, on the same instance.
        FillObject(axis, environment);
        return axis;
    }
}
