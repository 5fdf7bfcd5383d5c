/*
 * Turns cursor positions into item moves with snapping. The first MoveItem call only records a
 * baseline. After that, moves inside a small tolerance of either drag start point are ignored.
 * Each later move computes the total offset from the drag start and applies only the part not yet
 * applied. That offset comes from primitive boundary alignment when it is enabled and a boundary
 * is within the snapping distance; otherwise it is the difference between the snapped cursor and
 * the snapped start point. lastLocation tracks what has already been sent to the editor, so the
 * offsets stay consistent between calls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Shape3d;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Moving
{
    public class MoveItemStrategy : IMoveItemStrategy
    {
        private readonly IDragItemEditor editor;
        private readonly ISnapFilters snapFilter;
        /// <summary>
        /// Stays false until the first cursor position has been stored as the baseline.
        /// </summary>
        bool firstMouseMoveDone;
        private IPrimitiveAlignmentService primitiveAlignmentService;

        public Vector FullOffset => lastLocation - initialLocation;


        public DrawingItemEditingData EditingData { get; }
        public ISnapManager SnapManager => EditingData?.UI.Editing.SnapManager;

        /// <summary>
        /// Both points are set to the first cursor position; lastLocation then moves by each
        /// applied shift, and FullOffset is their difference.
        /// </summary>
        Point initialLocation = new Point(0, 0);
        Point lastLocation = new Point(0, 0);

        public MoveItemStrategy(IDragItemEditor editor, DrawingItemEditingData editingData, ISnapFilters snapFilter, IPrimitiveAlignmentService primitiveAlignmentService)
        {
            this.editor = editor;
            this.snapFilter = snapFilter;
            this.primitiveAlignmentService = primitiveAlignmentService;
            EditingData = editingData;
        }

        /// <summary>
        /// Becomes true once the cursor leaves the start tolerance and stays true, so returning
        /// near the start no longer suppresses moves.
        /// </summary>
        private bool itemMoved;

        private bool IsStartDragPoint(Point windowPoint)
        {
            // A point counts as the start when it is within MinSignificantDragValue of either the
            // dragging start point or the mouse dragging start point.
            return windowPoint.EqualsWithTolerance(EditingData.DraggingStartPointOnWindow,
                       SnapConsts.MinSignificantDragValue) ||
                   windowPoint.EqualsWithTolerance(EditingData.MouseDraggingStartPointOnWindow,
                       SnapConsts.MinSignificantDragValue);
        }


        public void MoveItem(Point cursorLocationInWindow)
        {
            if (!firstMouseMoveDone)
            {
                initialLocation = cursorLocationInWindow;
                lastLocation = cursorLocationInWindow;
                firstMouseMoveDone = true;
                return;
            }

            if (!itemMoved)
            {
                if (IsStartDragPoint(cursorLocationInWindow))
                    return;
                else
                    itemMoved = true;
            }

            var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);
            // CalculateOffset returns the total offset from the drag start, so subtracting what
            // was already applied gives the step: a total of (10,4) with (7,4) applied moves
            // (3,0).
            var offset = CalculateOffset(cursorLocationInWindow, hitTestResult, lastLocation - initialLocation) -
                         (lastLocation - initialLocation);
            MoveItem(offset);
        }

        /// <summary>
        /// Moves item to specified location.
        /// </summary>
        public void MoveItemTo(Vector offset)
        {
            // The offset is taken as a target in lastLocation's coordinates: with lastLocation
            // (5,5), an offset of (8,5) shifts (3,0), and lastLocation becomes (8,5).
            Vector shift = offset - lastLocation.ToVector();
            MoveItem(shift);
        }

        private void MoveItem(Vector shift)
        {
            // A zero shift leaves lastLocation unchanged and makes no editor call.
            if (shift.X == 0 && shift.Y == 0)
                return;

            // Accumulating here keeps lastLocation - initialLocation equal to the total shift sent
            // to the editor.
            lastLocation += shift;
            editor.MoveItem(shift);
        }

        /// <summary>
        /// Calculate Snap Offset (Vector) for the given location point that is snapped to a primitive
        /// </summary>
        /// <param name="cursorLocationInWindow">Point snapped to a primitive</param>
        /// <returns>Snap Offset (Vector) for the given location point</returns>
        public Vector CalculateOffset(Point cursorLocationInWindow, DrawingHitTestResult hitTestResult, Vector itemPositionDelta)
        {
            // The start point is hit-tested and snapped on every call, and the raw delta is
            // measured in page coordinates between the start and current hit points.
            var startHitTestResult = EditingData.UI.HitTest(EditingData.DraggingStartPointOnWindow, DrawingHitTestOptions.PagesOnly);
            var startMoveSnapResult = SnapManager.GetSnapPosition(EditingData.DraggingStartPointOnWindow.ToVector(), startHitTestResult, snapFilter);
            var controlPointAndCurrentPointDelta = hitTestResult.PointOnPage - startHitTestResult.PointOnPage;

            var result = controlPointAndCurrentPointDelta;

            var isSnappedToBoundaryAndBoundarySnappingIsEnabled = false;
            if (primitiveAlignmentService.SnappingToBoundariesEnabled(EditingData.UI.Document.DocumentOptions))
            {
                // The proposed step beyond what is already applied is handed to the alignment
                // service, which may change it by ref.
                var snap = controlPointAndCurrentPointDelta - itemPositionDelta;
                var uiEditing = EditingData.UI.Editing;
                if (uiEditing != null)
                {
                    var snapDistance = EditingData.Item.Document.DocumentOptions.GetSnappingDistance;
                    // In multi-edit, items being edited are excluded from boundary snapping;
                    // outside it, every item passes.
                    Func<DrawingDocumentItem, bool> documentItemPredicate = p => !uiEditing.IsInMultiEdit || !uiEditing.IsItemEditing(p);
                    isSnappedToBoundaryAndBoundarySnappingIsEnabled =
                        primitiveAlignmentService.IsPrimitiveInSnappingZone(
                            EditingData.Renderer.DrawingItem,
                            snapDistance,
                            ref snap,
                            documentItemPredicate);


                    if (isSnappedToBoundaryAndBoundarySnappingIsEnabled)
                    {
                        // On a boundary hit the adjusted step is removed from the raw delta, and
                        // the snap notificator is shown at the snapped start plus that result.
                        result -= snap;
                        uiEditing.SnapPositionNotificator.SetPosition(startMoveSnapResult.SnapPosition + result, null);
                    }
                }
            }

            if (!isSnappedToBoundaryAndBoundarySnappingIsEnabled)
            {
                // Without a boundary snap, the offset is the snapped cursor position minus the
                // snapped start position.
                var moveSnapPositionResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, snapFilter);
                result = moveSnapPositionResult.SnapPosition - startMoveSnapResult.SnapPosition;
            }

            return result;
        }
    }
}
