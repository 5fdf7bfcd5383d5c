/*
 * Creates rectangle items with two clicks and repeats creation after each one. The editor hands
 * input to RectangleDrawingItemCreator, whose first snapped click adds a zero-size rectangle to
 * the page, sets its item renderer as the editing renderer and registers snapping control that
 * excludes the rectangle. Mouse moves stretch the rectangle from that corner to the snapped
 * cursor, and the second click fixes it and ends editing. When editing ends, the snapping control
 * is removed from the page it was last registered on.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class RectangleDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Rectangle;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new RectangleDocumentItem(EditingData.UI.Document);
        }

        /// <summary>
        /// True only with a snap provider container that finds a snap point near the hit under the
        /// moving snap filters.
        /// </summary>
        public override bool HasSnapPointsAround(DrawingHitTestResult hitTestResult)
        {
            return (SnapProviderContainer != null)
                && SnapProviderContainer.HasSnapPointAround(
                    hitTestResult,
                    MovingSnapFilters
                );
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new RectangleDrawingItemCreator();
        }
    }

    internal class RectangleDrawingItemCreator : CreationEditingModeHandler
    {
        /// <summary>
        /// Null if the item is not a rectangle.
        /// </summary>
        private RectangleDocumentItem Rectangle => Item as RectangleDocumentItem;

        /// <summary>
        /// 0 until the first click, then 1 until the second click ends editing.
        /// </summary>
        private int currentPointIndex;

        /// <summary>
        /// Fixed corner set on the first click; the opposite corner tracks the cursor.
        /// </summary>
        private Point firstPoint;

        /// <summary>
        /// Updated on the first click and on every valid mouse move, so the snapping control
        /// removed at the end is the most recently registered one.
        /// </summary>
        DrawingDocumentPage lastWorkingPage;

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null)
            );

            // Clicking off a valid page cancels creation.
            if (snapPos.IsTargetPageValidForItem(Rectangle) == false)
            {
                Editor.OnEndEdit(cancel: true);
                return true;
            }

            DrawingDocumentPage currentPage = snapPos.HitTestResult.Page;

            switch (currentPointIndex)
            {
                case 0:
                {
                    currentPage.Items.Add(Rectangle);
                    // The rectangle is added to the page before its item renderer is fetched from
                    // that page's renderer.
                    EditingData.Renderer = EditingData.UI.GetPageRenderer(currentPage).GetItemRenderer(Rectangle);

                    firstPoint = snapPos.SnapPosition.ToWindowsPoint();

                    Rectangle.Rect = new Rect(firstPoint, firstPoint);

                    currentPointIndex++;
                    // Another rectangle is started once this one finishes.
                    Editor.RepeatCreationAfterThisFinishes = true;
                    lastWorkingPage = currentPage;

                    // The filter keeps the rectangle being drawn out of point snapping control.
                    EditingData.UI.Editing.AddSnappingControlForPoint(
                        lastWorkingPage,
                        prim => prim != Rectangle
                    );
                }
                break;

                case 1:
                {
                    // Rect orders the corners, so a first click at (10, 50) and a second at (30,
                    // 30) give X 10, Y 30, width 20, height 20.
                    Rectangle.Rect = new Rect(firstPoint, snapPos.SnapPosition.ToWindowsPoint());
                    Editor.OnEndEdit(false);
                }
                break;
            }

            return true;
        }

        public override void OnEndEditImpl(bool cancel)
        {
            EditingData.UI.Editing.RemoveSnappingControlForPoint(lastWorkingPage);
            base.OnEndEditImpl(cancel);
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null));

            if (snapPos.IsTargetPageValidForItem(Rectangle) == false)
            {
                return false;
            }

            DrawingDocumentPage currentPage = snapPos.HitTestResult.Page;
            lastWorkingPage = currentPage;

            // On every move the snapping control is registered for the page under the cursor,
            // still excluding the rectangle itself, so the rectangle can follow the cursor across pages.
            EditingData.UI.Editing.AddSnappingControlForPoint(
                currentPage,
                prim => prim != Rectangle
            );

            HiglightSnaps(snapPos);

            // Moves before the first click still highlight snaps but report not handled.
            if (currentPointIndex == 1)
            {
                Rectangle.Rect = new Rect(firstPoint, snapPos.SnapPosition.ToWindowsPoint());
            }
            else
                return false;

            return true;
        }
    }
}
