/*
 * Converts a drill table board view into its serialized data object, filling each setting in both
 * its older form and its V2 form. Columns are written twice: the V2 dictionary holds every column,
 * while the older per-column fields are built only from columns whose enum value lies between 0
 * and 11. Style ids come from the fill environment, and the shared board-item fields are added
 * last.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class DrillTableBoardViewDataExtensions
    {
        /// <summary>
        /// Accepts enum values 0 through 11 inclusive; for example, 11 passes and 12 or -1 fail.
        /// </summary>
        public static bool SupportedV21Column(DrillTableColumn column)
        {
            return column >= 0 && (int)column <= 11;
        }

        public static DrillTableBoardViewData ToData(this DrillTableBoardView obj, IFillDataEnvironment environment)
        {
            // Materialized once so that the older column fields below all read the same filtered
            // set.
            var columns = obj.Columns.Where(x => SupportedV21Column(x.Key)).ToArray();
            var data = new DrillTableBoardViewData
            {
                Version = 3,
                Location = PointData.FromObject(obj.Location),
                Size = SizeData.FromObject(obj.Size),
                LineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.LineStyle),
                LabelFontStyleId = environment.FontStyleIdProvider.GetResourceId(obj.LabelFontStyle),
                UseDocumentFont = obj.UseDocumentFont,
                PadsVias = obj.PadsViasVisibility.ToData(),
                PadsViasV2 = obj.PadsViasVisibility.ToDataV2(),
                PlatedNonPlatedVisibility = obj.PlatedNonPlatedVisibility.ToData(),
                PlatedNonPlatedVisibilityV2 = obj.PlatedNonPlatedVisibility.ToDataV2(),
                EvenLineColor = ColorData.FromObject(obj.EvenLineColor),
                NonEvenLineColor = ColorData.FromObject(obj.NonEvenLineColor),
                LayerPair = obj.LayerPair.ToData(),
                TextColor = ColorData.FromObject(obj.TextColor),
                IsShowFooter = obj.IsShowFooter,
                HorizontalAlignment = obj.HorizontalAlignment.ToDataV2(),
                VerticalAlignment = obj.VerticalAlignment.ToDataV2(),
                ShowUnitNames = obj.ShowUnitNames,
                UnitsV1 = obj.Units.ToData(),
                UnitsV2 = obj.Units.ToDataV2(),
                UseDocumentUnits = obj.UseDocumentUnits,
                ValuePrecision = obj.ValuePrecision,
                ShowDualUnits = obj.ShowDualUnits,
                DualUnits = obj.DualUnits.ToData(),
                DualUnitsV2 = obj.DualUnits.ToDataV2(),
                UseDocumentDualUnits = obj.UseDocumentDualUnits,
                DualValuePrecision = obj.DualValuePrecision
            };
            // Includes every column, even those outside the older range, keyed by the V2
            // conversion.
            data.Columns = obj.Columns.ToDictionary(c => c.Key.ToDataV2(), c => c.Value.ToData());
            // Orders the columns by their stored Position, so positions 2, 0, 1 give the column at
            // 0 first. OrderBy is stable, so equal positions keep the source order.
            data.ColumnQueue = columns.OrderBy(c => c.Value.Position).Select(i => i.Key.ToData()).ToArray();
            // Filters the visible columns on their own, so a column can be visible here without
            // being in the column queue.
            data.VisibilityColumns = obj.VisibleColumns.Where(x => SupportedV21Column(x.Key)).Select(i => i.Key.ToData()).ToArray();
            data.ColumnNames = columns.ToDictionary(c => c.Key.ToData(), i => i.Value.Name);
            // Columns without a SortOrder get no entry, so an unsorted column is left out of the
            // rule.
            data.OrderRule = columns.Where(i => i.Value.SortOrder.HasValue).ToDictionary(i => i.Key.ToData(), i => i.Value.SortOrder.Value);
            data.ColumnAligns = columns.ToDictionary(c => c.Key.ToData(), i => i.Value.HAlign);
            data.ColumnWidths = columns.ToDictionary(c => c.Key.ToData(), i => i.Value.Width);
            data.Title = obj.Title.Title;
            data.IsShowTitle = obj.Title.IsShow;
            data.UseDocumentFontForTitle = obj.Title.UseDocumentFont;
            data.TitleFontStyleId = environment.GetResourceId(obj.Title.FontStyle);
            data.TitleTextColor = obj.Title.TextColor.ToData();
            // Runs after the drill table fields are set and adds the shared board-source data to
            // the same object.
            BoardSourceBaseData.FillData(data, obj, environment);

            return data;
        }
    }
}
