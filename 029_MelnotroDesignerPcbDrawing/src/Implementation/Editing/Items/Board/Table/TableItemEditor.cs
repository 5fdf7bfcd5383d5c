/*
 * Handles placing and editing table items. When creation starts, the insert-table dialog runs and
 * its row and column counts are kept in fields. CreateNewItem then applies the user's primitive
 * defaults and fills a grid of empty cells of that size. Dragging an existing table goes through
 * TableItemDragEditor, shows a four-way cursor and snaps moves, and only tables whose renderer can
 * be dragged count as editable.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.RenderingAnchors;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.Chord;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Dimensions.Linear;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.AnchorsControls;
using Melnotro.Designer.PcbDrawing.Implementation.Entities;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.PcbDataProcessing.Interfaces.Geometry;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Geometry;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Table;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.Views;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Interfaces.Undo;
using Melnotro.Designer.PcbDrawing.Interfaces.UndoRedoSystem;
using Melnotro.Designer.PcbDrawing.Interfaces.UndoRedoSystem.DocumentActions;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.Table;

[Export(typeof(IDrawingItemEditor))]
internal class TableItemEditor : DrawingItemEditorBase
{
    /// <summary>
    /// Both counts start at the table state defaults and are overwritten only when the dialog is
    /// confirmed, so a cancelled dialog leaves the previous values in place.
    /// </summary>
    private int rowsCount = TableItem.State.Default.RowsCount;
    private int columnsCount = TableItem.State.Default.ColumnsCount;
    [Import]
    private IDialogService dialogService;
    [Import]
    private IPrimitiveDefaultsService primitiveDefaultsService;

    private TableItem Table => Item as TableItem;

    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Table;

    /// <summary>
    /// The renderer is cast only after the item-type test passes, thanks to short-circuit
    /// evaluation.
    /// </summary>
    public override bool CanEdit(DrawingItemEditingData data) =>
        data.ItemType == DrawingDocumentItemType.Table &&
        ((TableItemRenderer)data.Renderer).CanBeDragged();

    protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler() =>
        new TableItemDragEditor();

    public override bool CanStartEditing(DrawingItemEditingData data)
    {
        // In creation mode the dialog result alone decides and the base check is skipped;
        // cancelling the dialog returns false.
        if (data.EditingMode == DrawingItemEditingMode.Creation)
            return ShowInsertOptionsDialog(data.UI.DxpServerForm);
        return base.CanStartEditing(data);
    }

    public override DrawingDocumentItem CreateNewItem()
    {
        var tableItem = new TableItem(EditingData.UI.Document);
        primitiveDefaultsService.SetUserDefaultsToPrimitive(tableItem);
        tableItem.Rows = CreateCells(tableItem);
        return tableItem;
    }

    /// <summary>
    /// Builds a jagged array of rowsCount rows, each holding columnsCount new cells owned by table.
    /// For example, 3 rows by 2 columns gives six cells. A zero count yields empty arrays, and a
    /// negative count throws when the array is allocated.
    /// </summary>
    private TableItemCell[][] CreateCells(TableItem table)
    {
        var rows = new TableItemCell[rowsCount][];
        for (int i = 0; i < rowsCount; i++)
        {
            rows[i] = new TableItemCell[columnsCount];
            for (int j = 0; j < columnsCount; j++)
                rows[i][j] = new TableItemCell(table);
        }
        return rows;
    }

    public override bool SnappedMoving => true;

    public override bool NeedGridCursor => false;

    protected override bool NeedOverrideCursor(out Cursor editingCursor)
    {
        if (EditingData.EditingMode == DrawingItemEditingMode.ObjectDrag)
        {
            editingCursor = Cursors.SizeAll;
            return true;
        }
        return base.NeedOverrideCursor(out editingCursor);
    }

    private bool ShowInsertOptionsDialog(System.Windows.Forms.IWin32Window ownerWindow)
    {
        TableInsertOptions options = null;
        // Only a true result, not false or null, copies the chosen counts into the fields that
        // CreateCells reads.
        if (dialogService.ShowDialog<TableInsertOptionsViewModel, TableInsertOptions>("Insert table", out options) == true)
        {
            columnsCount = options.ColumnCount;
            rowsCount = options.RowCount;
            return true;
        }
        return false;
    }
}
