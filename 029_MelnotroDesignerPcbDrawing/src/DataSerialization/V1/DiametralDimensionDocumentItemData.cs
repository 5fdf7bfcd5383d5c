/*
 * Rebuilds a diametral dimension item from its serialized record. ToObject creates the item with
 * the record's Id and sets the diametral-specific values: the target anchor, the leader vector,
 * and the enum settings, which are stored as plain ints and cast back with ToObject<T>. It then
 * hands the item to the base FillObject for the settings that all dimensions share.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

/// <summary>
/// The contract name DiametralDimension, not the class name, identifies this record in serialized
/// data, so changing it stops existing data from matching this class.
/// </summary>
[DataContract(Name = "DiametralDimension")]
internal class DiametralDimensionDocumentItemData : DimensionDocumentItemBaseData
{

	#region Properties

	[DataMember] public SnapAnchorData TargetAnchor { get; set; }
	[DataMember] public int ArrowPosition { get; set; }
	[DataMember] public int Units { get; set; }
	[DataMember] public int TextPosition { get; set; }
	[DataMember] public bool ShowAdditionalText { get; set; }
	[DataMember] public string AdditionalText { get; set; }
	[DataMember] public VectorData Leader { get; set; }
	[DataMember] public int ElbowPosition { get; set; }
	#endregion

	#region Mappers

	#region Data to Object
	public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
	{
		var obj = new DiametralDimensionDocumentItem(Id)
		{
			TargetAnchor = SnapAnchorData.ToObject(TargetAnchor),
			ArrowPosition = ArrowPosition.ToObject<DiametralDimensionArrowPosition>(),
			Units = Units.ToObject<MeasurementSystem>(),
			TextPosition = TextPosition.ToObject<DiametralDimensionTextPosition>(),
			ElbowPosition = ElbowPosition.ToObject<DiametralDimensionElbowPosition>(),
			ShowAdditionalText = ShowAdditionalText,
			AdditionalText = AdditionalText,
			Leader = Leader.ToObject()
		};
		FillObject(obj, environment);
		return obj;
	}
	#endregion
	#endregion
}
