/*
 * Represents one drill table row, built from a group of holes that share a HoleGroupingKey. The
 * constructor creates the row's DrillSymbol from the assigned code and sizes. It then fills each
 * column value from all holes in the group through DrillTableHelper.GetRowValue, formatting
 * numbers with the supplied converter. The values are computed once and exposed read-only as
 * objects.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;

public class DrillTableRowViewModel : ViewModelBase
{
    public DrillSymbolViewModel DrillSymbol
    {
        get; set;
    }

    public double DrillSymbolSize
    {
        get; set;
    }

    public HoleGroupingKey GroupingKey
    {
        get; set;
    }

    public object CountHoles { get; }

    public object HoleSize { get; }

    public object Plated { get; }

    public object HoleType { get; }

    public object DrillLayerPair { get; }

    public object PadShape { get; }

    public object ViaPad { get; }

    /// <summary>
    /// Drill table template.
    /// </summary>
    public object Template { get; }

    public object Description { get; }

    public object HoleTolerance { get; }

    public object HoleLength { get; }

    public object Angle { get; }

    public object Depth { get; }

    public object ViaStructureType { get; }

    public object ViaStructureDescription { get; }

    public DrillTableRowViewModel(HoleGroupingKey grouping,
        IEnumerable<LayerStackBoardHole> groupHoles, Func<double, bool, string> converter,
        int symbolCode, double symbolTableSize, double symbolViewSize, LineStyle lineStyle)
    {
        GroupingKey = grouping;
        // The groupHoles sequence is materialized once, so the fifteen GetRowValue calls below all
        // see the same holes without enumerating the source again.
        var items = groupHoles.ToArray();

        // No one listens yet, so the change checks in these setters only store the values.
        DrillSymbol = new DrillSymbolViewModel()
        {
            LineStyle = lineStyle,
            TableSize = symbolTableSize,
            ViewSize = symbolViewSize,
            Code = symbolCode
        };

        // Every column passes false as the converter's second argument, except Angle.
        CountHoles = DrillTableHelper.GetRowValue(items, DrillTableColumn.CountHoles, (x) => converter.Invoke(x, false));
        HoleSize = DrillTableHelper.GetRowValue(items, DrillTableColumn.HoleSize, (x) => converter.Invoke(x, false));
        Plated = DrillTableHelper.GetRowValue(items, DrillTableColumn.Plated, (x) => converter.Invoke(x, false));
        HoleType = DrillTableHelper.GetRowValue(items, DrillTableColumn.HoleType, (x) => converter.Invoke(x, false));
        DrillLayerPair = DrillTableHelper.GetRowValue(items, DrillTableColumn.DrillLayerPair, (x) => converter.Invoke(x, false));
        PadShape = DrillTableHelper.GetRowValue(items, DrillTableColumn.PadShape, (x) => converter.Invoke(x, false));
        ViaPad = DrillTableHelper.GetRowValue(items, DrillTableColumn.ViaPad, (x) => converter.Invoke(x, false));
        Template = DrillTableHelper.GetRowValue(items, DrillTableColumn.Template, (x) => converter.Invoke(x, false));
        Description = DrillTableHelper.GetRowValue(items, DrillTableColumn.Description, (x) => converter.Invoke(x, false));
        HoleTolerance = DrillTableHelper.GetRowValue(items, DrillTableColumn.HoleTolerance, (x) => converter.Invoke(x, false));
        HoleLength = DrillTableHelper.GetRowValue(items, DrillTableColumn.HoleLength, (x) => converter.Invoke(x, false));
        // Angle alone calls the converter with true, so its number is formatted differently from
        // the length-like columns.
        Angle = DrillTableHelper.GetRowValue(items, DrillTableColumn.Angle, (x) => converter.Invoke(x, true));
        Depth = DrillTableHelper.GetRowValue(items, DrillTableColumn.Depth, (x) => converter.Invoke(x, false));
        ViaStructureType = DrillTableHelper.GetRowValue(items, DrillTableColumn.ViaStructureType, (x) => converter.Invoke(x, false));
        ViaStructureDescription = DrillTableHelper.GetRowValue(items, DrillTableColumn.ViaStructureDescription, (x) => converter.Invoke(x, false));
    }

    public override void Dispose()
    {

    }
}
