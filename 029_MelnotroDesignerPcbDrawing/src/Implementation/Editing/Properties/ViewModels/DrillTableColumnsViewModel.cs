/*
 * Builds the grid behind a drill table column editor. There is one row per column presenter from
 * the properties model's Columns, six cells per row, and header captions come from resources. The
 * index constants tie together the cell order, the headers and the text cell's dispatch. Through
 * them, the caption and width cells read and write the presenter's Name and WidthValue.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

/// <summary>
/// Text cell for the caption and width columns. Any other column index shows empty text and ignores
/// edits.
/// </summary>
public class DrillTableColumnsTextCell : FastGridOneBlockCellBase
{
    private GridColumnItemPresenter columnsInfo;

    public DrillTableColumnsTextCell(GridColumnItemPresenter columnsInfo, int index,
        int rowIndex, DrillTableColumnsViewModel owner) :
        base(index, rowIndex, owner)
    {
        this.columnsInfo = columnsInfo;
    }

    public override string TextData => Column switch
	{
		DrillTableColumnsViewModel.DrillTableCaptionColumn => columnsInfo.Name,
		DrillTableColumnsViewModel.DrillTableWidthColumn => columnsInfo.WidthValue,
		_ => string.Empty,
	};

    /// <summary>
    /// A null value stores null. Assignments to other columns are silently dropped.
    /// </summary>
    public override void SetValue(object value)
    {
        switch (Column)
        {
            case DrillTableColumnsViewModel.DrillTableCaptionColumn:
                columnsInfo.Name = value?.ToString();
                break;
            case DrillTableColumnsViewModel.DrillTableWidthColumn:
                columnsInfo.WidthValue = value?.ToString();
                break;
        }
    }
}

public class DrillTableColumnsViewModel : TableColumnsViewModelBase
{
    /// <summary>
    /// Must equal the number of cells AddRowCells adds per row.
    /// </summary>
    private const int ColumnsCount = 6;

    /// <summary>
    /// These indexes match the order of cells in AddRowCells and the header switch, so a change to
    /// one needs the same change in the others.
    /// </summary>
    public const int DrillTableVisibleColumn = 0;
    public const int DrillTableCaptionColumn = 1;
    public const int DrillTableHAlignColumn = 2;
    public const int DrillTableVAlignColumn = 3;
    public const int DrillTableWidthColumn = 4;
    public const int DrillTableOrderColumn = 5;

    public DrillTableColumnsViewModel(BoardDrillTablePropertiesViewModel model)
        : base(model.Columns)
    { }

    protected override void AddRowCells(List<IFastGridCell> row, int rowNum)
    {
        // The cast assumes each item is a GridColumnItemPresenter; any other type throws
        // InvalidCastException.
        var columnsInfo = (GridColumnItemPresenter)Items.Items[rowNum];
        row.Add(new FastGridVisibleColumn(columnsInfo, DrillTableVisibleColumn, rowNum, this));
        row.Add(new DrillTableColumnsTextCell(columnsInfo, DrillTableCaptionColumn, rowNum, this));
        row.Add(new FastGridAlignColumn(columnsInfo, DrillTableHAlignColumn, rowNum, this));
        row.Add(new FastGridVAlignColumn(columnsInfo, DrillTableVAlignColumn, rowNum, this));
        row.Add(new DrillTableColumnsTextCell(columnsInfo, DrillTableWidthColumn, rowNum, this));
        row.Add(new FastGridSortOrderColumn(columnsInfo, DrillTableOrderColumn, rowNum, this));
    }

    public override int ColumnCount => ColumnsCount;

    /// <summary>
    /// The visible column (0) has no header text. It falls through to the empty string, as do
    /// out-of-range indexes.
    /// </summary>
    public override string GetColumnHeaderText(int column) =>
        column switch
        {
            DrillTableCaptionColumn => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Caption,
            DrillTableHAlignColumn => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Horizontal,
            DrillTableVAlignColumn => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Vertical,
            DrillTableWidthColumn => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Width,
            DrillTableOrderColumn => Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Order,
            _ => string.Empty,
        };
}
