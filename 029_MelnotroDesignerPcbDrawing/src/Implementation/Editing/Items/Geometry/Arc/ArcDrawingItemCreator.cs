/*
 * Drives the interactive creation of an arc by placing its three defining points one after
 * another. OnBeginEditImpl queues three point strategies; the order depends on whether the editing
 * parameters are empty. While the mouse moves, the current strategy keeps updating its point on
 * the arc to follow the snapped cursor. Each left click fixes that point and moves on to the next
 * strategy in the queue. A click with an empty queue ends the edit without cancelling it. The page
 * last worked on is remembered so its snapping control can be removed when the edit ends.
 */
using System.Windows;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc
{
    internal class ArcDrawingItemCreator : CreationEditingModeHandler
    {
        private const int PointCreationStrategiesCount = 3;

        private ArcDocumentItem Arc => (ArcDocumentItem)this.Item;

        /// <summary>
        /// Strategies still to be applied, in the order the user places the points; each one is
        /// dequeued once, either on a click or on the first mouse move.
        /// </summary>
        private Queue<IControlPointEditStrategy> pointsCreationOrder;
        /// <summary>
        /// Strategy that the mouse-move preview is currently applying; it stays null until the
        /// first move or click dequeues one.
        /// </summary>
        private IControlPointEditStrategy currentPointCreator;

        /// <summary>
        /// Page on which snapping control was last added, so OnEndEditImpl can remove it from that
        /// same page.
        /// </summary>
        private DrawingDocumentPage lastWorkingPage;

        public override bool OnBeginEditImpl()
        {
            base.OnBeginEditImpl();
            this.currentPointCreator = null;
            this.pointsCreationOrder = new Queue<IControlPointEditStrategy>();

            // With no parameters, the user places the centre, then the start point (which also
            // fixes the radius), then the end point. Otherwise the user places the start point,
            // then the second extreme point, then the middle point that sets the bulge.
            if (string.IsNullOrEmpty(this.EditingData.Parameters))
            {
                this.pointsCreationOrder.Enqueue(new CenterPointCreationStrategy());
                this.pointsCreationOrder.Enqueue(new FirstExtremePointCreationStrategy(true));
                this.pointsCreationOrder.Enqueue(new SecondExtremePointEditStrategy());
            }
            else
            {
                this.pointsCreationOrder.Enqueue(new FirstExtremePointCreationStrategy(false));
                this.pointsCreationOrder.Enqueue(new ExtremePointEditStrategy(2));
                this.pointsCreationOrder.Enqueue(new MiddlePointCreationStrategy());
            }

            return true;
        }

        public override void OnEndEditImpl(bool cancel)
        {
            if (this.lastWorkingPage != null)
            {
                this.EditingData.UI.Editing.RemoveSnappingControlForPoint(this.lastWorkingPage);
            }

            base.OnEndEditImpl(cancel);
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            var snapResults = this.GetSnapResults(cursorLocationInWindow);
            // A click outside a page that can hold the arc cancels the whole creation.
            if (!snapResults.IsTargetPageValidForItem(this.Arc))
            {
                this.Editor.OnEndEdit(true);
                return true;
            }

            if (this.pointsCreationOrder.Count == 0)
            {
                this.Editor.OnEndEdit(false);
                return true;
            }

            // The arc is put on the page under the cursor while at least two strategies are still
            // queued, that is, during the early clicks.
            if (this.pointsCreationOrder.Count >= 2)
            {
                snapResults.HitTestResult.Page.Items.Add(this.Arc);
            }

            this.currentPointCreator = this.pointsCreationOrder.Dequeue();
            // Asks the editor to repeat creation once this one finishes.
            this.Editor.RepeatCreationAfterThisFinishes = true;

            var snappedPoint = (Point)snapResults.SnapPosition;

            // Notifications stay suspended while the strategy sets several related properties
            // together.
            using (this.Arc.SuspendPropertyNotifications())
            {
                this.currentPointCreator?.EditPoint(this.Arc, snappedPoint);
            }

            return true;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            var snapResults = this.GetSnapResults(cursorLocationInWindow);

            if (!snapResults.IsTargetPageValidForItem(this.Arc))
            {
                return false;
            }

            this.lastWorkingPage = snapResults.HitTestResult.Page;
            // The snapping filter leaves out the arc itself, so the cursor does not snap onto the
            // arc it is drawing.
            this.EditingData.UI.Editing.AddSnappingControlForPoint(snapResults.HitTestResult.Page, prim => prim != this.Arc);

            this.HiglightSnaps(snapResults);

            // The first move before any click starts the first strategy, so that point follows the
            // cursor before it is fixed.
            if (this.currentPointCreator == null)
            {
                this.currentPointCreator = this.pointsCreationOrder.Dequeue();
            }

            var snappedPoint = (Point)snapResults.SnapPosition;

            using (this.Arc.SuspendPropertyNotifications())
            {
                this.currentPointCreator.EditPoint(this.Arc, snappedPoint);
            }

            return true;
        }
    }
}
