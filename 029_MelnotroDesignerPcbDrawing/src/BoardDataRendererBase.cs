/*
 * Ties a renderer to the board data of the document item it draws. The constructor subscribes the
 * abstract BoardDataChanged handler to the item's BoardData.DataChanged event. Dispose(true)
 * unsubscribes it and drops the item, so derived renderers only implement the handler.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;

namespace Melnotro.Designer.PcbDrawing
{
    public abstract class BoardDataRendererBase : RenderItemCollectionRendererBase
    {
        /// <summary>
        /// The bounds a board view falls back to before its board data is there.
        /// </summary>
        protected static System.Windows.Rect DefaultRect => BoardViewBase.DefaultRect;

        /// <summary>
        /// Kept so Dispose can unsubscribe from the same item. It is set to null afterwards, so a
        /// second Dispose(true) skips the unsubscribe.
        /// </summary>
        BoardDataDocumentItem item;

        protected BoardDataRendererBase(BoardDataDocumentItem itemCollection, IDrawingPageRenderer pageRenderer)
            : base(itemCollection, pageRenderer)
        {
            this.item = itemCollection;
            SubscribeBoardDataChanges(itemCollection);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && item != null)
            {
                UnSubscribeBoardDataChanges(item);
                item = null;
            }

            base.Dispose(disposing);
        }

        private void SubscribeBoardDataChanges(BoardDataDocumentItem item)
        {
            // If the item or its BoardData is null at construction, nothing is subscribed and this
            // renderer never gets change events.
            IDocumentBoardData data = item?.BoardData;
            if (data != null)
                data.DataChanged += BoardDataChanged;
        }

        private void UnSubscribeBoardDataChanges(BoardDataDocumentItem item)
        {
            IDocumentBoardData data = item?.BoardData;
            if (data != null)
                data.DataChanged -= BoardDataChanged;
        }

        /// <summary>
        /// Called for each DataChanged raised by the board data while this renderer is subscribed.
        /// </summary>
        protected abstract void BoardDataChanged(object sender, BoardDataChangedEventArgs e);
    }
}
