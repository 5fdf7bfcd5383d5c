/*
 * Undo and redo with capability flags; the payload command treats a true result from Redo or Undo
 * as success.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    internal interface IUndoManager
    {
        bool CanRedo { get; }

        bool Redo();

        bool CanUndo { get; }

        bool Undo();
    }
}
