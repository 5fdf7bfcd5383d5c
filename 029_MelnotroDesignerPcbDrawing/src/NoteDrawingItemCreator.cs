/*
 * Creates a note item interactively. When editing begins, a new note gets the user's default
 * properties; each mouse move then puts it on the page under the cursor at the snapped position as
 * a live preview. A left click on a suitable page places it there and ends editing, while an
 * unsuitable page cancels. Ending takes the preview off its page and, unless cancelled, adds it
 * back through a command run by the commands service.
 */
namespace Melnotro.Designer.PcbDrawing
{
    using System.ComponentModel.Composition;
    using System.Windows;
    using Implementation.Extensions;
    using Implementation.Rendering;
    using Implementation.Rendering.Snaps;
    using Contracts;

    [Export(typeof(IDrawingItemEditor))]
    internal class NoteDrawingItemCreator : DrawingItemEditorBase
    {
        /// <summary>
        /// The note being created: set in OnBeginEditImpl, cleared at the end of OnEndEditImpl, so
        /// Item is null outside an edit.
        /// </summary>
        private NoteDocumentItem note;

        #region imported services

        [Import]
        private ICommandsService commandsService;

        [Import]
        private IPrimitiveDefaultsService primitiveDefaultsService;

        #endregion

        public override bool CanEdit(DrawingItemEditingData data)
        {
            // Only the creation of notes is claimed; other editing modes and item types are
            // refused.
            return data.ItemType == DrawingDocumentItemType.Note && data.EditingMode == DrawingItemEditingMode.Creation;
        }

        public override DrawingDocumentItem Item
        {
            get { return this.note; }
        }

        public override void OnBeginEditImpl()
        {
            this.note = new NoteDocumentItem(this.EditingData.UI.Document);
            this.primitiveDefaultsService.SetUserDefaultsToPrimitive(this.note);
        }

        protected override void OnEndEditImpl(bool cancel)
        {
            // The page is read before the preview is removed, because the add command below still
            // needs both the page and its document.
            DrawingDocumentPage hostPage = this.note.Page;
            if (hostPage != null)
            {
                // The preview is removed directly, so the command below is the only insertion that
                // remains.
                this.note.Page.Items.Remove(this.note);
            }

            this.CallEditEnded(cancel);

            if (cancel == false)
            {
                var AddOrRemoveNoteCommand = new AddOrRemoveDocumentItemCommand
                {
                    Document = hostPage.Document,
                    Page = hostPage,
                    Add = true,
                    Item = this.note
                };
                this.commandsService.Execute(AddOrRemoveNoteCommand);
            }
            // Clearing the field ends this edit; a new note is built on the next begin.
            this.note = null;
        }

        public override bool RightMouseClickStopsEditing
        {
            get { return true; }
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            // A click hit-tests all items, while moves test pages only.
            var hitTestResult = this.EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.None);
            var snapPosition = this.SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, this.MovingSnapFilters);
            if (!snapPosition.IsTargetPageValidForItem(this.Item))
            {
                // The currently hovered page is not suitable to host this item. 
                // Stop editing instead if adding the item there. 
                this.OnEndEdit(true);
                return true;
            }

            // Defaults are applied again at the click, so the placed note takes the values current
            // at that moment.
            this.primitiveDefaultsService.SetUserDefaultsToPrimitive(this.note);
            this.UpdatePageAndLocation(hitTestResult, hitTestResult.Page, snapPosition.SnapPosition.ToWindowsPoint());
            this.OnEndEdit(false);
            return true;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            var hitTestResult = this.EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
            var snapPosition = this.SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, this.MovingSnapFilters);
            if (!snapPosition.IsTargetPageValidForMouseMoving(this.Item))
            {
                // False reports the move as unhandled, and the note stays where it last was.
                return false;
            }

            this.UpdatePageAndLocation(hitTestResult, hitTestResult.Page, snapPosition.SnapPosition.ToWindowsPoint());
            return true;
        }

        private void UpdatePageAndLocation(DrawingHitTestResult hitTestResult, DrawingDocumentPage page, Point position)
        {
            // On a page change the note moves from its old page to the new one, and the renderer
            // is swapped for the new page's renderer of this note so the preview draws there.
            if (hitTestResult.Page != this.note.Page)
            {
                if (this.note.Page != null)
                {
                    this.note.Page.Items.Remove(this.note);
                }
                hitTestResult.Page.Items.Add(this.note);

                this.EditingData.Renderer = this.EditingData.UI.GetPageRenderer(hitTestResult.Page).GetItemRenderer(this.note);
            }

            // Both callers pass the hit page here, so the location is set only when that page is
            // non-null.
            if (page != null)
            {
                this.note.Location = position;
            }
        }
    }
}
