/*
 * Drives interactive creation of a new drawing item: OnBeginEditImpl builds and initializes it
 * once, mouse moves carry it between pages as a live preview, and a left click commits or cancels.
 * During the preview the item sits directly in a page's Items collection; OnEndEditImpl removes it
 * and, unless cancelled, adds it again through an AddOrRemoveDocumentItemCommand run by the
 * commands service. Position comes from the snap manager, or, with snapped moving on, from
 * boundary snapping with grid snapping as fallback.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;
using Key = System.Windows.Input.Key;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing
{
    public class CreationEditingModeHandler : CustomEditingModeHandler
    {
        /// <summary>
        /// Filled by MEF through the Import attribute, so the handler must be composed before
        /// OnBeginEditImpl applies user defaults through it.
        /// </summary>
        [Import]
        private IPrimitiveDefaultsService primitiveDefaultsService = null;

        public override bool OnBeginEditImpl()
        {
            // An item is created only on the first call; if the editing data already holds one, it
            // is left alone and the method reports success.
            if (EditingData.Item == null)
            {
                EditingData.Item = Editor.CreateNewItem();
                Editor.HasCreationStarted = true;
                primitiveDefaultsService.SetUserDefaultsToPrimitive(EditingData.Item);
                // A false result from RetrieveItemData aborts the edit before InitializeNewItem
                // runs, though the item is already created and flagged at that point.
                if (Editor.RetrieveDataOnCreation && !Editor.RetrieveItemData(EditingData.Item))
                {
                    return false;
                }

                Editor.InitializeNewItem();
            }

            return true;
        }

        public override void OnEndEditImpl(bool cancel)
        {
            // The preview is removed even on cancel, so a cancelled creation leaves nothing on the
            // page; on commit it is re-added through a command, and with no page nothing is added.
            if (HasCreationStarted)
            {
                var page = Item.Page;
                if (page != null)
                {
                    Item.Page.Items.Remove(Item);
                }

                if (!cancel && page != null)
                {
                    CommandsService.Execute(new AddOrRemoveDocumentItemCommand
                    {
                        Document = page.Document,
                        Page = page,
                        Add = true,
                        Item = Item
                    });
                }
            }
        }

        /// <summary>
        /// If the snapped target page cannot take the item, the edit ends cancelled; otherwise the
        /// item is placed at the click first, then committed. Both paths report the click handled.
        /// </summary>
        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult res = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.None, GetMovingSnapFilters(null));
            if (!res.IsTargetPageValidForItem(Item))
            {
                Editor.OnEndEdit(true);
                return true;
            }

            UpdatePageAndLocation(res);
            Editor.OnEndEdit(false);
            return true;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult res = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.None, GetMovingSnapFilters(null));
            // Off any page the move is unhandled and the item keeps its last page and location.
            if (res.HitTestResult.Page == null)
            {
                return false;
            }

            UpdatePageAndLocation(res);
            return true;
        }

        public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
        {
            return false;
        }

        public override bool OnMouseWheel(int delta, Point cursorLocationInWindow)
        {
            return false;
        }

        public override bool OnKeyDown(Key key, System.Windows.Forms.Keys modifiers, Point cursorLocationInWindow)
        {
            return false;
        }

        public override bool OnKeyUp(Key key, System.Windows.Forms.Keys modifiers, Point cursorLocationInWindow)
        {
            if (CheckRotateKeys(key, modifiers, cursorLocationInWindow))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Boundary snapping wins when enabled and the item is in a snapping zone: the point is
        /// shifted back by the snapped delta, e.g. (10,10) with delta (2,0) gives (8,10). Otherwise
        /// grid snapping applies if enabled, else the point is returned unchanged.
        /// </summary>
        private Point GetCreationPointSnapped(Point point, SheetProperties sheetProperties, Vector mouseDelta)
        {
            if (PrimitiveAlignmentService.SnappingToBoundariesEnabled(EditingData.UI.Document.DocumentOptions))
            {
                bool foundPoint;
                Vector snappedDelta = CalculateSnappingDeltaForPrimitive(point, mouseDelta, out foundPoint);

                if (foundPoint)
                {
                    return point - snappedDelta;
                }
            }

            if (GridSnappingSevice.SnappingToGridEnabled(EditingData.UI.Document.DocumentOptions))
            {
                return GridSnappingSevice.GetPointOnGrid(point, EditingData.UI.Document.DocumentOptions.GridSize, sheetProperties);
            }

            return point;
        }

        /// <summary>
        /// The alignment service adjusts the delta by reference; outside a snapping zone a zero
        /// vector is returned with the flag false.
        /// </summary>
        private Vector CalculateSnappingDeltaForPrimitive(Point point, Vector mouseDelta, out bool withinSnappingZone)
        {
            var delta = mouseDelta;
            withinSnappingZone = false;

            if (PrimitiveAlignmentService.SnappingToBoundariesEnabled(EditingData.UI.Document.DocumentOptions) &&
                PrimitiveAlignmentService.IsPrimitiveInSnappingZone(EditingData.Renderer.DrawingItem,
                EditingData.UI.Document.DocumentOptions.GetSnappingDistance, ref delta, null))
                {
                    withinSnappingZone = true;
                    return delta;
                }

            return new Vector();
        }

        private void UpdatePageAndLocation(ISnapManagerPositionResult snapManagerResult)
        {
            DrawingHitTestResult hitTestResult = snapManagerResult.HitTestResult;

            DrawingDocumentPage page = hitTestResult.Page;
            // Moving onto a different page shifts the item between the pages' Items and rebuilds
            // its renderer and snapping control for the new page.
            if (HasCreationStarted && page != Item.Page)
            {
                if (Item.Page != null)
                {
                    Item.Page.Items.Remove(Item);
                }

                hitTestResult.Page.Items.Add(Item);

                EditingData.Renderer = EditingData.UI.GetPageRenderer(hitTestResult.Page).GetItemRenderer(Item);
                EditingData.UI.Editing.AddSnappingControlForItem(Item);
            }

            if (page != null && snapManagerResult.IsTargetPageValidForItem(Item))
            {
                if (SnappedMoving)
                {
                    // The mouse delta is the distance from the item's current location to the
                    // cursor on the page.
                    Item.Location = GetCreationPointSnapped(hitTestResult.PointOnPage, hitTestResult.Page.SheetProperties, hitTestResult.PointOnPage - Item.Location);
                }
                else
                {
                    Item.Location = snapManagerResult.SnapPosition.ToWindowsPoint();
                }
            }
        }
    }
}
