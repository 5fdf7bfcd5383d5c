/*
 * Turns bill-of-materials data into cell text by expanding column patterns, where each name
 * matched in a pattern is a column's default name. BaseBomPresenter holds the table logic and the
 * formatter, and converts a raw table value to text for a given column and row. GroupItemPresenter
 * fills cells for a group of components, and VariantBoardComponentPresenter does the same for
 * components grouped by variant. Rows of a named variant are passed to a new VariantValuePrinter,
 * which replaces the quantity, variation count and parameter values with the variant's own data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Board.BillOfMaterials.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

internal class BaseBomPresenter
{
    protected readonly IBomFormatter Formatter;
    protected readonly BillOfMaterialsLogic Logic;

    public BaseBomPresenter(BillOfMaterialsLogic bomLogic, IBomFormatter bomFormatter)
    {
        this.Logic = bomLogic;
        this.Formatter = bomFormatter;
    }

    /// <summary>
    /// The formatter supplies both the row's table index and the callback that turns dimensions
    /// into text for this conversion.
    /// </summary>
    protected string GetItemStringValue(object value, BomColumn column, RowKey rowKey)
    {
        return value.GetItemStringValue(column.BomColumnType, this.Formatter.GetRowTableIndex(rowKey), this.Formatter.GetItemDimensionString);
    }
}

internal class GroupItemPresenter : BaseBomPresenter
{
    /// <summary>
    /// Maps each column's default name to its column; if two columns share a name, the last one
    /// enumerated wins.
    /// </summary>
    private readonly Dictionary<string, BomColumn> columnsByNames;

    public GroupItemPresenter(BillOfMaterialsLogic logic, IBomFormatter formatter)
        : base(logic, formatter)
    {
        this.columnsByNames = new Dictionary<string, BomColumn>();
        foreach (var column in logic.GetAllPossibleColumns())
        {
            var columnName = column.GetDefaultName();
            this.columnsByNames[columnName] = column;
        }
    }

    /// <summary>
    /// Each name matched in the column's source pattern is replaced by that column's value for this
    /// group, with rowIndex as the 0-based row.
    /// </summary>
    public string FormatText(BomColumnInfo tableColumn, BomGroup group, int rowIndex)
    {
        var row = new RowKey(RowKey.RowType.Real, rowIndex);
        return tableColumn.SourcePattern.GetPatternValue(matchName => this.GetItemColumnString(matchName, row, group));
    }

    private string GetItemColumnString(string matchName, RowKey row, BomGroup group)
    {
        if (row.RowItemType != RowKey.RowType.Real)
        {
            return "";
        }

        // Names that match no column expand to an empty string.
        if (!this.columnsByNames.TryGetValue(matchName, out var column))
        {
            return "";
        }

        // A value the group formats itself takes precedence over the index and table lookups
        // below.
        if (group.SupportsFormattedValueFor(column))
        {
            return group.GetFormattedValue(column);
        }

        if (column.BomColumnType == BomColumnType.Index)
        {
            // The line number column shows the 1-based row number, e.g. row index 0 shows "1".
            return (row.Index + 1).ToString();
        }

        // Any other column is read from the table logic over all components in the group.
        var value = this.Logic.GetTableValue(row, column, group.Components);
        return this.GetItemStringValue(value, column, row);
    }
}

internal class VariantBoardComponentPresenter : BaseBomPresenter
{
    /// <summary>
    /// One value function per column default name; Dictionary.Add throws if two columns share a
    /// default name.
    /// </summary>
    private readonly Dictionary<string, Func<RowKey, IGrouping<VariantBoardComponent, VariantBoardComponent>, string>> actions;

    public VariantBoardComponentPresenter(BillOfMaterialsLogic logic, IBomFormatter formatter)
        : base(logic, formatter)
    {
        var allPossibleColumns = logic.GetAllPossibleColumns().ToArray();
        this.actions = new Dictionary<string, Func<RowKey, IGrouping<VariantBoardComponent, VariantBoardComponent>, string>>();
        foreach (var column in allPossibleColumns)
        {
            var columnName = column.GetDefaultName();
            var copyColumn = column;
            Func<RowKey, IGrouping<VariantBoardComponent, VariantBoardComponent>, string> action = (row, group) => this.GetRealItemValueString(group, logic, row, copyColumn);
            this.actions.Add(columnName, action);
        }
    }

    /// <summary>
    /// Rows whose variant key has no variant name read plain component values. Rows of a named
    /// variant go through a VariantValuePrinter, so variant-specific quantity and parameter values
    /// apply.
    /// </summary>
    private string GetRealItemValueString(IGrouping<VariantBoardComponent, VariantBoardComponent> group, BillOfMaterialsLogic logic, RowKey row, BomColumn column)
    {
        string value;
        if (group.Key.VariantName == null)
        {
            var variationValue = logic.GetTableValue(row, column, group.Select(g => g.BoardComponent));
            value = this.GetItemStringValue(variationValue, column, row);
        }
        else
        {
            var variantValues = new VariantValuePrinter(group, this.Logic, this.Formatter);
            value = variantValues.GetStringValue(row, column, group.Select(v => v.BoardComponent));
        }

        return value;
    }

    /// <summary>
    /// Only real rows are expanded; for any other row type the pattern is returned unchanged.
    /// </summary>
    public string GetPatternParsedString(string pattern, RowKey row, IGrouping<VariantBoardComponent, VariantBoardComponent> group)
    {
        var temp = pattern;
        if (row.RowItemType == RowKey.RowType.Real)
        {
            temp = pattern.GetPatternValue(Tuple.Create(row, group), this.GetItemColumnString);
        }

        return temp;
    }

    /// <summary>
    /// Unknown names, keys of another type and non-real rows leave the matched name itself in the
    /// text, whereas GroupItemPresenter writes an empty string.
    /// </summary>
    private string GetItemColumnString(string matchName, object key)
    {
        var temp = matchName;
        if (key is Tuple<RowKey, IGrouping<VariantBoardComponent, VariantBoardComponent>> t)
        {
            var row = t.Item1;
            if (row.RowItemType == RowKey.RowType.Real)
            {
                var group = t.Item2;
                if (this.actions.TryGetValue(matchName, out var action))
                {
                    temp = action(row, group);
                }
            }
        }

        return temp;
    }
}

internal class VariantValuePrinter : BaseBomPresenter
{
    public VariantValuePrinter(IGrouping<VariantBoardComponent, VariantBoardComponent> groupedVariable, BillOfMaterialsLogic logic, IBomFormatter formatter)
        : base(logic, formatter)
    {
        this.GroupedVariable = groupedVariable;
    }

    private IGrouping<VariantBoardComponent, VariantBoardComponent> GroupedVariable { get; }

    public string GetStringValue(RowKey rowKey, BomColumn column, IEnumerable<BoardComponent> group)
    {
        string stringValue;
        switch (column.BomColumnType)
        {
            case BomColumnType.Quantity:
                // A not-fitted variant shows the text "Not Fitted" instead of a count; otherwise
                // the count is the number of components in the group.
                if (this.GroupedVariable.Key.VariantParameters != null && this.GroupedVariable.Key.VariantParameters.Item1 == EDP.TVariationKind.eVariation_NotFitted)
                {
                    stringValue = "Not Fitted";
                }
                else
                {
                    stringValue = this.GroupedVariable.Count().ToString();
                }

                break;
            case BomColumnType.Variation:
                stringValue = this.GroupedVariable.Count().ToString();
                break;
            case BomColumnType.Parameters:
                if (rowKey.RowItemType == RowKey.RowType.Real && this.GroupedVariable.Key.VariantParameters != null)
                {
                    var parameterName = column.SchematicParameter;
                    // Looks up the column's schematic parameter by name in the variant's parameter
                    // list. If it is not found, control falls through to the ordinary table value
                    // below.
                    var namedTable = this.GroupedVariable.Key.VariantParameters.Item2.FirstOrDefault(t => t.Item1 == parameterName);
                    if (namedTable != null)
                    {
                        stringValue = this.GetItemStringValue(namedTable.Item2, column, rowKey);
                        break;
                    }
                }

                var value = this.Logic.GetTableValue(rowKey, column, group);
                stringValue = this.GetItemStringValue(value, column, rowKey);
                break;
            default:
                var regularValue = this.Logic.GetTableValue(rowKey, column, group);
                stringValue = this.GetItemStringValue(regularValue, column, rowKey);
                break;
        }

        return stringValue;
    }
}
