using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

/// <summary>
/// How the board's bill of materials is shown: the column names, the column aliases of each data
/// set, the grouped rows for a set of options and the value of a column for a row. It reads the
/// bill of materials of the board data it belongs to (<see cref="Information"/>).
/// </summary>
public class BillOfMaterialsLogic
{
    /// <summary>
    /// Components with the same comment and footprint share a row.
    /// </summary>
    public static IEnumerable<BomColumn> DefaultGroupPattern { get; } =
        new[] { new BomColumn(BomColumnType.Comment), new BomColumn(BomColumnType.Pattern) };

    private readonly Dictionary<BomColumn, string> columnNames;

    public BillOfMaterialsLogic()
    {
        columnNames = System.Enum.GetValues(typeof(BomColumnType)).OfType<BomColumnType>()
            .Except(new[] { BomColumnType.Parameters, BomColumnType.Variation })
            .Select(t => new BomColumn(t))
            .ToDictionary(c => c, c => c.GetDefaultName());
    }

    /// <summary>
    /// The bill of materials this logic reads; set by the board data that holds both.
    /// </summary>
    public BillOfMaterialsInformation Information { get; set; }

    /// <summary>
    /// Raised when the BOM options of a table change, so the items that show BOM data refresh.
    /// </summary>
    public event EventHandler OptionsChanged;

    /// <summary>
    /// The sender is passed on as the event's sender (null: the logic itself).
    /// </summary>
    public void NotifyOptionsChanged(object sender)
    {
        OptionsChanged?.Invoke(sender ?? this, EventArgs.Empty);
    }

    public IEnumerable<KeyValuePair<BomColumn, string>> ColumnNames => columnNames;

    public void SetColumnName(BomColumn column, string name) => columnNames[column] = name;

    /// <summary>
    /// The line number and every column a row of the retrieved data has a value for.
    /// </summary>
    public IEnumerable<BomColumn> GetAllPossibleColumns()
    {
        var available = Information?.BomData.AvailableColumns ?? Enumerable.Empty<BomColumn>();
        return new[] { BomColumn.LineNumber }.Union(available);
    }

    /// <summary>
    /// The rows retrieved for the options; none while they were not retrieved.
    /// </summary>
    public IEnumerable<BomGroup> GetGroupedComponents(BomOptions options)
    {
        if (Information != null && Information.TryGetData(options, out var data))
            return data.Rows;
        return Enumerable.Empty<BomGroup>();
    }

    public IEnumerable<BomGroup> GetGroupedComponents(BomDataSource dataSource, string variant)
        => GetGroupedComponents(new BomOptions(dataSource, variant));

    /// <summary>
    /// The value of the column for the components of a row: the row number for the line number,
    /// the named parameter of the first component for a parameter column, else the value the
    /// components give (all designators, the count, or the first component's field).
    /// </summary>
    public object GetTableValue(RowKey row, BomColumn column, IEnumerable<BoardComponent> components)
    {
        switch (column.BomColumnType)
        {
            case BomColumnType.Index:
                return row.Index;
            case BomColumnType.Parameters:
                return components.FirstOrDefault()?.NamedParameters.GetDisplayValue(column, null);
            default:
                return components.GetValueByColumn(row.Index, column);
        }
    }

    public string GetColumnAlias(BomOptions options, BomColumnInfo column)
    {
        if (column == null || Information == null || !Information.TryGetData(options, out var data))
            return null;
        return data.Aliases.TryGetValue(column.Name, out var alias) && !string.IsNullOrEmpty(alias) ? alias : null;
    }

    /// <summary>
    /// An empty alias removes it. Does nothing while no data was retrieved for the options.
    /// </summary>
    public void SetColumnAlias(BomOptions options, string columnName, string alias)
    {
        if (Information == null || !Information.TryGetData(options, out var data))
            return;
        if (string.IsNullOrEmpty(alias))
            data.Aliases.Remove(columnName);
        else
            data.Aliases[columnName] = alias;
    }

    public BillOfMaterialsLogic Clone()
    {
        var clone = new BillOfMaterialsLogic { Information = Information };
        foreach (var name in columnNames)
            clone.columnNames[name.Key] = name.Value;
        return clone;
    }
}
