/*
 * Drags a single control point of a drawing item. On begin it enables point snapping (outside
 * multi-edit) and snaps the drag start. Each cursor move snaps the cursor, highlights the snap
 * target, and draws the saved points on the renderer with only the dragged one shifted. Releasing
 * the button ends the edit. The end restores the original points on the renderer and, unless
 * cancelled or unchanged, commits the new points through a ChangeDocumentItemControlPointsCommand.
 * The wheel, key events and button-down are left unhandled.
 */
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.ItemCommands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Shape3d;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items
{
    public class ConrtolPointDragEditingModeHandler : CustomDragEditingModeHandler
    {
        /// <summary>
        /// Supplied by composition import and used to highlight the snap result found while
        /// dragging.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private ISnapHighlightingService snapHighlightingService;

        public override bool OnBeginEditImpl()
        {
            // Point snapping is added only outside multi-edit, and the filter excludes the dragged
            // item so the point cannot snap to its own item.
            if (!EditingData.UI.Editing.IsInMultiEdit)
            {
                EditingData.UI.Editing.AddSnappingControlForPoint(Item.Page, x => x != Item);
            }
            // The base result is ignored, so this method always reports that the edit began.
            base.OnBeginEditImpl();

            SnapStartPointToControlPoint();
            return true;
        }

        public override void OnEndEditImpl(bool cancel)
        {
            EditingData.UI.Editing.RemoveSnappingControlForPoint(Item.Page);

            // Captures the dragged positions before the renderer is reset to the originals below.
            var newControlPoints = EditingData.Renderer.ControlPoints.ToArray();
            if (EditingData.MouseDraggingControlPointIndex != null)
                OriginalControlPoints[EditingData.MouseDraggingControlPointIndex.Value].Active = true;
            // The renderer is put back to the original points, dragged one marked active, so that
            // a cancel leaves the drawing as it was and a commit starts from the original state.
            EditingData.Renderer.ApplyControlPointLocations(OriginalControlPoints);

            if (cancel)
                return;

            // No command is issued when the drag did not change any point.
            if (OriginalControlPoints.SequenceEqual(newControlPoints))
                return;

            if (EditingData.MouseDraggingControlPointIndex != null)
                newControlPoints[EditingData.MouseDraggingControlPointIndex.Value].Active = true;
            // The change is committed through a command instead of being left on the renderer,
            // carrying the document, its control, the page, the item and the new points.
            CommandsService.Execute(
                new ChangeDocumentItemControlPointsCommand(
                    EditingData.Renderer.DrawingItem.Page.Document,
                    EditingData.Renderer.PageRenderer.ParentDocumentControl,
                    EditingData.Renderer.PageRenderer.Page,
                    EditingData.Item,
                    newControlPoints));
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            // Returning false leaves the button-down unhandled by this mode.
            return false;
        }

        protected override bool UpdatePosition(Point cursorLocationInWindow)
        {
            // Cursor moves under 0.5 window units from the last applied position are ignored.
            if ((LastWindowPoint - cursorLocationInWindow).Length < 0.5)
                return false;

            var snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.None, GetMovingSnapFilters());
            // A snap that lands on a page other than the item's is rejected and the points stay
            // where they are.
            if (snapPosition.HitTestResult.Page != EditingData.Item.Page)
                return false;

            // When the snap came from an item renderer, its extended result is highlighted;
            // otherwise highlights are cleared.
            var snap = snapPosition.GetAsItemRendererSnapProviderResult()?.ExtendedResult;
            if (snap != null)
            {
                snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, EditingData.Item.Page, new[]{ snap});
            }
            else 
            {
                EditingData.UI.Editing.HighlightedItems = null;
            }

            Vector offset = CalculateOffset(cursorLocationInWindow, snapPosition.HitTestResult);
            ApplyControlPointsOffset(offset);

            // The position is recorded only after an update is applied, so the 0.5 threshold
            // compares against the last drawn move.
            LastWindowPoint = cursorLocationInWindow;

            return true;
        }

        public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
        {
            // Releasing the button commits the drag (cancel is false).
            Editor.OnEndEdit(false);
            return true;
        }

        public override bool OnMouseWheel(int delta, Point cursorLocationInWindow)
        {
            return false;
        }

        public override bool OnKeyDown(Key key, Keys modifiers, Point cursorLocationInWindow)
        {
            return false;
        }

        public override bool OnKeyUp(Key key, Keys modifiers, Point cursorLocationInWindow)
        {
            return false;
        }

        private void ApplyControlPointsOffset(Vector delta)
        {
            // Each update starts from the saved points, so the offset is measured from the drag
            // start rather than added to the previous update. The dragging index must be set,
            // since .Value is read without a check.
            var newControlPoints = SavedControlPoints.ToArray();
            var mouseDraggingControlPointIndex = EditingData.MouseDraggingControlPointIndex.Value;
            newControlPoints[mouseDraggingControlPointIndex] =
                OffsetControlPoint(newControlPoints[mouseDraggingControlPointIndex], delta);
            newControlPoints[mouseDraggingControlPointIndex].Active = true;
            EditingData.Renderer.ApplyControlPointLocations(newControlPoints);
        }
    }
}
