/*
 * Keeps separate undo and redo stacks for each drawing document and runs commands through them,
 * marking the document modified on every execute, undo and redo. A new command gets its MEF
 * imports, runs, goes onto its document's undo stack and empties the redo stack. Undo moves the
 * top command to redo after Rollback, and Redo moves it back after Execute. Between the begin and
 * the outermost commit of a multi-command transaction, commands are only buffered; the commit then
 * wraps them in one MultiCommand that runs as a single undo step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(ICommandsService))]
    class CommandsService : ICommandsService, IDisposable
    {
        [Import]
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// GetStack creates a document's stack on first request; it stays until ClearStacks empties
        /// it or Dispose empties both dictionaries.
        /// </summary>
        private Dictionary<DrawingDocument, Stack<ICommand>> undoStacks = new Dictionary<DrawingDocument, Stack<ICommand>>();
        private Dictionary<DrawingDocument, Stack<ICommand>> redoStacks = new Dictionary<DrawingDocument, Stack<ICommand>>();

        public void Dispose()
        {
            undoStacks.Clear();
            redoStacks.Clear();
        }

        private Stack<ICommand> GetStack(Dictionary<DrawingDocument, Stack<ICommand>> dictionary, DrawingDocument document)
        {
            Stack<ICommand> stack;

            if (!dictionary.TryGetValue(document, out stack))
            {
                stack = new Stack<ICommand>();
                dictionary.Add(document, stack);
            }
            return stack;
        }

        public void Execute(ICommand command)
        {
            // Buffered commands are neither executed nor given their imports here; they run later
            // inside the MultiCommand built at commit.
            if (this.tranCount > 0)
            {
                this.transactionCommands.Add(command);
                return;
            }
            // Fills the command's [Import] fields, such as the template or preferences service,
            // before Execute uses them. Redo skips this step because the command was already
            // filled.
            componentCompositionService.SatisfyImportsOnce(command);
            command.Execute();
            Stack<ICommand> undoStack = GetStack(undoStacks, command.Document);
            Stack<ICommand> redoStack = GetStack(redoStacks, command.Document);
            command.Document.IsModified = true;
            undoStack.Push(command);
            // A new command invalidates the undone history, so redo is no longer possible after
            // it.
            redoStack.Clear();
        }

        public void Undo(DrawingDocument document)
        {
            Stack<ICommand> undoStack = GetStack(undoStacks, document);
            Stack<ICommand> redoStack = GetStack(redoStacks, document);
            if (!undoStack.Any())
                return;
            var command = undoStack.Pop();
            command.Rollback();
            // Undo also sets IsModified to true; undoing back to the start doesn't mark the
            // document unmodified.
            command.Document.IsModified = true;
            redoStack.Push(command);
        }

        public void ClearStacks(DrawingDocument document)
        {
            this.GetStack(this.undoStacks, document).Clear();
            this.GetStack(this.redoStacks, document).Clear();
        }

        public void Redo(DrawingDocument document)
        {
            Stack<ICommand> undoStack = GetStack(undoStacks, document);
            Stack<ICommand> redoStack = GetStack(redoStacks, document);
            if (!redoStack.Any())
                return;
            var command = redoStack.Pop();
            command.Execute();
            command.Document.IsModified = true;
            undoStack.Push(command);
        }

        public bool CanUndo(DrawingDocument document)
        {
            return GetStack(undoStacks, document).Count > 0;
        }

        public bool CanRedo(DrawingDocument document)
        {
            return GetStack(redoStacks, document).Count > 0;
        }

        #region Transaction
        private List<ICommand> transactionCommands = new List<ICommand>();
        /// <summary>
        /// Nesting depth: each Begin adds one and each Commit removes one. Only the commit that
        /// reaches zero builds and runs the MultiCommand.
        /// </summary>
        private int tranCount = 0;

        public void BeginMultiCommandTransaction()
        {
            this.tranCount++;
        }

        public void CommitMultiCommandTransaction(bool reverseRollbackOrder = false)
        {
            CommitMultiCommandTransaction(reverseRollbackOrder, false, null);
        }

        public void CommitMultiCommandTransaction(bool reverseRollbackOrder, bool needUpdate, IDrawingDocumentUI ui)
        {
            // Example: Begin, Begin, Execute(a), Execute(b), then Commit leaves depth 1 with a and
            // b still buffered. The second Commit reaches 0 and executes one MultiCommand of a and
            // b, which a single Undo reverts.
            if (tranCount > 0)
                tranCount--;

            if (tranCount == 0)
            {
                MultiCommand command = null;

                try
                {
                    // An empty buffer returns without executing anything; the finally block still
                    // runs.
                    if (transactionCommands.Count == 0)
                        return;
                    // Commands from more than one document throw, since the combined command goes
                    // onto one document's stacks; the finally block drops the buffer either way.
                    if (transactionCommands.GroupBy(x => x.Document).Count() > 1)
                        throw new Exception("All the transaction commands should belong to the same document.");
                    command = new MultiCommand
                    {
                        Document = transactionCommands.First().Document,
                        Commands = transactionCommands.ToArray(),
                        ReverseRollbackOrder = reverseRollbackOrder,
                        NeedUpdate = needUpdate,
                        DrawingDocumentUI = ui,
                    };
                }
                finally
                {
                    transactionCommands.Clear();
                }
                // Depth is zero here, so Execute runs the combined command instead of buffering
                // it.
                this.Execute(command);
            }
        }

        public void CancelMultiCommandTransaction()
        {
            if (this.tranCount > 0)
            {
                // Cancels every nesting level at once and drops all buffered commands without
                // running them.
                this.tranCount = 0;
                this.transactionCommands.Clear();
            }
        }

        public bool IsInMultiCommandTransaction => this.tranCount > 0;

        public void DoInMultyCommandTransaction(Action action)
        {
            this.BeginMultiCommandTransaction();
            try
            {
                action();
                this.CommitMultiCommandTransaction();
            }
            catch
            {
                // An exception from the action or from the commit cancels the whole transaction,
                // including any outer levels, before it is rethrown.
                this.CancelMultiCommandTransaction();
                throw;
            }
        }

        #endregion
    }
}
