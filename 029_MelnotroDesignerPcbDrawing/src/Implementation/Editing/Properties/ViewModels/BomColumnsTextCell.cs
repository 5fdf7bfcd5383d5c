/*
 * Text cell of the BOM columns grid that shows and edits a presenter's name, alias or width,
 * chosen by the cell's column index. Display, tooltip, editor value and writes each switch on that
 * index, so any other column shows empty text and ignores writes.
 */
using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class BomColumnsTextCell : FastGridOneBlockCellBase
{
    private readonly BomColumnInfoPresenter columnsInfo;

    public BomColumnsTextCell(
        BomColumnInfoPresenter columnsInfo,
        int index,
        int rowIndex) :
        base(index, rowIndex, columnsInfo.Owner.ColumnsViewModel)
    {
        this.columnsInfo = columnsInfo;

        ToolTipVisibility = TooltipVisibilityMode.Always;
    }

    public override string TextData =>
        Column switch
        {
            BomColumnsViewModel.BomNameColumn => columnsInfo.Name,
            BomColumnsViewModel.BomAliasColumn => columnsInfo.Alias,
            BomColumnsViewModel.BomWidthColumn => columnsInfo.WidthValue,
            _ => string.Empty
        };

    /// <summary>
    /// Only the alias column has a tooltip; the others return null.
    /// </summary>
    public override string ToolTipText => Column == BomColumnsViewModel.BomAliasColumn ?
            columnsInfo.AliasToolTip :
            null;

    public override object GetValue()
    {
        if (Column == BomColumnsViewModel.BomAliasColumn)
        {
            // A read-only alias gives no editor value; an editable one gives the alias, with null
            // shown as an empty string.
            return columnsInfo.AliasIsReadOnly ? null : (columnsInfo.Alias ?? string.Empty);
        }

        return base.GetValue();
    }

    public override void SetValue(object value)
    {
        switch (Column)
        {
            case BomColumnsViewModel.BomNameColumn:
                // Edited values are stored as text; a null value stays null rather than becoming
                // an empty string.
                columnsInfo.Name = value != null ? value.ToString() : null;
                break;
            case BomColumnsViewModel.BomAliasColumn:
                columnsInfo.Alias = value != null ? value.ToString() : null;
                break;
            case BomColumnsViewModel.BomWidthColumn:
                columnsInfo.WidthValue = value != null ? value.ToString() : null;
                break;
        }
    }
}
