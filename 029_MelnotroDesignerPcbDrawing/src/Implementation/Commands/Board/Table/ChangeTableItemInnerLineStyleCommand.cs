/*
 * Inner line style variant of ChangeTableItemLineStyleCommandBase. The constructor takes the
 * table's current InnerLineStyle as the new value, and ApplyLineStyle writes a given style to both
 * the table item and the line styles manager.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Table
{
    internal sealed class ChangeTableItemInnerLineStyleCommand : ChangeTableItemLineStyleCommandBase
    {
        public ChangeTableItemInnerLineStyleCommand(TableItem item, IUndoManager undoManager) : base(item, undoManager)
        {
            NewValue = item.InnerLineStyle;
        }

        protected sealed override void ApplyLineStyle(ILineStylesManager lineStylesManager, LineStyle value)
        {
            // The old value is captured once, on the first apply, and read from the manager rather
            // than the table.
            if (OldValue == null)
            {
                OldValue = lineStylesManager.InnerLineStyle;
            }
            Table.InnerLineStyle = value;
            lineStylesManager.InnerLineStyle = value;
        }
    }
}
