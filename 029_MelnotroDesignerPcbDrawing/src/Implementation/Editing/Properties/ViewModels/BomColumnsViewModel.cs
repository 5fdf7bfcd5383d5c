/*
 * Defines the seven-column BOM column table. The constants are column indices shared with the cell
 * classes, AddRowCells builds one row of cells per presenter, and header texts come from the
 * resource labels. The rows come from the owner's AvailableColumns through the base class.
 */
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;
using System.Collections.Generic;
using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class BomColumnsViewModel : TableColumnsViewModelBase
{
    /// <summary>
    /// Must equal the number of cells AddRowCells adds per row, matching the index constants 0
    /// through 6.
    /// </summary>
    private const int ColumnsCount = 7;

    public const int BomVisibleColumn = 0;
    public const int BomSourceColumn = 1;
    public const int BomNameColumn = 2;
    public const int BomAliasColumn = 3;
    public const int BomAlignColumn = 4;
    public const int BomWidthColumn = 5;
    public const int BomOrderColumn = 6;

    public BomColumnsViewModel(BillOfMaterialsPropertiesViewModel model)
        : base(model.AvailableColumns)
    {
    }

    protected override void AddRowCells(List<IFastGridCell> row, int rowNum)
    {
        // Every item in the list must be a BomColumnInfoPresenter, or the cast throws
        // InvalidCastException.
        BomColumnInfoPresenter item = (BomColumnInfoPresenter)Items.Items[rowNum];
        // Cells are added in index order, so a cell's position in the row matches its column
        // constant; the visible, align and order cells take this view model directly, while the
        // others reach it through the presenter's owner.
        row.Add(new FastGridVisibleColumn(item, BomVisibleColumn, rowNum, this));
        row.Add(new BomColumnsImageCell(item, BomSourceColumn, rowNum));
        row.Add(new BomColumnsTextCell(item, BomNameColumn, rowNum));
        row.Add(new BomColumnsTextCell(item, BomAliasColumn, rowNum));
        row.Add(new FastGridAlignColumn(item, BomAlignColumn, rowNum, this));
        row.Add(new BomColumnsTextCell(item, BomWidthColumn, rowNum));
        row.Add(new FastGridSortOrderColumn(item, BomOrderColumn, rowNum, this));
    }

    #region Overriden

    public override int ColumnCount
    {
        get { return ColumnsCount; }
    }

    public override string GetColumnHeaderText(int column)
    {
        switch (column)
        {
            // The visibility checkbox and source icon columns have no header text, as does any
            // unknown index.
            case BomVisibleColumn:
            case BomSourceColumn:
                return string.Empty;
            case BomNameColumn:
                return Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Name;
            case BomAliasColumn:
                return Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Alias;
            case BomAlignColumn:
                return Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Align;
            case BomWidthColumn:
                return Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Width;
            case BomOrderColumn:
                return Melnotro.Designer.PcbDrawing.Properties.Resources.Label_Order;
            default:
                return string.Empty;
        }
    }
    #endregion
}
