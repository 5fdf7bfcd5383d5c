/*
 * Converts a layer stack legend view into its serialized data. Style resources are stored as ids
 * from the environment's providers, colors, sizes and scales go through their data types, and the
 * title object is flattened into separate fields. The source stack is looked up by id so that its
 * display name can be stored beside the id. Shared board-source fields are filled last by
 * BoardSourceBaseData.FillData.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class LayerStackLegendViewDataExtensions
    {
        public static LayerStackLegendViewData ToData(this LayerStackLegendView obj, IFillDataEnvironment environment)
        {
            BoardLayerStack stack = null;
            // If BoardData, LayerStack or Stacks is null, TryGetValue is skipped and stack stays
            // null; an unknown id also leaves it null.
            obj.BoardData?.LayerStack?.Stacks?.TryGetValue(obj.SourceStackId, out stack);

            // Units and dual units are each written twice, once through
            // MeasurementSystemDataConverter and once as V2 data. Version is set to the class's
            // CurrentVersion.
            var data = new LayerStackLegendViewData
            {
                Version = LayerStackLegendViewData.CurrentVersion,
                Location = VectorData.FromObject(obj.Location.ToVector()),
                LineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle),
                UseDocumentFont = obj.UseDocumentFont,
                TextFontStyleId = environment.FontStyleIdProvider.GetResourceId(obj.TextFontStyle),
                TextColor = ColorData.FromObject(obj.TextColor),
                ShowUnitNames = obj.ShowUnitNames,
                UnitsV1 = MeasurementSystemDataConverter.ToData(obj.Units),
                UnitsV2 = obj.Units.ToDataV2(),
                UseDocumentUnits = obj.UseDocumentUnits,
                ValuePrecision = obj.ValuePrecision,
                ShowDualUnits = obj.ShowDualUnits,
                DualUnits = MeasurementSystemDataConverter.ToData(obj.DualUnits),
                DualUnitsV2 = obj.DualUnits.ToDataV2(),
                UseDocumentDualUnits = obj.UseDocumentDualUnits,
                DualValuePrecision = obj.DualValuePrecision,
                ViewWidth = obj.ViewWidth,
                ShowTrueWidth = obj.ShowTrueWidth,
                ViewScale = ScaleData.FromObject(obj.ViewScale),
                MinLayerHeight = obj.MinLayerHeight,
                MaxLayerHeight = obj.MaxLayerHeight,
                ViewLayerHeight = obj.ViewLayerHeight,
                PrepregViewLayerHeight = obj.PrepregViewLayerHeight,
                CoreViewLayerHeight = obj.CoreViewLayerHeight,
                BetweenLayersSpace = obj.BetweenLayersSpace,
                RelationWidth = obj.RelationWidth,
                ViewLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.ViewLineStyle),
                HatchedLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.HatchedLineStyle),
                HatchSpace = obj.HatchSpace,
                IsShowHeader = obj.IsShowHeader,
                IsShowFooter = obj.IsShowFooter,
                DielectricLayerTextColor = ColorData.FromObject(obj.DielectricLayerTextColor),
                DielectricLayerTextFontStyleId = environment.FontStyleIdProvider.GetResourceId(obj.DielectricLayerTextFontStyle),
                SignalLayerTextColor = ColorData.FromObject(obj.SignalLayerTextColor),
                SignalLayerTextFontStyleId = environment.FontStyleIdProvider.GetResourceId(obj.SignalLayerTextFontStyle),
                UsualLayerTextColor = ColorData.FromObject(obj.UsualLayerTextColor),
                UsualLayerTextFontStyleId = environment.FontStyleIdProvider.GetResourceId(obj.UsualLayerTextFontStyle)
            };

            // The stack's name is stored when the stack was found; otherwise the id itself is
            // stored, so a missing stack with id S1 gives SourceStack S1.
            data.SourceStack = stack?.Name ?? obj.SourceStackId;
            data.SourceStackId = obj.SourceStackId;
            data.IsShowDrillPairs = obj.IsShowDrillPairs;
            data.IsAlignTableRows = obj.IsAlignTableRows;
            data.DrawBreakLine = obj.DrawBreakLine;
            data.Size = SizeData.FromObject(obj.Size);
            data.HorizontalAlignment = obj.HorizontalAlignment.ToDataV2();
            data.VerticalAlignment = obj.VerticalAlignment.ToDataV2();
            // The title's text, visibility, font choice, font style id and color are copied into
            // flat fields.
            data.Title = obj.Title.Title;
            data.IsShowTitle = obj.Title.IsShow;
            data.UseDocumentFontForTitle = obj.Title.UseDocumentFont;
            // The title font id comes from environment.GetResourceId, unlike the other fonts,
            // which use FontStyleIdProvider.
            data.TitleFontStyleId = environment.GetResourceId(obj.Title.FontStyle);
            data.TitleTextColor = obj.Title.TextColor.ToData();
            // Base fields shared with other board-source items are filled after the legend's own
            // fields.
            BoardSourceBaseData.FillData(data, obj, environment);
            return data;
        }
    }
}
