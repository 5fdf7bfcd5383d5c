/*
 * Base for drag-style editing: OnBeginEditImpl snapshots the renderer's control points and turns
 * the drag start into page coordinates, and each mouse move, when the editor asks for dragging,
 * goes to the subclass's UpdatePosition. Subclasses use CalculateOffset and OffsetControlPoint to
 * derive moved control points from the saved snapshot.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing
{
    public abstract class CustomDragEditingModeHandler : CustomEditingModeHandler
    {
        public CustomDragEditingModeHandler()
        {
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            if (!Editor.NeedDragItemOnMouseMove)
            {
                return false;
            }

            return UpdatePosition(cursorLocationInWindow);
        }

        protected Vector CalculateOffset(Point cursorLocationInWindow, DrawingHitTestResult hitTestResult)
        {
            // With no control points to snap, the offset is the raw page distance from the start
            // point; otherwise the snap manager's position is used, so the drag follows snapping.
            if (EditingData.Renderer.ControlPoints.ToArray().Length == 0 || SavedControlPoints.Length == 0)
            {
                return hitTestResult.PointOnPage - StartPointOnPage;
            }

            var snapManagerGetSnapPositionResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, GetMovingSnapFilters(null));
            return snapManagerGetSnapPositionResult.SnapPosition - StartPointOnPage.ToVector();
        }

        /// <summary>
        /// Builds a new point with the same index; an optional transform is applied to the location
        /// before the delta is added.
        /// </summary>
        protected ControlPointData OffsetControlPoint(ControlPointData cp, Vector delta, Transform transform = null)
        {
            return new ControlPointData
            {
                Index = cp.Index,
                Location = transform == null ?
                    cp.Location + delta :
                    transform.Transform(cp.Location) + delta
            };
        }

        protected void UpdateStartPoint(Point windowPoint)
        {
            StartWindowPoint = windowPoint;

            IDrawingPageRenderer pg = EditingData.Renderer.PageRenderer;
            // The window point is translated into the page renderer's control, then converted from
            // canvas to page coordinates.
            Point pttrans = pg.ParentDocumentControl.Control.TranslatePoint(StartWindowPoint, pg.Control);
            StartPointOnPage = pg.PointOnCanvasToPage(pttrans);
        }

        protected void SnapStartPointToControlPoint()
        {
            // Without a dragged control point the grab point stays the start; with one, offsets
            // are measured from that control point's saved location.
            if (!EditingData.MouseDraggingControlPointIndex.HasValue)
            {
                return;
            }

            int cpIndex = EditingData.MouseDraggingControlPointIndex.Value;
            StartPointOnPage = SavedControlPoints[cpIndex].Location;
        }

        public override bool OnBeginEditImpl()
        {
            // Original and saved points start as the same array; subclasses may replace
            // SavedControlPoints later. With no renderer both are null.
            OriginalControlPoints = EditingData.Renderer?.ControlPoints.ToArray();
            SavedControlPoints = OriginalControlPoints;
            LastWindowPoint = EditingData.DraggingStartPointOnWindow;
            UpdateStartPoint(EditingData.DraggingStartPointOnWindow);
            return true;
        }

        protected Point StartPointOnPage { get; private set; }

        protected Point StartWindowPoint { get; private set; }

        protected ControlPointData[] OriginalControlPoints { get; private set; }

        protected ControlPointData[] SavedControlPoints { get; set; }

        protected Point LastWindowPoint { get; set; }

        protected abstract bool UpdatePosition(Point cursorLocationInWindow);
    }
}
