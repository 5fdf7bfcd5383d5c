/*
 * Builds the record saved for a radial dimension. Every enum setting is written in both forms, the
 * older converter value and the V2 integer, so the record carries both members that
 * RadialDimensionDocumentItemData.ToObject reads back. After the radial fields,
 * DimensionDocumentItemBaseData.FillFromObject adds the fields common to dimensions, using the
 * same environment.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class RadialDimensionDocumentItemDataExtensions
    {
        public static RadialDimensionDocumentItemData ToData(
            this RadialDimensionDocumentItem obj,
            IFillDataEnvironment environment)
        {
            var result = new RadialDimensionDocumentItemData
            {
                TargetAnchor = SnapAnchorData.FromObject(obj.TargetAnchor),
                ArrowPosition = RadialDimensionArrowPositionDataConverter.ToData(obj.ArrowPosition),
                ArrowPositionV2 = obj.ArrowPosition.ToDataV2(),
                Units = MeasurementSystemDataConverter.ToData(obj.Units),
                UnitsV2 = obj.Units.ToDataV2(),
                TextPosition =
                    RadialDimensionTextPositionDataConverter
                        .ToData(obj.TextPosition),
                TextPositionV2 = obj.TextPosition.ToDataV2(),
                ValueMode = RadialDimensionValueModeDataConverter.ToData(obj.ValueMode),
                ValueModeV2 = obj.ValueMode.ToDataV2(),
                ElbowPosition = RadialDimensionElbowPositionDataConverter.ToData(obj.ElbowPosition),
                ElbowPositionV2 = obj.ElbowPosition.ToDataV2(),
                ShowAdditionalText = obj.ShowAdditionalText,
                AdditionalText = obj.AdditionalText,
                Leader = obj.Leader.ToData()
            };

            // This runs after the initializer, so the record already holds the radial fields when
            // the shared dimension fields are added.
            DimensionDocumentItemBaseData.FillFromObject(result, obj, environment);

            return result;
        }
    }
}
