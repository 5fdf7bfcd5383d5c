/*
 * Serialized form of a radial dimension. Most enum settings appear twice: as an older typed member
 * marked ObsoleteV19 and as a nullable int V2 member. ToObject passes both forms of each setting
 * to Extensions.ToObject. Because the V2 members are nullable, a file written without them
 * deserializes with null there rather than zero. FillObject restores the fields shared by all
 * dimensions after the radial ones.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
	[DataContract(Name = "RadialDimension")]
	internal class RadialDimensionDocumentItemData : DimensionDocumentItemBaseData
	{
		[DataMember] public SnapAnchorData TargetAnchor { get; set; }

		[DataMember] [ObsoleteV19] public RadialDimensionArrowPositionData ArrowPosition { get; set; }

		[DataMember] public int? ArrowPositionV2 { get; set; }

		[DataMember] [ObsoleteV19] public MeasurementSystemData Units { get; set; }

		[DataMember] public int? UnitsV2 { get; set; }

		[DataMember] [ObsoleteV19] public RadialDimensionTextPositionData TextPosition { get; set; }

		[DataMember] public int? TextPositionV2 { get; set; }

		[DataMember] [ObsoleteV19] public RadialDimensionValueModeData ValueMode { get; set; }

		[DataMember] [ObsoleteV19] public int? ValueModeV2 { get; set; }

		[DataMember] public bool ShowAdditionalText { get; set; }

		[DataMember] public string AdditionalText { get; set; }

		[DataMember] public VectorData Leader { get; set; }

		[DataMember] [ObsoleteV19] public RadialDimensionElbowPositionData ElbowPosition { get; set; }

		[DataMember] public int? ElbowPositionV2 { get; set; }

		public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
		{
			// The target anchor and the leader are converted through static helpers, and the
			// additional text is copied as is, null included.
			var result = new RadialDimensionDocumentItem(Id)
			{
				TargetAnchor = SnapAnchorData.ToObject(TargetAnchor),
				ArrowPosition = Extensions.ToObject(ArrowPositionV2,
					RadialDimensionArrowPositionDataConverter.ToObject(ArrowPosition)),
				Units = Extensions.ToObject(UnitsV2, MeasurementSystemDataConverter.ToObject(Units)),
				TextPosition =
					Extensions.ToObject(TextPositionV2,
						RadialDimensionTextPositionDataConverter.ToObject(TextPosition)),
				ValueMode = Extensions.ToObject(ValueModeV2, RadialDimensionValueModeDataConverter.ToObject(ValueMode)),
				ElbowPosition = Extensions.ToObject(
					ElbowPositionV2,
					RadialDimensionElbowPositionDataConverter.ToObject(ElbowPosition)),
				ShowAdditionalText = ShowAdditionalText,
				AdditionalText = AdditionalText,
				Leader = VectorDataExtensions.ToObject(Leader)
			};

			FillObject(result, environment);
			return result;
		}
	}
}
