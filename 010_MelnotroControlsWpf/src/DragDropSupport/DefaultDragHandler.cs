/*
 * Supplies default drag-source behaviour: a drag may always start, the dragged data is built from
 * the source items, and the drop, finish and cancel notifications do nothing. Exceptions are
 * reported as not handled.
 */
using System;
using System.Linq;
using System.Windows;
namespace Melnotro.Controls.Wpf.DragDropSupport {
    public class DefaultDragHandler : IDragSource {
        public virtual void StartDrag(IDragInfo dragInfo) {
            // One item is dragged as itself, and two or more are wrapped in a list built by
            // TypeUtilities. With zero items Data is not assigned here, so Effects then depends on
            // whatever Data already holds.
            int itemsCount = dragInfo.SourceItems.Cast<object>().Count();
            if(itemsCount == 1) {
                dragInfo.Data = dragInfo.SourceItems.Cast<object>().First();
            }
            else if(itemsCount > 1) {
                dragInfo.Data = TypeUtilities.CreateDynamicallyTypedList(dragInfo.SourceItems);
            }
            dragInfo.Effects = dragInfo.Data != null ? DragDropEffects.Copy | DragDropEffects.Move : DragDropEffects.None;
        }

        public virtual bool CanStartDrag(IDragInfo dragInfo) {
            return true;
        }

        public virtual void Dropped(IDropInfo dropInfo) {
        }

        public virtual void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo) {
        }

        public virtual void DragCancelled() {
        }

        public virtual bool TryCatchOccurredException(Exception exception) {
            return false;
        }
    }
}
