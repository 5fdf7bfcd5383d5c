/*
 * Handles the editing of note items other than their creation. When a selection is edited,
 * NoteSelectedItemsEditor takes over, except for linked text, which uses the base handler. That
 * handler marks the note selected between begin and end of editing. A left click that hits an
 * element inside the note makes that element the note's selected element. Mouse capture, the grid
 * cursor and stopping on document deactivation apply in every mode except selection editing.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;
using System.ComponentModel.Composition;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    class NoteDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.Note; }
        }

        /// <summary>
        /// This editor claims every editing of notes but their creation, which NoteDrawingItemCreator does.
        /// </summary>
        public override bool CanEdit(DrawingItemEditingData data)
        {
            return data.ItemType == DrawingDocumentItemType.Note && data.EditingMode != DrawingItemEditingMode.Creation;
        }

        private NoteDocumentItem Note
        {
            get { return Item as NoteDocumentItem; }
        }

        public override DrawingDocumentItem CreateNewItem()
        {
            return new NoteDocumentItem(this.EditingData.UI.Document);
        }

        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            if (EditingData.RenderItem is LinkedTextRenderItem)
            {
                return base.SelectedItemsEditingGetEditingModeHandler();
            }
            else
            {
                return new NoteSelectedItemsEditor();
            }
        }

        /// <summary>
        /// These three flags share one rule: they are on in every mode except SelectedItemsEditing,
        /// so a selected note keeps editing without capturing the mouse.
        /// </summary>
        public override bool DocumentDeactivationStopsEditing
        {
            get { return EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing; }
        }

        public override bool NeedsMouseCapture
        {
            get { return EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing; }
        }

        public override bool NeedGridCursor
        {
            get { return EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing; }
        }
    }

    /// <summary>
    /// Cast in Note is unchecked, so Item must be a NoteDocumentItem or the property throws
    /// InvalidCastException.
    /// </summary>
    class NoteSelectedItemsEditor : CustomEditingModeHandler
    {
        private NoteDocumentItem Note
        {
            get { return (NoteDocumentItem)Item; }
        }

        public override bool OnBeginEditImpl()
        {
            Note.Selected = true;

            return true;
        }

        /// <summary>
        /// Clears the selection whether or not the edit was cancelled.
        /// </summary>
        public override void OnEndEditImpl(bool cancel)
        {
            Note.Selected = false;
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            // The hit test runs with no options, and the result is used only when it lands on this
            // very note.
            var res = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);

            if (res.DrawingItem == Note)
            {
                // The renderer is asked which note element lies under the page point. A null
                // result leaves SelectedElement as it was.
                var renderer = res.DrawingItemRenderer as INoteDocumentItemRenderer;
                NoteElementItem noteElement = renderer.GetNoteElementAtPoint(res.PointOnPage);
                if (noteElement != null)
                {
                    Note.SelectedElement = noteElement;
                    // Both paths return false, whether or not an element was picked.
                    return false;
                }
            }

            return false;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            var res = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);

            // Off any page the handler returns true.
            if (res.Page == null)
            {
                return true;
            }

            // Returns false only when the cursor is over a page other than the note's own; a note
            // with no page never takes this branch.
            if (res.Page != Note.Page && Note.Page != null)
            {
                return false;
            }

            return true;
        }
    }
}
