/*
 * Outer line style variant of ChangeTableItemLineStyleCommandBase. The constructor takes the
 * table's current LineStyle as the new value, and ApplyLineStyle writes a given style to both
 * Table.LineStyle and the manager's OuterLineStyle.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Table
{
    internal sealed class ChangeTableItemOuterLineStyleCommand : ChangeTableItemLineStyleCommandBase
    {
        public ChangeTableItemOuterLineStyleCommand(TableItem item, IUndoManager undoManager) : base(item, undoManager)
        {
            NewValue = item.LineStyle;
        }

        protected sealed override void ApplyLineStyle(ILineStylesManager lineStylesManager, LineStyle value)
        {
            // The old value is captured once, on the first apply, from the manager's
            // OuterLineStyle rather than from the table.
            if (OldValue == null)
            {
                OldValue = lineStylesManager.OuterLineStyle;
            }
            Table.LineStyle = value;
            lineStylesManager.OuterLineStyle = value;
        }
    }
}
