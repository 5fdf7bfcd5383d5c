/*
 * Creation tool for table items on the drawing. Before editing starts it shows a modal dialog for
 * row and column counts, and editing proceeds only if the user confirms. The confirmed counts stay
 * in fields, so the next dialog opens with them. When editing begins, the new item receives those
 * counts and a column-widths string built from its ColumnWidth. Bound updates, including the one
 * on left button down, move the item's rectangle to a snapped point and keep its size. A snapping
 * control is added for the item on page updates and removed when editing ends.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Board.Table
{
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;
    using Contracts;
    using Extensions;
    using Interfaces.Data.Document.Page.Items.Board.Table;
    using Properties.UI.Board.Table;
    using UI.Table;
    using Cursor = System.Windows.Input.Cursor;
    using Cursors = System.Windows.Input.Cursors;

    [Export(typeof(IDrawingItemEditor))]
    internal sealed class TableItemCreator : DrawingItemCreatorBase<TableItem>
    {
        /// <summary>
        /// These start from the state defaults and afterwards hold the last counts the user
        /// accepted, for the lifetime of this creator instance.
        /// </summary>
        private int rowsCount = TableItem.State.Default.RowsCount;

        private int columnsCount = TableItem.State.Default.ColumnsCount;

        public sealed override bool CanEdit(DrawingItemEditingData data)
        {
            return data.ItemType == DrawingDocumentItemType.Table && data.EditingMode == DrawingItemEditingMode.Creation;
        }

        public sealed override bool RightMouseClickStopsEditing => true;

        public sealed override bool RepeatCreationAfterThisFinishes => false;

        public override bool CanStartEditing(DrawingItemEditingData data)
        {
            // Any dialog result other than OK, such as Cancel, returns false, so editing does not
            // start.
            return DialogResult.OK == this.ShowInsertOptionsDialog(data.UI.DxpServerForm);
        }

        protected override bool NeedOverrideCursor(out Cursor newCursor)
        {
            newCursor = Cursors.Cross;
            return true;
        }

        protected override void OnEditBegun()
        {
            this.ConcreteItem.RowsCount = this.rowsCount;
            this.ConcreteItem.ColumnsCount = this.columnsCount;

            // The string is built from one GridLength of the item's ColumnWidth together with the
            // chosen column count.
            this.ConcreteItem.ColumnWidthsAsString = GridLengthHelper.ConvertToString(new GridLength(ConcreteItem.ColumnWidth), this.columnsCount);
        }

        protected override void OnPageUpdated(DrawingHitTestResult hitTest)
        {
            EditingData.UI.Editing.AddSnappingControlForItem(this.ConcreteItem);
        }

        protected sealed override bool OnLeftMouseButtonDownImpl(DrawingHitTestResult hitTest, Point windowPoint)
        {
            this.OnUpdateItemBounds(hitTest);
            return true;
        }

        protected sealed override void CallEditEnded(bool cancel)
        {
            // Base end handling runs first, then the snapping control registered in OnPageUpdated
            // is removed.
            base.CallEditEnded(cancel);
            EditingData.UI.Editing.RemoveSnappingControlForItem(this.ConcreteItem);
        }

        protected sealed override void OnUpdateItemBounds(DrawingHitTestResult hitTest)
        {
            var originalRect = this.ConcreteItem.Rect;

            // The last argument is the cursor's offset from the rectangle's current top-left
            // corner. The snapped result becomes the new location while the original size is kept.
            var creationPointSap = GetCreationPointSnapped(hitTest.PointOnPage, null, hitTest.Page.SheetProperties, hitTest.PointOnPage - this.ConcreteItem.Rect.Location);
            this.ConcreteItem.Rect = new Rect(creationPointSap, originalRect.Size);
        }

        protected override TableItem CreateConcreteItem(DrawingDocument document) => new TableItem(document);

        private DialogResult ShowInsertOptionsDialog(IWin32Window ownerWindow)
        {
            DialogResult dialogResult = DialogResult.None;

            using (var form = new TableItemInsertOptionsDialog())
            {
                form.Rows = this.rowsCount;
                form.Columns = this.columnsCount;

                dialogResult = form.ShowDialog(ownerWindow);
                // Counts are copied back only on OK, so cancelling the dialog keeps the previous
                // values for the next time.
                if (dialogResult == DialogResult.OK)
                {
                    this.columnsCount = form.Columns;
                    this.rowsCount = form.Rows;
                }
            }

            return dialogResult;
        }
    }
}
