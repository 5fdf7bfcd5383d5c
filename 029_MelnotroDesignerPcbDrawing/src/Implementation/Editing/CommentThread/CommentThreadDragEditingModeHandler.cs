/*
 * Drags a comment thread item. Beginning the edit marks the item active and records its location.
 * Each move places the item at that recorded location plus the offset and raises the editor's
 * moved event. Ending the edit puts the item back when cancelled and then clears the record, so
 * any move made outside a begin/end pair does nothing.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.CommentThread
{
    public class CommentThreadDragEditingModeHandler : ObjectDragEditingModeHandler
    {
        Point? savedLocation;

        public override void MoveItemTo(Vector offset)
        {
            if (savedLocation == null)
                return;

            // The offset is added to the start location rather than the current one, so repeated
            // calls don't accumulate: a start of (10,10) with offsets (2,0) and then (5,0) ends at
            // (15,10).
            Item.Location = savedLocation.Value + offset;
            Editor.RaiseItemMovedToEvent(offset);
        }

        public override bool OnBeginEditImpl()
        {
            if (!base.OnBeginEditImpl())
                return false;

            Item.Active = true;

            savedLocation = Item.Location;
            return true;
        }

        public override void OnEndEditImpl(bool cancel)
        {
            base.OnEndEditImpl(cancel);
            if (cancel && savedLocation != null)
                this.Item.Location = savedLocation.Value;

            savedLocation = null;
        }

        private CommentsThreadItem Item => (CommentsThreadItem)base.Item;
    }
}
