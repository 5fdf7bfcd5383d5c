/*
 * Handles mouse and keyboard editing of a selected BoardDetailView: moving or resizing its source
 * area, moving the view, and dragging its leader. GetDraggingMode classifies the cursor on every
 * press and move. The press stores that classification in currentDraggingInfo and, when one of
 * this view's overlays was hit, the board renderer that later maps page points into content
 * coordinates. Moves preview values through Editor.SetItemProperty, computed from the original
 * property values plus the offset from the press point, so they do not accumulate. Release
 * restores the originals and applies the new values, while Escape rolls back; OnBeginEditImpl must
 * run before any mouse event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing
{
    class BoardDetailViewSelectedItemsEditing : CustomEditingModeHandler
    {
        /// <summary>
        /// Press point, in board content coordinates for source-area drags and in page coordinates
        /// for moving the view or its leader; every update measures the drag from here.
        /// </summary>
        private Point mouseDraggingStartPoint;

        /// <summary>
        /// Classification taken at the press; its DraggingMode picks what moves do until release or
        /// cancel resets it to None.
        /// </summary>
        private DraggingInfo currentDraggingInfo;

        private enum DraggingMode
        {
            None,
            SourceAreaMoving,
            SourceAreaResizing,
            TargetAreaMoving,
            LeaderMoving
        }

        class DraggingInfo
        {
            public DraggingMode DraggingMode { get; set; }
            public IBoardViewOverlay HitOverlay { get; set; }
            public Point ContentPoint { get; set; }
            public Point PointOnPage { get; set; }

            public bool HitTitle { get; set; }
        }

        public override bool OnBeginEditImpl()
        {
            currentDraggingInfo = new DraggingInfo
            {
                DraggingMode = DraggingMode.None
            };

            return true;
        }

        /// <summary>
        /// Runs whether or not editing was cancelled.
        /// </summary>
        public override void OnEndEditImpl(Boolean cancel)
        {
            View.IsTemporaryInvalid = false;
            sourceBoardViewRenderer = null;
        }

        private void UpdateSourceAreaSize(Point pointOnPage)
        {
            var AreaIntersection = sourceBoardViewRenderer.ContentHitTest(pointOnPage).ContentPoint;

            var initialDifference = this.mouseDraggingStartPoint - View.SourceAreaCenter;

            switch (View.Shape)
            {
                case BoardDetailViewShape.Circle:
                    var initialRadius = Editor.GetOriginalPropValue<double>(nameof(BoardDetailView.SourceAreaRadius));
                    // Offset of the grab point from the original border: a center at (0,0), radius
                    // 10 and a press at (12,0) give 2, so dragging to (17,0) sets radius 15.
                    var initialLength = initialDifference.Length - initialRadius;

                    var desiredLength = (AreaIntersection - View.SourceAreaCenter).Length;
                    Editor.SetItemProperty(nameof(BoardDetailView.SourceAreaRadius), desiredLength - initialLength);
                    // RectVector is built from the radius just set, read back through View.
                    Editor.SetItemProperty(nameof(BoardDetailView.RectVector), new Vector(View.SourceAreaRadius, View.SourceAreaRadius).ToAbs());
                    break;
                case BoardDetailViewShape.Rectangle:
                    var xInvariant = AreaIntersection - mouseDraggingStartPoint;
                    var initialVector = mouseDraggingStartPoint - View.SourceAreaCenter;
                    // Each component is mirrored when the press lay on the negative side of the
                    // center on that axis, so dragging away from the center grows the area on
                    // either side. With RectVector (4,3), center (0,0) and a press at (-4,3),
                    // moving to (-6,4) gives (-2,1), mirrored to (2,1), and RectVector becomes
                    // (6,4).
                    xInvariant.X = initialVector.X < 0 ? -xInvariant.X : xInvariant.X;
                    xInvariant.Y = initialVector.Y < 0 ? -xInvariant.Y : xInvariant.Y;

                    var dV = Editor.GetOriginalPropValue<Vector>(nameof(BoardDetailView.RectVector));
                    dV += xInvariant;
                    
                    Editor.SetItemProperty(nameof(BoardDetailView.RectVector), dV.ToAbs());
                    // The radius follows the center-to-corner length, about 7.21 for (6,4).
                    Editor.SetItemProperty(nameof(BoardDetailView.SourceAreaRadius), View.RectVector.Length);
                    break;
            }
        }

        /// <summary>
        /// Shifts the original center by the cursor's content offset from the press; both shape
        /// branches give the same result, so an original center (10,10), press (12,10) and cursor
        /// (15,13) give (13,13).
        /// </summary>
        private void UpdateSourceAreaPosition(Point pointOnPage)
        {
            var AreaIntersection = sourceBoardViewRenderer.ContentHitTest(pointOnPage).ContentPoint;

            switch (View.Shape)
            {
                case BoardDetailViewShape.Circle:
                    var dv = mouseDraggingStartPoint - Editor.GetOriginalPropValue<Point>(nameof(BoardDetailView.SourceAreaCenter));
                    Editor.SetItemProperty(nameof(BoardDetailView.SourceAreaCenter), AreaIntersection - dv);
                    break;
                case BoardDetailViewShape.Rectangle:
                    var xInvariant = AreaIntersection - mouseDraggingStartPoint;
                    Editor.SetItemProperty(nameof(BoardDetailView.SourceAreaCenter), Editor.GetOriginalPropValue<Point>(nameof(BoardDetailView.SourceAreaCenter)) + xInvariant);
                    break;
            }
        }

        /// <summary>
        /// Keeps the press point's offset from the original location: location (100,50), press
        /// (110,60) and cursor (130,70) give (120,60).
        /// </summary>
        private void UpdateLocation(Point pointOnPage)
        {
            var prevLocation = Editor.GetOriginalPropValue<Point>(nameof(BoardDetailView.Location));
            var initialVector = mouseDraggingStartPoint - prevLocation;
            Editor.SetItemProperty(nameof(BoardDetailView.Location), pointOnPage - initialVector);
        }

        /// <summary>
        /// The leader is first the page vector from the source area center to the cursor, then
        /// shortened by the center-to-border distance in that direction, converted to page units.
        /// With center (0,0), cursor (30,40) and a border distance of 10 page units it becomes
        /// (24,32).
        /// </summary>
        private void UpdateLeader(Point pointOnPage)
        {
            Point areaCenter = sourceBoardViewRenderer.ItemContentToPointOnPage(View.SourceAreaCenter);

            Editor.SetItemProperty(nameof(BoardDetailView.Leader), pointOnPage - areaCenter);
            var normalized = View.Leader.Normalized();
            var intersection = normalized * sourceBoardViewRenderer.ItemContentDistanceToPage(View.CalculateSourceBorderIntersection(normalized));
            Editor.SetItemProperty(nameof(BoardDetailView.Leader), View.Leader - intersection);
        }

        private DraggingInfo GetDraggingMode(Point cursorLocationInWindow)
        {
            var snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.IncludeBoardViewOverlays, GetMovingSnapFilters());
            var hitTestResult = snapPosition.HitTestResult;
            // A null ElementItems makes the HitTitle comparison use null.
            var result = new DraggingInfo
            {
                DraggingMode = DraggingMode.None,
                PointOnPage = snapPosition.SnapPosition.ToWindowsPoint(),
                HitOverlay = hitTestResult.BoardViewOverlay,
                HitTitle = hitTestResult.ElementItems?.FirstOrDefault() == View.Title
            };

            // Hits outside this view's overlays become TargetAreaMoving only when the hit item is
            // the edited item, otherwise None.
            if (hitTestResult.BoardViewOverlay == null || hitTestResult.BoardViewOverlay.OwnerRenderer.DrawingItem != View)
            {
                if (hitTestResult.DrawingItem != null && hitTestResult.DrawingItem == EditingData.Item)
                {
                    result.DraggingMode = DraggingMode.TargetAreaMoving;
                }
                return result;
            }

            var contentHitTestResult = result.HitOverlay.BoardRenderer.ContentHitTest(result.PointOnPage);
            result.ContentPoint = contentHitTestResult.ContentPoint;
            var vectorInDoc = result.ContentPoint - View.SourceAreaCenter;
            var sourceIntersection = View.CalculateSourceBorderIntersection(vectorInDoc.Normalized());

            // Measured in board content units: with the border 100 from the center in that
            // direction, a point at 103 resizes and one at 90 moves.
            if (Math.Abs(vectorInDoc.Length - sourceIntersection) <= 5)
            {
                result.DraggingMode = DraggingMode.SourceAreaResizing;
            }
            else
            {
                result.DraggingMode = DraggingMode.SourceAreaMoving;
            }

            var hitControlAndOverlayPoint = snapPosition.SnapPosition.ToWindowsPoint();
            // Checked last on the snapped page point, so a control point hit overrides both
            // source-area modes.
            if (EditingData.UI.Editing.ControlPointHitTest(hitControlAndOverlayPoint) != null)
            {
                result.DraggingMode = DraggingMode.LeaderMoving;
            }

            return result;
        }

        private Cursor GetCursorForEditing(bool isOnSourceAreaEdge)
        {
            if (isOnSourceAreaEdge)
            {
                return Cursors.SizeNWSE;
            }
            return Cursors.SizeAll;
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            currentDraggingInfo = GetDraggingMode(cursorLocationInWindow);

            // Presses that hit nothing editable are not consumed.
            if (currentDraggingInfo.DraggingMode == DraggingMode.None)
            {
                return false;
            }

            // A title hit ends editing with cancel set to true and still reports the press as
            // handled.
            if (currentDraggingInfo.HitTitle)
            {
                // Exit any editing mode if any.
                Editor.OnEndEdit(true);
            }
            else if (currentDraggingInfo.DraggingMode == DraggingMode.SourceAreaMoving ||
                currentDraggingInfo.DraggingMode == DraggingMode.SourceAreaResizing)
            {
                // Source drags store the renderer and a content-space start point, and flag the
                // view as temporarily invalid while the area changes.
                sourceBoardViewRenderer = currentDraggingInfo.HitOverlay.BoardRenderer;
                this.mouseDraggingStartPoint = currentDraggingInfo.ContentPoint;
                View.IsTemporaryInvalid = true;
            }
            else
            {
                // Target-area hits outside any overlay leave the renderer null; moves still reach
                // UpdateLocation, because that mode skips the hover branch.
                if (currentDraggingInfo.HitOverlay != null)
                {
                    sourceBoardViewRenderer = currentDraggingInfo.HitOverlay.BoardRenderer;
                }
                this.mouseDraggingStartPoint = currentDraggingInfo.PointOnPage;
            }

            return true;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            var draggingInfo = GetDraggingMode(cursorLocationInWindow);

            // Without a stored renderer, and unless a target or leader drag is active, the move
            // only sets the cursor.
            if (sourceBoardViewRenderer == null)
            {
                if (currentDraggingInfo.DraggingMode == DraggingMode.None ||
                    currentDraggingInfo.DraggingMode == DraggingMode.SourceAreaMoving ||
                    currentDraggingInfo.DraggingMode == DraggingMode.SourceAreaResizing)
                {
                    // set cursor for not editing state
                    if (draggingInfo == null || draggingInfo.HitOverlay == null)
                    {
                        Editor.EndCursor();
                        return false;
                    }

                    var cursor = GetCursorForEditing(draggingInfo.DraggingMode == DraggingMode.SourceAreaResizing);
                    if (!Equals(EditingData.UI.MouseCursor, cursor))
                    {
                        EditingData.UI.MouseCursor = cursor;
                    }
                    return true;
                }
            }

            // Dispatches on the mode from the press, not the hovered one, so a drag keeps its
            // original kind.
            switch (currentDraggingInfo.DraggingMode)
            {
                case DraggingMode.SourceAreaResizing:
                    UpdateSourceAreaSize(draggingInfo.PointOnPage);
                    break;

                case DraggingMode.SourceAreaMoving:
                    UpdateSourceAreaPosition(draggingInfo.PointOnPage);
                    break;

                case DraggingMode.TargetAreaMoving:
                    UpdateLocation(draggingInfo.PointOnPage);
                    break;

                case DraggingMode.LeaderMoving:
                    UpdateLeader(draggingInfo.PointOnPage);
                    break;

                case DraggingMode.None:
                    return false;

                default:
                    throw new Exception();
            }

            return true;
        }

        /// <summary>
        /// Commits the drag by restoring the previewed values to their originals and then applying
        /// the new values between BeginUpdate and EndUpdate(false).
        /// </summary>
        public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
        {
            Editor.EndCursor();
            View.BeginUpdate();
            try
            {
                Editor.RestoreOriginalPropValues();
                Editor.ApplyNewItemProperties();
                sourceBoardViewRenderer = null;
            }
            finally
            {
                // The mode and invalid flag are reset even if applying throws.
                currentDraggingInfo.DraggingMode = DraggingMode.None;
                View.EndUpdate(false);
                View.IsTemporaryInvalid = false;
            }
            return true;
        }

        public override bool OnKeyDown(Key key, System.Windows.Forms.Keys modifiers, Point cursorLocationInWindow)
        {
            if (key == Key.Escape)
            {
                // Escape only rolls back, and the key is still reported as unhandled.
                CancelEditing();
            }

            return false;
        }

        private void CancelEditing()
        {
            // Rolls back only while a renderer is stored, that is, after a press on one of this
            // view's overlays.
            if (sourceBoardViewRenderer != null)
            {
                Editor.RestoreOriginalPropValues();
                sourceBoardViewRenderer = null;
                currentDraggingInfo.DraggingMode = DraggingMode.None;
                View.IsTemporaryInvalid = false;
            }
        }

        public override bool NeedsMouseCapture
        {
            get
            {
                return false;
            }
        }

        BoardDetailView View { get { return Item as BoardDetailView; } }
        /// <summary>
        /// Board renderer stored at the press; it is cleared on release, cancel and end of editing,
        /// and its null state selects hover handling in OnMouseMove.
        /// </summary>
        Contracts.IDrawingItemRenderer sourceBoardViewRenderer;
    }
}
