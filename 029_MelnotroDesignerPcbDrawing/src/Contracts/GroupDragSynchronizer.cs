/*
 * Makes one master editor lead a group drag. The constructor points each given editor's
 * DragSynchronizer at this instance and subscribes to the master's OnItemMovedTo. Each reported
 * move is then replayed, with the same offset, on every editor in the driven list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class GroupDragSynchronizer
    {
        private List<IDrawingItemEditor> drivenEditors = new List<IDrawingItemEditor>();

        public GroupDragSynchronizer(IDrawingItemEditor masterEditor, IEnumerable<IDrawingItemEditor> drivenEditors)
        {
            this.MasterEditor = masterEditor;
            this.MasterEditor.DragSynchronizer = this;
            this.MasterEditor.OnItemMovedTo += this.MasterEditorItemMovedToEventHandler;

            // ToArray takes a snapshot of the filtered sequence, and the master is skipped.
            foreach (var drivenEditor in drivenEditors.Where(e => e != masterEditor).ToArray())
            {
                drivenEditor.DragSynchronizer = this;
            }
        }

        public IDrawingItemEditor MasterEditor { get; private set; }

        public IEnumerable<IDrawingItemEditor> DrivenEditors
        {
            get { return this.drivenEditors; }
        }

        public void Add(IDrawingItemEditor editor)
        {
            // The master is never added to the driven list, so it is not moved a second time by
            // its own event.
            if (editor == this.MasterEditor)
                return;

            drivenEditors.Add(editor);
        }

        public void Remove(IDrawingItemEditor editor)
        {
            // Removing the master unsubscribes and clears MasterEditor; the driven list is kept
            // but no further moves arrive.
            if (editor == this.MasterEditor)
            {
                this.MasterEditor.OnItemMovedTo -= this.MasterEditorItemMovedToEventHandler;
                this.MasterEditor = null;
                return;
            }
            drivenEditors.Remove(editor);
        }

        private void MasterEditorItemMovedToEventHandler(object sender, ItemMovedEventArgs args)
        {
            // The live list is enumerated, so calling Add or Remove from inside MoveItemTo would
            // make List throw InvalidOperationException.
            foreach (var editor in this.DrivenEditors)
            {
                editor.MoveItemTo(args.Offset);
            }
        }
    }
}
