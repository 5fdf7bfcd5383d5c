/*
 * Turns an ordinate dimension item into its serializable record. Geometry is saved as the zero
 * anchor plus one snap anchor per measured point, and the text and tolerance settings are copied.
 * Units are written in both the older and the V2 form. Every style object becomes an id from the
 * save environment, which registers each style the first time it is seen.
 * DrawingDocumentItemData.FillData adds the common item fields last.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class OrdinateDimensionsItemDataExtension
    {
        public static OrdinateDimensionsItemData ToData(this OrdinateDimensionsItem obj, IFillDataEnvironment environment)
        {
            // DimensionAnchors and DimensionAnchorInfos are built from the same sequence in the
            // same order, so entry i of one describes entry i of the other; three anchors give two
            // arrays of length three. The zero line's length and direction are stored under the
            // BaseLine names.
            var result = new OrdinateDimensionsItemData
            {
                ZeroDimensionAnchor = SnapAnchorData.FromObject(obj.ZeroDimensionAnchor),
                DimensionAnchors = obj.DimensionAnchors.Select(a => SnapAnchorData.FromObject(a)).ToArray(),
                DimensionAnchorInfos = obj.DimensionAnchors.Select(a => obj.GetDimensionAnchorInfo(a).ToData()).ToArray(),
                BaseLineOffset = obj.ZeroLineLength,
                BaseLineDirection = obj.ZeroLineDirection.ToData(),
                ValuePrecision = obj.ValuePrecision,
                DualValuePrecision = obj.DualValuePrecision,
                TolerancePrecision = obj.TolerancePrecision,
                DualTolerancePrecision = obj.DualTolerancePrecision,
                TextSuffix = obj.TextSuffix,
                TextPrefix = obj.TextPrefix,
                ShowUnitNames = obj.ShowUnitNames,
                Units = obj.Units.ToData(),
                UnitsV2 = obj.Units.ToDataV2(),
                ShowDualUnits = obj.ShowDualUnits,
                DualUnits = obj.DualUnits.ToData(),
                DualUnitsV2 = obj.DualUnits.ToDataV2(),
                TextColor = obj.TextColor.ToData(),
                UseDocumentFont = obj.UseDocumentFont,
                FontStyleId = environment.GetResourceId(obj.FontStyle),
                ExtensionLineStyleId = environment.GetResourceId(obj.ExtensionLineStyle),
                ExtensionLinesOffset = obj.ExtensionLinesOffset,
                ExtensionLinesGap = obj.ExtensionLinesGap,
                ExtentionLineTextTransition = obj.ExtentionLineTextTransition,
                DimensionLineStyleId = environment.GetResourceId(obj.DimensionLineStyle),
                ArrowStyle = ArrowStyleData.FromObject(obj.ArrowStyle, 0),
                ToleranceTextColor = obj.ToleranceTextColor.ToData(),
                ToleranceUseDocumentFont = obj.ToleranceUseDocumentFont,
                ToleranceFontStyleId = environment.GetResourceId(obj.ToleranceFontStyle),
            };

            DrawingDocumentItemData.FillData(result, obj, environment);
            return result;
        }
    }
}
