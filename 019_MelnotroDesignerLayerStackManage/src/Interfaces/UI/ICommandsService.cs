namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using System;

    /// <summary>
    /// Runs the editor's undoable commands and keeps the undo and redo history. Written for this
    /// build from CommandsService and its callers.
    /// </summary>
    internal interface ICommandsService {
        void Execute(ICommand command);

        void Undo();

        void Redo();

        bool CanUndo { get; }

        bool CanRedo { get; }

        event EventHandler CanUndoOrRedoChanged;

        /// <summary>
        /// Set when the stack changed outside the history, so closing still asks to save.
        /// </summary>
        bool IrreversibleChangesMade { get; set; }

        int PossibleUndoCount { get; }
    }
}
