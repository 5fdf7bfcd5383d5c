/*
 * Implements the interactive creation of a new drawing item of type T. Beginning an edit builds
 * the item through the subclass factory and applies the user's primitive defaults. Mouse moves
 * hit-test the cursor, attach the item to the page under it and let subclasses update its bounds,
 * and a left click finishes the edit. The item sits on a page only as a live preview: ending the
 * edit takes it off again and, unless cancelled, re-adds it by executing an add command through
 * the commands service.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using SWPoint = System.Windows.Point;
using SWCursor = System.Windows.Input.Cursor;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    internal abstract class DrawingItemCreatorBase<T> : DrawingItemEditorBase
        where T : DrawingDocumentItem
    {
        [Import]
        private ICommandsService commandsService = null;

        [Import]
        private IPrimitiveDefaultsService primitiveDefaultsService = null;

        /* UI operations impl */

        public sealed override void OnBeginEdit( DrawingItemEditingData data )
        {
            // The editing data is stored first because the later steps and the subclass hooks read
            // it through this property.
            this.EditingData = data;
            // The factory only receives the document; placing the item on a page is left to
            // OnUpdatePage on a mouse move.
            this.concreteItem = CreateConcreteItem( data.UI.Document );
            this.primitiveDefaultsService.SetUserDefaultsToPrimitive( this.concreteItem );

            this.OnEditBegun();
            this.OnBeginEditImpl();
        }

        public sealed override bool OnLeftMouseButtonDown(SWPoint windowPoint)
        {
            DrawingHitTestResult hitTest= this.EditingData.UI.HitTest( windowPoint,
                    DrawingHitTestOptions.None );
            if( this.NeedCancelEdit( hitTest ) )
            {
                // A click off any page, or on a page other than the one holding the preview,
                // cancels creation and still reports the click as handled.
                this.OnEndEdit( cancel: true );
                return true;
            }

            bool handled = this.OnLeftMouseButtonDownImpl( hitTest, windowPoint );
            // A click the subclass leaves unhandled cancels the edit, and a handled one commits
            // the item.
            this.OnEndEdit( !handled );
            return handled;
        }

        public sealed override bool OnMouseMove( SWPoint windowPoint)
        {
            DrawingHitTestResult hitTest= this.EditingData.UI.HitTest( windowPoint,
                    DrawingHitTestOptions.None );
            // A move that would need cancelling leaves the edit running and only reports the event
            // as unhandled, unlike a click.
            if( this.NeedCancelEdit( hitTest ) )
                return false;

            return this.OnMouseMoveImpl( hitTest, windowPoint );
        }

        /* abstract impl */
        abstract protected T CreateConcreteItem( DrawingDocument document );

        public sealed override DrawingDocumentItem Item { get { return this.ConcreteItem; } }

        /* impl */
        public sealed override void OnBeginEditImpl()
        {
        }
        protected sealed override void OnEndEditImpl( bool cancel )
        {
            // The preview is removed first so that the add command inserts the item itself; an
            // item that never reached a page is dropped and nothing is added.
            DrawingDocumentPage page = this.concreteItem.Page;
            if( page != null)
            {
                page.Items.Remove( this.concreteItem );
                if( !cancel)
                    this.OnExecuteAddCommand( page);
            }

            this.CallEditEnded( cancel);
            // Clearing the item makes NeedCancelEdit true for any later mouse event until the next
            // OnBeginEdit.
            this.concreteItem = null;
        }

        /* virtuals */
        protected virtual bool NeedCancelEdit( DrawingHitTestResult hitTest)
        {
            // Example: an item on page A with the cursor over page B cancels; an item with no page
            // yet and the cursor over B does not, so the next move can place it on B.
            return this.concreteItem == null ||
                    hitTest.Page == null ||
                    ( hitTest.Page != this.concreteItem.Page &&
                    this.concreteItem.Page != null );
        }

        protected virtual bool OnMouseMoveImpl( DrawingHitTestResult hitTest, SWPoint windowPoint)
        {
            this.OnUpdatePage( hitTest);
            this.OnUpdateItemBounds( hitTest);
            return true;
        }

        protected virtual bool OnLeftMouseButtonDownImpl( DrawingHitTestResult hitTest, SWPoint windowPoint)
        {
            this.OnUpdateItemBounds( hitTest);
            return true;
        }

        protected virtual void OnExecuteAddCommand( DrawingDocumentPage page, ICommand addCommand = null)
        {
            // Without a given command, a default one is built that adds the item to this page and
            // its document.
            addCommand = addCommand ?? new AddOrRemoveDocumentItemCommand
            {
                Document = page.Document,
                Page = page,
                Add = true,
                Item = this.concreteItem
            };
            this.commandsService.Execute( addCommand);
        }

        protected virtual void OnUpdatePage( DrawingHitTestResult hitTest)
        {
            DrawingDocumentPage page = hitTest.Page;
            // Nothing happens while the page stays the same; otherwise the item leaves its old
            // page, if it had one, and joins the new one.
            if( this.concreteItem.Page != page)
            {
                if( this.concreteItem.Page != null)
                {
                    this.concreteItem.Page.Items.Remove( this.concreteItem);
                }
                if( page != null)
                {
                    page.Items.Add( this.concreteItem);
                    // The editing renderer is switched to the item's renderer on the new page, so
                    // later drawing of the preview follows the page.
                    this.EditingData.Renderer = this.EditingData.UI.GetPageRenderer( page).GetItemRenderer( this.concreteItem);
                    this.OnPageUpdated(hitTest);
                }
            }
        }

        protected virtual void OnPageUpdated(DrawingHitTestResult hitTest) { }

        protected virtual void OnUpdateItemBounds( DrawingHitTestResult hitTest) { }

        protected T ConcreteItem { get { return this.concreteItem; } }
        private T concreteItem = null;

        protected virtual void OnEditBegun( ) { }

        protected ICommandsService CommandsService { get { return this.commandsService; } }
        protected IPrimitiveDefaultsService PrimitiveDefaultsService { get { return this.primitiveDefaultsService; } }

        protected override bool NeedOverrideCursor(out SWCursor editingCursor)
        {
            // Creators never override the cursor.
            editingCursor = null;
            return false;
        }
    }
}
