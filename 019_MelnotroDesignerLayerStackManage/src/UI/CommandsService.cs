/*
 * Keeps undo/redo history for commands in two stacks. Execute fills the command's imports, runs
 * it, pushes it for undo and clears the redo history. Undo rolls back the latest command and moves
 * it to the redo stack, and Redo runs it again and moves it back. Every history change raises
 * CanUndoOrRedoChanged, so the enabled state of undo/redo controls can be refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using Melnotro.Designer.LayerStackManager.Interfaces.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(ICommandsService))]
    internal class CommandsService : ICommandsService
    {
        private readonly Stack<ICommand> undoStack = new Stack<ICommand>();
        private readonly Stack<ICommand> redoStack = new Stack<ICommand>();

    #pragma warning disable 649
        [Import]
        private IComponentCompositionService componentCompositionService;
    #pragma warning restore 649

        public void Execute(ICommand command)
        {
            // Imports are filled once, before the first Execute. Redo runs the same object again
            // without composing it a second time.
            componentCompositionService.SatisfyImportsOnce(command);
            command.Execute();
            undoStack.Push(command);
            // A new command after an Undo drops the commands that could have been redone.
            redoStack.Clear();

            OnCanUndoOrRedoChanged();
        }

        /// <summary>
        /// Only stored here: no method of this class reads or sets it.
        /// </summary>
        public bool IrreversibleChangesMade { get; set; }

        public void Undo()
        {
            // Stack.Pop throws InvalidOperationException when the stack is empty, so callers must
            // check CanUndo first; the same holds for Redo and CanRedo.
            var command = undoStack.Pop();
            command.Rollback();
            redoStack.Push(command);

            OnCanUndoOrRedoChanged();
        }

        public void Redo()
        {
            var command = redoStack.Pop();
            command.Execute();
            undoStack.Push(command);

            OnCanUndoOrRedoChanged();
        }

        public bool CanUndo
        {
            get
            {
                return undoStack.Count > 0;
            }
        }

        public bool CanRedo
        {
            get
            {
                return redoStack.Count > 0;
            }
        }

        private void OnCanUndoOrRedoChanged()
        {
            // The handler is only invoked when one is subscribed.
            if (CanUndoOrRedoChanged != null)
            {
                CanUndoOrRedoChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CanUndoOrRedoChanged;

        public int PossibleUndoCount
        {
            get
            {
                return undoStack.Count;
            }
        }
    }
}
