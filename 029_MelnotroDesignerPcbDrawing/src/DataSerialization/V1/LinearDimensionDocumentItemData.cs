/*
 * Maps linear dimensions in both directions. ToData fills the linear-specific members and then
 * calls DimensionDocumentItemBaseData.FillFromObject for the shared settings. ToObject constructs
 * the item from Id, sets the same members, then calls the base FillObject. Arrow position, units
 * and text position are each stored twice, as an obsolete typed field and a nullable int V2 field,
 * and reading feeds the decoded obsolete value into the V2 conversion.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

internal static class LinearDimensionDocumentItemDataExtension
{
	public static LinearDimensionDocumentItemData ToData(this LinearDimensionDocumentItem obj, IFillDataEnvironment environment)
	{
		var data = new LinearDimensionDocumentItemData()
		{
			StartAnchor = SnapAnchorData.FromObject(obj.StartAnchor),
			EndAnchor = SnapAnchorData.FromObject(obj.EndAnchor),
			DimensionReferencePoint = obj.DimensionReferencePoint.ToData(),
			ExtensionsDirection = VectorDataExtensions.ToNonNullableData(obj.ExtensionsDirection),
			ArrowPosition = LinearDimensionArrowPositionDataConverter.ToData(obj.ArrowPosition),
			ArrowPositionV2 = obj.ArrowPosition.ToDataV2(),
			Units = MeasurementSystemDataConverter.ToData(obj.Units),
			UnitsV2 = obj.Units.ToDataV2(),
			TextPosition = LinearDimensionTextPositionDataConverter.ToData(obj.TextPosition),
			TextPositionV2 = obj.TextPosition.ToDataV2(),
			ShowAdditionalText = obj.ShowAdditionalText,
			AdditionalText = obj.AdditionalText,
			HasBrokenSnaps = obj.HasBrokenSnaps
		};
		// Adds the shared dimension settings and the generic item fields to the same record after
		// its own members are set.
		DimensionDocumentItemBaseData.FillFromObject(data, obj, environment);
		return data;
	}
}

/// <summary>
/// The contract name LinearDimension is the identifier in serialized data; renaming the class
/// leaves stored data readable, but changing this name does not.
/// </summary>
[DataContract(Name = "LinearDimension")]
internal class LinearDimensionDocumentItemData : DimensionDocumentItemBaseData
{

	#region Properties
	[DataMember] public SnapAnchorData StartAnchor { get; set; }
	[DataMember] public SnapAnchorData EndAnchor { get; set; }
	[DataMember] public PointData DimensionReferencePoint { get; set; }
	[DataMember] public VectorData ExtensionsDirection { get; set; }
	[DataMember, ObsoleteV19] public LinearDimensionArrowPositionData ArrowPosition { get; set; }
	[DataMember] public int? ArrowPositionV2 { get; set; }
	[DataMember, ObsoleteV19] public MeasurementSystemData Units { get; set; }
	[DataMember] public int? UnitsV2 { get; set; }
	[DataMember, ObsoleteV19] public LinearDimensionTextPositionData TextPosition { get; set; }
	[DataMember] public int? TextPositionV2 { get; set; }
	[DataMember] public bool ShowAdditionalText { get; set; }
	[DataMember] public string AdditionalText { get; set; }
	/// <summary>
	/// A stored flag, copied unchanged in both directions rather than recomputed from the anchors.
	/// </summary>
	[DataMember] public bool HasBrokenSnaps { get; set; }
	#endregion
	#region Mappers

	#region Data to Object
	/// <summary>
	/// The item must be constructed before FillObject, which casts it to DimensionDocumentItemBase
	/// and sets the shared settings on it.
	/// </summary>
	public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
	{
		var obj = new LinearDimensionDocumentItem(Id)
		{
			StartAnchor = SnapAnchorData.ToObject(StartAnchor),
			EndAnchor = SnapAnchorData.ToObject(EndAnchor),
			DimensionReferencePoint = DimensionReferencePoint.ToObject(),
			ExtensionsDirection = ExtensionsDirection.ToObject(),
			ArrowPosition = ArrowPositionV2.ToObject(ArrowPosition.ToObject()),
			Units = UnitsV2.ToObject(Units.ToObject()),
			TextPosition = TextPositionV2.ToObject(TextPosition.ToObject()),
			ShowAdditionalText = ShowAdditionalText,
			AdditionalText = AdditionalText,
			HasBrokenSnaps = HasBrokenSnaps
		};
		FillObject(obj, environment);
		return obj;
	}

	#endregion

	#endregion
}
