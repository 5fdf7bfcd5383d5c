/*
 * Lets the user create and adjust an axis-scale dimension on a drawing page. The exported editor
 * supplies a new item with both anchors and the reference point parked at double.MinValue, and it
 * hands each editing mode to its own handler. During creation, the first click picks a snap anchor
 * and the second picks an anchor on the same snapped item. The third click places the reference
 * point, which is stored relative to the end anchor's on-page position. In selected-items editing,
 * dragging the first control point moves the reference point live, and releasing records the
 * change through a ChangeLinearDimensionCommand and then calls FixDirection.
 */
using System;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class AxisScaleDrawingItemEditor : DrawingItemEditorBase
    {
        private AxisScaleDocumentItem AxisScale => (AxisScaleDocumentItem)Item;

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.AxisScale;

        /// <summary>
        /// Outside selected-items editing, that is while creating or dragging, deactivating the
        /// document ends the edit and the editor captures the mouse; plain selection editing needs
        /// neither.
        /// </summary>
        public override bool DocumentDeactivationStopsEditing => EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing;

        public override bool NeedsMouseCapture => EditingData.EditingMode != DrawingItemEditingMode.SelectedItemsEditing;

        public override bool NeedGridCursor => false;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new AxisScaleDocumentItem(EditingData.UI.Document);
        }

        /// <summary>
        /// Both anchors become PointOnPage anchors at (double.MinValue, double.MinValue) and
        /// ExtensionsDirection becomes null; the creator's first accepted click replaces both
        /// anchors with real snap anchors.
        /// </summary>
        public override void InitializeNewItem()
        {
            AxisScale.DimensionReferencePoint = new Point(double.MinValue, double.MinValue);
            AxisScale.StartAnchor = new SnapAnchor()
            {
                AnchorType = SnapAnchorType.PointOnPage,
                AnchorPoint = new Point(double.MinValue, double.MinValue)
            };
            AxisScale.EndAnchor = new SnapAnchor()
            {
                AnchorType = SnapAnchorType.PointOnPage,
                AnchorPoint = new Point(double.MinValue, double.MinValue)
            };
            AxisScale.ExtensionsDirection = null;
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new AxisScaleDrawingItemCreator();
        }

        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            return new AxisScaleSelectedItemsEditor();
        }

        protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
        {
            return new AxisScaleControlPointEditor();
        }
    }

    /// <summary>
    /// Handles dragging an existing axis scale's control point; the drag state lives in the fields
    /// below and is refreshed on each left-button press.
    /// </summary>
    internal class AxisScaleSelectedItemsEditor : CustomEditingModeHandler
    {
        /// <summary>
        /// Snapshot of the renderer's control points; element 0 is the one this handler works on.
        /// </summary>
        private ControlPointData[] savedControlPoints;
        private AxisScaleDocumentItem AxisScale => (AxisScaleDocumentItem)Item;

        [Import]
        private ISnapHighlightingService snapHighlightingService;
        [Import]
        private ISnapAnchorService snapAnchorService;

        /// <summary>
        /// Takes an initial snapshot so that editedControlPointData is set even before the first
        /// button press.
        /// </summary>
        public override bool OnBeginEditImpl()
        {
            var renderer = EditingData.Renderer;
            savedControlPoints = EditingData.Renderer.ControlPoints.ToArray();
            editedControlPointData = savedControlPoints[0];
            return true;
        }
        private bool leftButtonPressed = false;
        private ControlPointData editedControlPointData;
        /// <summary>
        /// Reference point at press time, compared on release so that an unchanged point issues no
        /// command; if it was null at press time, the first move fills it in.
        /// </summary>
        private Point? savedReferencePoint;
        /// <summary>
        /// Page position where the drag started; moves are applied as offsets from it.
        /// </summary>
        private Point startPointOnPage;

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            DrawingHitTestResult hitTestData = EditingData.UI.HitTest(
                cursorLocationInWindow, DrawingHitTestOptions.None);

            // A click off this item or on an invalid page ends the edit without cancelling and
            // returns false, leaving the click to other handlers.
            if (!hitTestData.Page.IsTargetPageValidForItem(this.Item) ||
                hitTestData.DrawingItemRenderer != EditingData.Renderer)
            {
                this.Editor.OnEndEdit(false);
                return false;
            }

            BeginCursor();
            leftButtonPressed = true;
            this.startPointOnPage = hitTestData.PointOnPage;
            // The snapshot is retaken on every press, so the offset in MoveControlPoint starts
            // from the control point's current location.
            savedControlPoints = EditingData.Renderer.ControlPoints.ToArray();
            editedControlPointData = savedControlPoints[0];
            savedReferencePoint = AxisScale.DimensionReferencePoint;

            return true;
        }

        public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
        {
            EndCursor();
            this.EditingData.UI.Editing.HighlightedItems = null;
            leftButtonPressed = false;

            DrawingHitTestResult hitTestData = EditingData.UI.HitTest(
                cursorLocationInWindow, DrawingHitTestOptions.None);

            // Releasing off this item skips the command and FixDirection, but the reference point
            // already set live during the drag stays on the item.
            if (!hitTestData.IsTargetPageValidForItem(this.Item) ||
                hitTestData.DrawingItemRenderer != EditingData.Renderer)
                return true;

            // Only control point index 0, the reference point, is committed; releases on any other
            // index do nothing further.
            if (editedControlPointData.Index == 0)
            {
                ChangeDimensionReferencePoint();
                this.AxisScale.FixDirection();
                return true;
            }

            return true;
        }

        /// <summary>
        /// Returns early when no reference point was saved or it equals the current one, so a click
        /// without movement adds no command. Otherwise it updates the saved value before executing,
        /// so the same change is not issued twice.
        /// </summary>
        private void ChangeDimensionReferencePoint()
        {
            ChangeLinearDimensionCommand.LinearDimensionState state = GetDimensionState();
            if (!savedReferencePoint.HasValue || savedReferencePoint == state.DimensionReferencePoint)
                return;

            savedReferencePoint = state.DimensionReferencePoint;

            this.CommandsService.Execute(new ChangeLinearDimensionCommand(state, this.AxisScale)
            {
                Document = this.EditingData.Renderer.DrawingItem.Page.Document
            });
        }

        /// <summary>
        /// Always passes false for the flag that the creator sets to true only while the start and
        /// end anchors are being chosen.
        /// </summary>
        protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        {
            return new AxisScaleSnapFilters(EditingData, false);
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            if (!leftButtonPressed)
                return false;

            DrawingHitTestResult hitTestResult = EditingData.UI.HitTest(
                cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);

            // The drag stays on the item's own page; moves over other pages or over empty space
            // are left unhandled.
            if (hitTestResult.Page == null || hitTestResult.Page != EditingData.Renderer.DrawingItem.Page)
                return false;

            var snapResult = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(), hitTestResult, GetMovingSnapFilters(null));

            if (this.snapHighlightingService != null)
            {
                var itemRendererSnap = snapResult.GetAsItemRendererSnapProviderResult();
                DrawingSnapPrimitive snap = itemRendererSnap?.ExtendedResult;

                // Snaps are highlighted only when the edited control point is not index 0; for the
                // reference point, any highlight is cleared.
                if (snap != null && editedControlPointData.Index != 0)
                {
                    snapHighlightingService.HighlightSnaps(
                        EditingData.UI.Editing, hitTestResult.Page, new[] { snap });
                }
                else
                {
                    EditingData.UI.Editing.HighlightedItems = null;
                }
            }

            MoveControlPoint(snapResult.SnapPosition);
            return true;
        }

        /// <summary>
        /// The new reference point is the original control point location plus the drag offset,
        /// minus the first on-page point of the end anchor. Example: control point at (10,10),
        /// press at (10,10), snapped position (15,12) and end anchor at (4,4) give an offset of
        /// (5,2) and a result of (11,8).
        /// </summary>
        private void MoveControlPoint(Vector newPosition)
        {
            if (editedControlPointData.Index == 0)
            {
                var offset = newPosition.ToWindowsPoint() - startPointOnPage;
                AxisScale.DimensionReferencePoint = editedControlPointData.Location + offset - GetAnchorLocation(AxisScale.EndAnchor)[0];
                if (!savedReferencePoint.HasValue)
                    savedReferencePoint = AxisScale.DimensionReferencePoint;
            }
        }

        /// <summary>
        /// Resolves an anchor to its page positions through the anchor service; callers use element
        /// 0.
        /// </summary>
        private Vector[] GetAnchorLocation(SnapAnchor anchor)
        {
            return snapAnchorService.GetAnchorPointsOnPageAsVector(
                anchor, EditingData.Renderer.PageRenderer).ToArray();
        }

        /// <summary>
        /// Captures the item's current geometry; ExtensionsDirection is passed in as the command's
        /// DimensionDirection.
        /// </summary>
        private ChangeLinearDimensionCommand.LinearDimensionState GetDimensionState()
        {
            return new ChangeLinearDimensionCommand.LinearDimensionState
            {
                StartAnchor = AxisScale.StartAnchor,
                EndAnchor = AxisScale.EndAnchor,
                DimensionDirection = AxisScale.ExtensionsDirection,
                DimensionReferencePoint = AxisScale.DimensionReferencePoint
            };
        }
    }

    /// <summary>
    /// Drives creation as a click sequence: start anchor, then an end anchor on the same snapped
    /// item, then the reference point. The declared order of CreationState matters, because
    /// OnMouseMove and OnLeftMouseButtonUp compare states with &lt; and &gt;.
    /// </summary>
    internal class AxisScaleDrawingItemCreator : CreationEditingModeHandler
    {
        private AxisScaleDocumentItem AxisScale => (AxisScaleDocumentItem)Item;

        private enum CreationState
        {
            Start,
            FirstAnchorSelected,
            SecondAnchorSelected,
            Finish,
        }

        [Import]
        private ISnapHighlightingService snapHighlightingService;
        [Import]
        private ISnapAnchorService snapAnchorService;

        private CreationState creationState = CreationState.Start;

        /// <summary>
        /// Page that last received a snapping control, kept so that the control can later be
        /// removed from the same page.
        /// </summary>
        private DrawingDocumentPage lastWorkingPage;

        /// <summary>
        /// Minimum distance between the two anchor points before mouse moves update the reference
        /// point.
        /// </summary>
        private const double Threshold = 0.0001;

        /// <summary>
        /// FixDirection runs only on a committed finish; a cancelled creation skips it.
        /// </summary>
        public override void OnEndEditImpl(bool cancel)
        {
            if (!cancel)
            {
                AxisScale.FixDirection();
            }

            base.OnEndEditImpl(cancel);
        }

        protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        {
            // The flag is true until the end anchor is fixed, that is in Start and
            // FirstAnchorSelected.
            var snapStartAnchor = creationState == CreationState.Start || creationState == CreationState.FirstAnchorSelected;
            return new AxisScaleSnapFilters(EditingData, snapStartAnchor);
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            DrawingHitTestResult hitTestData = EditingData.UI.HitTest(
                cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);

            DrawingDocumentPage page = hitTestData.Page;

            if (!page.IsTargetPageValidForItem(this.Item))
            {
                Editor.OnEndEdit(true);
                return true;
            }

            var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestData, GetMovingSnapFilters());
            var anchors = snapResult.SafeGetDimensionAnchors();

            // A click that yields no dimension anchor cancels creation at any step, including the
            // click that places the reference point.
            if (anchors == null || !anchors.Any())
            {
                Editor.OnEndEdit(true);
                return true;
            }

            switch (creationState)
            {
                case CreationState.Start:
                    // Only Snap anchors can start the scale; other clicks are swallowed and the
                    // state stays at Start.
                    if (anchors[0].AnchorType != SnapAnchorType.Snap)
                        return true;

                    // Adding it right away because we need to know the page for the snapping function to work
                    page.Items.Add(AxisScale);
                    AxisScale.StartAnchor = anchors[0];
                    // The end anchor starts equal to the start anchor; mouse moves in
                    // FirstAnchorSelected then overwrite it with the hovered anchor.
                    AxisScale.EndAnchor = AxisScale.StartAnchor;
                    creationState = CreationState.FirstAnchorSelected;
                    Editor.RepeatCreationAfterThisFinishes = true;
                    break;

                case CreationState.FirstAnchorSelected:
                case CreationState.SecondAnchorSelected:
                case CreationState.Finish:
                    if (creationState == CreationState.SecondAnchorSelected)
                    {
                        var points = this.snapAnchorService.GetAnchorPointsOnPageAsVector(AxisScale.EndAnchor, hitTestData.PageRenderer);
                        // The reference point is stored relative to the end anchor: a snapped
                        // position of (20,5) with the end anchor at (12,5) gives (8,0).
                        AxisScale.DimensionReferencePoint = (Point)(snapResult.SnapPosition - points.First());
                        creationState = CreationState.Finish;
                    }
                    else
                    {
                        // The end anchor must be a Snap anchor on the same target item as the
                        // start anchor; any other click is swallowed without changing state.
                        if (anchors[0].AnchorType != SnapAnchorType.Snap ||
                            AxisScale.StartAnchor.SnapTargetItemId != anchors[0].SnapTargetItemId)
                            return true;

                        AxisScale.EndAnchor = anchors[0];
                        creationState = CreationState.SecondAnchorSelected;
                    }

                    // Only the third click reaches Finish; it clears highlights and ends editing
                    // without cancelling, which runs FixDirection in OnEndEditImpl.
                    if (creationState == CreationState.Finish)
                    {
                        EditingData.UI.Editing.HighlightedItems = null;
                        Editor.OnEndEdit(false);
                    }

                    break;
            }

            // Prevent processing by other modes;
            return true;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            DrawingHitTestResult hitTestData = EditingData.UI.HitTest(
                cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);

            DrawingDocumentPage page = hitTestData.Page;

            if (!page.IsTargetPageValidForItem(this.Item))
            {
                return false;
            }

            ISnapManagerPositionResult snapResult = null;
            DrawingSnapPrimitive snap = null;

            switch (creationState)
            {
                case CreationState.Start:
                case CreationState.FirstAnchorSelected:
                    snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestData, GetMovingSnapFilters());
                    var primitive = snapResult.GetAsItemRendererSnapProviderResult();
                    snap = primitive?.ExtendedResult;

                    // While the end anchor is being chosen, it follows the hovered anchor even on
                    // another item, but the highlight is suppressed there, matching the click
                    // handler, which refuses such anchors.
                    if (creationState == CreationState.FirstAnchorSelected)
                    {
                        var anchors = snapResult.SafeGetDimensionAnchors();

                        if (anchors != null && anchors.Any())
                        {
                            AxisScale.EndAnchor = anchors[0];

                            if (AxisScale.StartAnchor.SnapTargetItemId != anchors[0].SnapTargetItemId)
                                snap = null;
                        }
                    }
                    break;

                case CreationState.SecondAnchorSelected:
                    snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestData, GetMovingSnapFilters());
                    break;

                case CreationState.Finish:
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Highlighting happens only before the end anchor is fixed. The snapping control is
            // added with a filter that excludes this item, so the item does not snap to itself.
            if (snap != null && creationState < CreationState.SecondAnchorSelected)
            {
                lastWorkingPage = page;
                EditingData.UI.Editing.AddSnappingControlForPoint(page, prim => prim != this.AxisScale);
                snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, lastWorkingPage, new[] { snap });
            }
            else
            {
                // Otherwise highlights and the snapping control on the last remembered page are
                // cleared.
                this.EditingData.UI.Editing.HighlightedItems = null;
                this.EditingData.UI.Editing.RemoveSnappingControlForPoint(lastWorkingPage);
            }

            // Avoid zero dimension values.
            if ((AxisScale.EndAnchor.AnchorPoint - AxisScale.StartAnchor.AnchorPoint).Length > Threshold)
            {
                // As in the click handler, the reference point is kept relative to the end
                // anchor's first on-page point, and the unsnapped page point is used when there is
                // no snap result (Finish). When the anchors are within Threshold of each other, as
                // right after the first click when both are the same anchor, the reference point
                // is left unchanged.
                var dimensionAnchorOnPage = this.snapAnchorService.GetAnchorPointsOnPageAsVector(
                    AxisScale.EndAnchor, EditingData.UI.GetPageRenderer(page));

                var position = snapResult != null
                    ? snapResult.SnapPosition
                    : hitTestData.PointOnPage.ToVector();

                var reference = position.ToWindowsPoint() - dimensionAnchorOnPage.First();

                AxisScale.DimensionReferencePoint = reference;
            }

            return true;
        }

        public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
        {
            // Past FirstAnchorSelected, the highlight and snapping control are removed on release;
            // returning false leaves the release unhandled for other handlers.
            if (creationState > CreationState.FirstAnchorSelected)
            {
                EditingData.UI.Editing.HighlightedItems = null;
                EditingData.UI.Editing.RemoveSnappingControlForPoint(lastWorkingPage);
            }

            return false;
        }
    }
}
