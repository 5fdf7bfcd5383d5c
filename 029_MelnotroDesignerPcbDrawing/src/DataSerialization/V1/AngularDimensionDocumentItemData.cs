/*
 * Converts an angular dimension document item to and from its serializable data contract. ToData
 * copies the anchors, the two sectors, the text location and the arrow and elbow positions, then
 * lets the dimension base class fill the shared members. ToObject rebuilds the item from the same
 * fields and calls FillObject last. Arrow and elbow positions are written twice, once as a legacy
 * enum contract and once as a nullable integer.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class AngularDimensionDocumentItemDataExtensions
{
    public static AngularDimensionDocumentItemData ToData (
        this AngularDimensionDocumentItem obj,
        IFillDataEnvironment environment)
    {
        var data = new AngularDimensionDocumentItemData
        {
            LineAnchor1 = SnapAnchorData.FromObject(obj.LineAnchor1),
            LineAnchor2 = SnapAnchorData.FromObject(obj.LineAnchor2),

            TargetSector = obj.TargetSector.ToData(),
            SelectionSector = obj.SelectionSector.ToData(),

            ArrowPosition = obj.ArrowPosition.ToData(),
            ArrowPositionV2 = obj.ArrowPosition.ToDataV2(),

            ElbowPosition = obj.ElbowPosition.ToData(),
            ElbowPositionV2 = obj.ElbowPosition.ToDataV2(),

            TextLocation = obj.TextLocation.ToData()
        };

        // The base fill runs after the type-specific members are set, on the same data object, so
        // both parts end up in one contract.
        DimensionDocumentItemBaseData.FillFromObject(data, obj, environment);
        return data;
    }
}

[DataContract (Name = "AngularDimension")]
internal class AngularDimensionDocumentItemData : DimensionDocumentItemBaseData
{
    [DataMember]
    public SnapAnchorData LineAnchor1 { get; set; }

    [DataMember]
    public SnapAnchorData LineAnchor2 { get; set; }

    [DataMember]
    [ObsoleteV19]
    public AngularDimensionArrowPositionData ArrowPosition { get; set; }

    [DataMember]
    public int? ArrowPositionV2 { get; set; }

    [DataMember]
    [ObsoleteV19]
    public AngularDimensionElbowPositionData ElbowPosition { get; set; }

    [DataMember]
    public int? ElbowPositionV2 { get; set; }

    // can be null in older reports
    [DataMember]
    public VectorData TextLocation { get; set; }

    [DataMember]
    public AngularDimensionSectorData TargetSector { get; set; }

    [DataMember]
    public AngularDimensionSectorData SelectionSector { get; set; }

    public override DrawingDocumentItem ToObject (DrawingDocumentPage page, IFillObjectEnvironment environment)
    {
        var dimension = new AngularDimensionDocumentItem(Id)
        {
            LineAnchor1 = LineAnchor1.ToObject(),
            LineAnchor2 = LineAnchor2.ToObject(),

            ArrowPosition = ArrowPositionV2.ToObject(ArrowPosition.ToObject()),
            ElbowPosition = ElbowPositionV2.ToObject(ElbowPosition.ToObject()),


            TextLocation = TextLocation.ToObject(),
            TargetSector = TargetSector.ToObject(),
            SelectionSector = SelectionSector.ToObject()
        };

        // Shared members are filled on the already built item, as FillFromObject does on the write
        // side.
        FillObject(dimension, environment);
        return dimension;
    }
}
