/*
 * Turns a stored drill-table board view back into a live DrillTableBoard, and converts drill-table
 * column settings in both directions. ToObject first copies the current fields into the new
 * object, preferring each nullable V2 field and passing the converted obsolete field along with
 * it. It then resolves line and font styles by id, runs the base FillObject, and adds a title
 * child if none exists yet. Next it applies Version-gated upgrades for units and precision, the
 * layer pair and the columns. UpdateColumns is called last, once Columns has been set on either
 * path.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Data.Serialization.V1.Document.Page.Item.Board;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Size = System.Windows.Size;

using DrillTableBoard = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableBoardView;
using DrillTableColumnInfoBase = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable.DrillTableColumnInfo;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "DrillTableBoardView")]
class DrillTableBoardViewData : BoardSourceBaseData
{
    [DataMember]
    public int Version { get; set; }

    [DataMember]
    public PointData Location { get; set; }

    [DataMember]
    public int LabelFontStyleId { get; set; }

    [DataMember]
    public int LineStyleId { get; set; }

    [DataMember, ObsoleteV16]
    public int MetricPrecision { get; set; }

    [DataMember, ObsoleteV16]
    public int ImperialPrecision { get; set; }

    [DataMember, ObsoleteV16]
    public bool ShowUnits { get; set; }

    [DataMember, ObsoleteV16]
    public MeasurementSystemsData Units { get; set; }

    [DataMember, ObsoleteV19]
    public MeasurementSystemData UnitsV1 { get; set; }
    [DataMember]
    public int? UnitsV2 { get; set; }

    [DataMember]
    public bool ShowUnitNames { get; set; }

    [DataMember]
    public bool UseDocumentUnits { get; set; }

    [DataMember]
    public int ValuePrecision { get; set; }

    [DataMember]
    public bool ShowDualUnits { get; set; }

    [DataMember, ObsoleteV19]
    public MeasurementSystemData DualUnits { get; set; }
    [DataMember]
    public int? DualUnitsV2 { get; set; }

    [DataMember]
    public bool UseDocumentDualUnits { get; set; }

    [DataMember]
    public int DualValuePrecision { get; set; }

    [DataMember]
    public bool UseDocumentFont { get; set; }

    [DataMember, ObsoleteV19]
    public PadsViasData PadsVias { get; set; }
    [DataMember]
    public int? PadsViasV2 { get; set; }

    [DataMember, ObsoleteV19]
    public PlatedNonPlatedData PlatedNonPlatedVisibility { get; set; }
    [DataMember]
    public int? PlatedNonPlatedVisibilityV2 { get; set; }

    [DataMember]
    public ColorData EvenLineColor { get; set; }

    [DataMember]
    public ColorData NonEvenLineColor { get; set; }

    [DataMember, ObsoleteV16]
    public string TopLayer { get; set; }

    [DataMember, ObsoleteV16]
    public string BottomLayer { get; set; }

    [DataMember]
    public DrillLayerPairData LayerPair { get; set; }

    [DataMember]
    public ColorData TextColor { get; set; }

    [DataMember, ObsoleteV16]
    public bool IsShowTitle { get; set; }

    [DataMember]
    public bool IsShowFooter { get; set; }

    [DataMember, ObsoleteV16]
    public string Title { get; set; }
    [DataMember, ObsoleteV16]
    public int TitleFontStyleId { get; set; }

    [DataMember, ObsoleteV16]
    public bool UseDocumentFontForTitle { get; set; }

    [DataMember, ObsoleteV16]
    public ColorData TitleTextColor { get; set; }

    [DataMember, ObsoleteV19]
    public DrillTableColumnData[] ColumnQueue { get; set; }

    [DataMember, ObsoleteV19]
    public DrillTableColumnData[] VisibilityColumns { get; set; }

    [DataMember, ObsoleteV19]
    public Dictionary<DrillTableColumnData, string> ColumnNames { get; set; }

    [DataMember, ObsoleteV19]
    public Dictionary<DrillTableColumnData, bool> OrderRule { get; set; }

    [DataMember, ObsoleteV19]
    public Dictionary<DrillTableColumnData, double> ColumnWidths { get; set; }

    [DataMember, ObsoleteV19]
    public Dictionary<DrillTableColumnData, HorizontalAlignment> ColumnAligns { get; set; }

    [DataMember]
    public Dictionary<int, DrillTableColumnInfoData> Columns { get; set; }

    [DataMember]
    public int? HorizontalAlignment { get; set; }

    [DataMember]
    public int? VerticalAlignment { get; set; }

    [DataMember]
    public SizeData Size { get; set; }

    public DrillTableBoardViewData()
    {
        // Both flags start as true on a newly constructed instance, so a title and footer are
        // shown unless stored data sets them otherwise.
        IsShowTitle = true;
        IsShowFooter = true;
    }

    public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
    {
        // A missing Size becomes an empty (0 x 0) Size. Each nullable V2 field is converted
        // together with its obsolete counterpart, which is given as the second argument to its
        // ToObject call, the same position where Left and Bottom are given for the alignments.
        var result =
            new DrillTableBoard(this.Id)
            {
                Location = this.Location.ToObject(),
                Size = this.Size?.ToObject() ?? new Size(),
                UseDocumentFont = this.UseDocumentFont,
                PadsViasVisibility = this.PadsViasV2.ToObject(this.PadsVias.ToObject()),
                PlatedNonPlatedVisibility = this.PlatedNonPlatedVisibilityV2.ToObject(this.PlatedNonPlatedVisibility.ToObject()),
                EvenLineColor = this.EvenLineColor.ToObject(),
                NonEvenLineColor = this.NonEvenLineColor.ToObject(),
                ShowUnitNames = this.ShowUnitNames,
                Units = this.UnitsV2.ToObject(this.UnitsV1.ToObject()),
                UseDocumentUnits = this.UseDocumentUnits,
                ValuePrecision = this.ValuePrecision,
                ShowDualUnits = this.ShowDualUnits,
                DualUnits = this.DualUnitsV2.ToObject(this.DualUnits.ToObject()),
                UseDocumentDualUnits = this.UseDocumentDualUnits,
                DualValuePrecision = this.DualValuePrecision,
                TextColor = this.TextColor.ToObject(),
                IsShowFooter = this.IsShowFooter,
                HorizontalAlignment = this.HorizontalAlignment.ToObject(Contracts.HorizontalAlignment.Left),
                VerticalAlignment = this.VerticalAlignment.ToObject(Contracts.VerticalAlignment.Bottom),
            };

        // A style id that the provider doesn't contain is skipped, leaving the property as the
        // constructor set it, not throwing.
        if (environment.LineStyleProvider.Contains(this.LineStyleId))
            result.LineStyle = environment.LineStyleProvider.GetResource(this.LineStyleId);

        if (environment.FontStyleProvider.Contains(this.LabelFontStyleId))
            result.LabelFontStyle = environment.FontStyleProvider.GetResource(this.LabelFontStyleId);

        this.FillObject(result, environment);

        // The title check runs after FillObject. If the item still has no Title, one is built from
        // the obsolete title fields. Its font and text colour are set only when the stored id
        // resolves or the colour is present.
        if (result.Title == null)
        {
            var title = new LinkedTextElementItem(nameof(result.Title))
            {
                IsShow = this.IsShowTitle,
                Title = this.Title,
                UseDocumentFont = this.UseDocumentFont
            };
            if (environment.FontStyleProvider.Contains(this.TitleFontStyleId))
                title.FontStyle = environment.FontStyleProvider.GetResource(this.TitleFontStyleId);

            if (this.TitleTextColor != null)
                title.TextColor = this.TitleTextColor.ToObject();

            result.AddChild(title);
        }

        // Version 0 data keeps units, dual units and precision in the older combined fields, so
        // these overwrite the values already set from UnitsV2, DualUnitsV2, ValuePrecision and
        // DualValuePrecision. ToPrecision chooses between ImperialPrecision and MetricPrecision
        // based on the stored Units.
        if (this.Version == 0)
        {
            this.Units.ToMeasurementSystem(out var value, out var dualValue, out var show);
            result.ShowDualUnits = show;
            result.Units = value;
            result.DualUnits = dualValue;

            this.Units.ToPrecision(this.ImperialPrecision, this.MetricPrecision, out var precision, out var dualPrecision);
            result.ValuePrecision = precision;
            result.DualValuePrecision = dualPrecision;
        }

        if (this.Version < 2)
        {
            // Before version 2 only layer names were stored. If either name is null, the layer
            // pair becomes null. Otherwise a pair is built with false and
            // CounterHoleDirection.None as its remaining arguments.
            result.LayerPair = this.TopLayer == null || this.BottomLayer == null
                ? null
                : new DrillLayerPair(this.TopLayer, this.BottomLayer, false, Interfaces.Data.Document.Board.LayerStack.CounterHoleDirection.None);
        }
        else
            result.LayerPair = this.LayerPair.ToObject();

        if (this.Version < 3)
        {
            // Before version 3 the column settings were spread over separate per-column
            // collections. Here they are merged into one info object per column. The capacity
            // equals the number of DrillTableColumn enum values.
            int pos = 0;
            Dictionary<DrillTableColumn, DrillTableColumnInfoBase> columns =
                new Dictionary<DrillTableColumn, DrillTableColumnInfoBase>(Enum.GetValues(typeof(DrillTableColumn)).Length);
            // Positions follow ColumnQueue order. For a queue of A, B, C with VisibilityColumns
            // holding A and C, the result is A at 0 visible, B at 1 hidden and C at 2 visible.
            foreach (DrillTableColumnData data in this.ColumnQueue)
            {
                string name = "";
                double width = 0;
                bool sortOrder = false;
                HorizontalAlignment align = Contracts.HorizontalAlignment.Left;
                // TryGetValue writes the type's default into its out variable when the key is
                // missing. A column with no stored name therefore gets null, and a width missing
                // from an existing dictionary gets 0. An alignment missing from an existing
                // dictionary gets the enum's default value. Only a null ColumnWidths or
                // ColumnAligns keeps the 0 width or Left alignment set above, because the
                // null-conditional call is then skipped.
                this.ColumnNames.TryGetValue(data, out name);
                this.ColumnAligns?.TryGetValue(data, out align);
                this.ColumnWidths?.TryGetValue(data, out width);
                // The return value of the OrderRule lookup is kept so that a column with no entry
                // gets a SortOrder of null, not false.
                bool b = this.OrderRule.TryGetValue(data, out sortOrder);

                var c =
                    new DrillTableColumnInfoBase()
                    {
                        Position = pos++,
                        Visible = this.VisibilityColumns.Contains(data),
                        Name = name,
                        HAlign = align,
                        VAlign = Contracts.VerticalAlignment.Bottom,
                        Width = width,

                        SortOrder = b ? sortOrder : null
                    };

                // Dictionary.Add throws if two queued entries convert to the same
                // DrillTableColumn.
                columns.Add(data.ToObject(), c);
            }
            result.Columns = columns;
        }
        else
            result.Columns = this.Columns.ToDictionarySafe(c => c.Key.ToObject<DrillTableColumn>(), c => c.Value.ToObject());

        result.UpdateColumns();

        return result;
    }
}

public static class DrillTableColumnInfoExtensions
{
    /// <summary>
    /// Horizontal alignment is written twice: as the enum in the obsolete Align field, and
    /// converted by ToDataV2 into the nullable HAlign.
    /// </summary>
    public static DrillTableColumnInfoData ToData(this DrillTableColumnInfoBase obj)
    {
        return new DrillTableColumnInfoData()
        {
            Name = obj.Name,
            Position = obj.Position,
            SortOrder = obj.SortOrder,
            Width = obj.Width,
            Align = obj.HAlign,
            HAlign = obj.HAlign.ToDataV2(),
            VAlign = obj.VAlign.ToDataV2(),
            Visible = obj.Visible
        };
    }

    public static DrillTableColumnInfoBase ToObject(this DrillTableColumnInfoData data)
    {
        // The nullable HAlign is converted with the obsolete Align as its second argument, and
        // VAlign with Bottom.
        return new DrillTableColumnInfoBase()
        {
            Name = data.Name,
            Position = data.Position,
            SortOrder = data.SortOrder,
            Width = data.Width,
            HAlign = data.HAlign.ToObject(data.Align),
            VAlign = data.VAlign.ToObject(VerticalAlignment.Bottom),
            Visible = data.Visible
        };
    }
}
