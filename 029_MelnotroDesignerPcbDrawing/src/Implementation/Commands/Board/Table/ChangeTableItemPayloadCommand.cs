/*
 * Undo and redo command for table content that also carries column widths through the inherited
 * ChangeTableItemColumnsCommand. The undo manager must also implement IColumnsStateManager and
 * IStateManager. The constructor saves the manager's state into Table.Payload and builds a fixed
 * ToString format with the old and new widths. The first Execute only arms the command. Later
 * Executes redo through the manager, run the base column logic only if Redo returned true, and
 * refresh Payload either way; Rollback does the same with Undo.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Table
{
    internal sealed class ChangeTableItemPayloadCommand : ChangeTableItemColumnsCommand
    {
        private readonly IUndoManager undoManager;

        private readonly IStateManager stateManager;

        private readonly string toStringFormat;

        private bool readyToRedo;

        public ChangeTableItemPayloadCommand(TableItem item, IUndoManager undoManager) : base(item, (IColumnsStateManager)undoManager)
        {
            this.undoManager = undoManager;
            stateManager = (IStateManager)undoManager;

            // The widths are formatted once here, so ToString always shows them as they were at
            // construction. Only the escaped {{0}} and {{1}} placeholders are filled later, with
            // CanRedo and CanUndo.
            UpdateState();
            toStringFormat = $"ChangeTableTextCommand(#{item.Id}, canRedo:{{0}} canUndo:{{1}}, old-cols:{FormatWidths(OldWidths)}, new-cols:{FormatWidths(NewWidths)})";

        }

        public sealed override void Execute()
        {
            // On the first Execute, only readyToRedo is set; neither the manager nor Payload is
            // touched.
            if (!readyToRedo)
            {
                readyToRedo = true;
                return;
            }

            if (undoManager.CanRedo)
            {
                // The base column logic runs only when Redo reports success, but Payload is
                // refreshed whenever CanRedo was true.
                if(undoManager.Redo())
                {
                    base.Execute();
                }
                
                UpdateState();
            }
        }

        public sealed override void Rollback()
        {
            if (undoManager.CanUndo)
            {
                // As in Execute, the base rollback depends on Undo returning true, and the state
                // refresh does not.
                if (undoManager.Undo())
                {
                    base.Rollback();
                }
                UpdateState();
            }
        }

        /// <summary>
        /// Copies the manager's serialized state into Table.Payload.
        /// </summary>
        internal void UpdateState()
        {
            Table.Payload = stateManager.SaveState();
        }

        public override string ToString()
        {
            return string.Format(toStringFormat, undoManager.CanRedo, undoManager.CanUndo);
        }
    }
}
