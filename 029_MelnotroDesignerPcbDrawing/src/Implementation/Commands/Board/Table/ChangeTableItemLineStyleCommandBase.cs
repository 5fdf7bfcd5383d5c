/*
 * Shared undo and redo logic for table line style commands. The IUndoManager passed in must also
 * implement ILineStylesManager and IStateManager, because the constructor casts it to both. The
 * first Execute only applies NewValue through the subclass's ApplyLineStyle. Every later Execute
 * and every Rollback sets the style with manager change tracking off, then calls the manager's
 * Redo or Undo and stores its saved state in Table.Payload.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Table
{
    internal abstract class ChangeTableItemLineStyleCommandBase : CommandBase
    {
        protected Melnotro.Designer.PcbDrawing.Contracts.LineStyle OldValue { get; set; }

        protected Melnotro.Designer.PcbDrawing.Contracts.LineStyle NewValue { get; set; }

        private readonly IUndoManager undoManager;

        private readonly IStateManager stateManager;

        private readonly ILineStylesManager lineStylesManager;

        /// <summary>
        /// Stays false until the first Execute; after that, Execute replays through the undo
        /// manager.
        /// </summary>
        private bool readyToRedo;



        protected abstract void ApplyLineStyle(ILineStylesManager lineStylesManager, LineStyle lineStyle);

        public ChangeTableItemLineStyleCommandBase(TableItem item, IUndoManager undoManager) : base(item.Document)
        {
            this.Table = item;
            this.undoManager = undoManager;
            // Direct casts, so an undo manager that lacks either interface throws
            // InvalidCastException here.
            lineStylesManager = (ILineStylesManager)undoManager;
            stateManager = (IStateManager)undoManager;
        }

        public TableItem Table { get; private set; }

        public override void Execute()
        {
            // On the first Execute, NewValue is applied directly and neither the undo stack nor
            // Payload is touched.
            if (!readyToRedo)
            {
                readyToRedo = true;
                ApplyLineStyle(lineStylesManager, NewValue);
                return;
            }

            if (undoManager.CanRedo)
            {
                // The style is set first with IsLineStyleChangesEnabled off, then the manager
                // redoes, and Payload is saved last so it holds the state after the redo.
                DisableChangesAndSetLineStyle(NewValue);
                undoManager.Redo();
                Table.Payload = stateManager.SaveState();
            }
        }

        public override void Rollback()
        {
            // When the manager cannot undo, nothing happens, not even a Payload refresh.
            if (undoManager.CanUndo)
            {
                DisableChangesAndSetLineStyle(OldValue);
                undoManager.Undo();
                Table.Payload = stateManager.SaveState();
            }
        }

        public override string ToString()
        {
            // OldValue uses ?. because it stays null until the first ApplyLineStyle.
            return $"{GetType().Name}(#{Table.Id}, canRedo:{undoManager.CanRedo} canUndo:{undoManager.CanUndo}, Old:{OldValue?.Thickness}|{OldValue?.Color}, New:{NewValue.Thickness}|{NewValue.Color})";
        }

        private void DisableChangesAndSetLineStyle(LineStyle value)
        {
            // The finally block sets IsLineStyleChangesEnabled back to true even if ApplyLineStyle
            // throws, rather than to whatever it held before.
            lineStylesManager.IsLineStyleChangesEnabled = false;
            try
            {
                ApplyLineStyle(lineStylesManager, value);
            }
            finally
            {
                lineStylesManager.IsLineStyleChangesEnabled = true;
            }
        }
    }
}
