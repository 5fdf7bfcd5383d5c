/*
 * Supplies the MEF-exported editor for comment-thread items of a drawing document. It creates a
 * CommentsThreadItem for the editing document, places it at the drag start point and marks it
 * active. Creation and dragging go to separate editing-mode handlers, and only the creation
 * handler receives the imported comments service. Escape ends editing only while the thread is not
 * being drawn freehand, and deactivating the document never ends it.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.CommentThread;
using Melnotro.Designer.PcbDrawing.Interfaces;

using System.ComponentModel.Composition;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof (IDrawingItemEditor))]
    class CommentThreadEditor : DrawingItemEditorBase
    {
        [Import]
        IDrawingCommentsService commentsService;

        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.CommentsThread; }
        }

        internal bool IsDrawingArea { get; set; }

        CommentsThreadItem View
        {
            // Casts the base Item; an item of any other type makes this cast throw
            // InvalidCastException.
            get { return (CommentsThreadItem) Item; }
        }

        public override DrawingDocumentItem CreateNewItem()
        {
            return new CommentsThreadItem(EditingData.UI.Document);
        }

        public override void InitializeNewItem()
        {
            this.IsDrawingArea = false;
            this.View.StartPoint = EditingData.DraggingStartPointOnWindow;
            this.View.Active = true;
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new CommentsThreadCreationHandler(this.commentsService);
        }
        protected override CustomEditingModeHandler ObjectDragGetEditingModeHandler()
        {
            return new CommentThreadDragEditingModeHandler();
        }

        protected override bool NeedOverrideCursor(out Cursor editingCursor)
        {
            editingCursor = null;
            return false;
        }

        public override bool EscapePressStopsEditing
        {
            get { return !this.View.IsBeingFreehandDrawing; }
        }

        public override bool DocumentDeactivationStopsEditing
        {
            get { return false; }
        }
    }
}
