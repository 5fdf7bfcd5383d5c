/*
 * Declares the command runner: Execute, undo and redo stacks kept per document, and multi-command
 * transactions that are begun, then cancelled or committed.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface ICommandsService : IDisposable
    {
        void Execute(ICommand command);

        bool IsInMultiCommandTransaction { get; }

        void BeginMultiCommandTransaction();

        void CancelMultiCommandTransaction();

        void CommitMultiCommandTransaction(bool reverseRollbackOrder = false);

        /// <summary>
        /// This overload also takes an update flag and a document UI along with the rollback order.
        /// </summary>
        void CommitMultiCommandTransaction(bool reverseRollbackOrder, bool needUpdate, IDrawingDocumentUI ui);

        void Undo(DrawingDocument document);

        void Redo(DrawingDocument document);

        bool CanUndo(DrawingDocument document);

        bool CanRedo(DrawingDocument document);

        void ClearStacks(DrawingDocument document);

        void DoInMultyCommandTransaction(System.Action action);
    }
}
