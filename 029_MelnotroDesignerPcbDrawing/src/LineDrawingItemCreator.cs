/*
 * Creates line items with two clicks: the editor class hands input to LineDrawingItemCreator,
 * which adds the line at the first snapped click with both ends at that point, drags the end point
 * with the mouse and fixes it on the second click. Each finished line asks for creation to repeat
 * and records its end point as StartXPos and StartYPos parameters. When those come back through
 * ApplyCustomParameter and FinalizeApplyingParameters, the next line starts at that point, so
 * consecutive lines chain. Snapping accepts only point primitives of enabled designations, and the
 * line being drawn is excluded from snapping control.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class LineDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Line;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new LineDocumentItem(EditingData.UI.Document);
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new LineDrawingItemCreator();
        }

        /// <summary>
        /// True only when a snap provider container exists and reports a snap point near the hit
        /// under the moving snap filters.
        /// </summary>
        public override bool HasSnapPointsAround(DrawingHitTestResult hitTestResult)
        {
            return (SnapProviderContainer != null)
                && SnapProviderContainer.HasSnapPointAround(
                    hitTestResult,
                    MovingSnapFilters
                );
        }

        /// <summary>
        /// Lets a primitive through only when its designation is enabled in the document options
        /// and its type is a point, so lines snap to points and to no other snap type.
        /// </summary>
        public override bool SnapPrimitiveFilter(
            DrawingDocumentItem item,
            ISnapProvider snapProvider,
            DrawingDocumentItem drawingDocumentItem,
            DrawingSnapPrimitive snapPrimitive
        )
        {
            return IsSnapDesignationEnabled(
                    item.Document.DocumentOptions,
                    snapPrimitive.SnapDesignation
                )
                && snapPrimitive.SnapType == DrawingSnapType.Point;
        }
    }

    internal class LineDrawingItemCreator : CreationEditingModeHandler
    {
        /// <summary>
        /// Cast with as, so this is null if the item is not a line.
        /// </summary>
        private LineDocumentItem Line => Item as LineDocumentItem;

        /// <summary>
        /// Stays 0 until the first click places the line and is 1 while the end point follows the
        /// cursor; only InitLine increments it.
        /// </summary>
        private int currentPointIndex;

        /// <summary>
        /// Page on which snapping control was last registered, so that it can be removed when
        /// editing ends; it stays null if no valid mouse move happened.
        /// </summary>
        DrawingDocumentPage lastWorkingPage;

        public override void OnEndEditImpl(bool cancel)
        {
            // Skipped when no valid move ever registered snapping control.
            if (lastWorkingPage != null)
            {
                EditingData.UI.Editing.RemoveSnappingControlForPoint(lastWorkingPage);
            }

            base.OnEndEditImpl(cancel);
        }

        public class ParameterNames
        {
            public const string StartXPos = nameof(StartXPos);
            public const string StartYPos = nameof(StartYPos);
        }

        /// <summary>
        /// Start coordinates gathered from editing parameters; a start point is applied only when
        /// both are set.
        /// </summary>
        private double? startXpos;
        private double? startYpos;

        public override void ApplyCustomParameter(DrawingItemEditorBase.EditingParameter parameter)
        {
            // Each parameter fills at most one coordinate. A matching name with unparsable text
            // sets neither coordinate, and every parameter is still passed on to the base.
            if (ValidateDoubleParameter(parameter, ParameterNames.StartXPos, out var value))
            {
                startXpos = value;
            }
            else if (ValidateDoubleParameter(parameter, ParameterNames.StartYPos, out value))
            {
                startYpos = value;
            }

            base.ApplyCustomParameter(parameter);
        }

        public override void FinalizeApplyingParameters()
        {
            // The parameters that should be saved so this method will not be called multiple times
            EditingData.Parameters = string.Empty;

            // With both coordinates set, for example StartXPos 50 and StartYPos 20, the line is
            // placed on the current page starting at (50, 20) before any click, so the next click
            // sets its end.
            if (startXpos != null && startYpos != null)
            {
                ApplyCustomStartPosition();
            }

            base.FinalizeApplyingParameters();
        }

        private void ApplyCustomStartPosition()
        {
            // The null-forgiving operators rely on the check in FinalizeApplyingParameters that
            // both values are set.
            var customStartPosition = new Point(startXpos!.Value, startYpos!.Value);

            InitLine(EditingData.UI.Document.CurrentPage, customStartPosition);
        }

        private bool ValidateDoubleParameter(DrawingItemEditorBase.EditingParameter parameter, string name, out double value)
        {
            value = default;

            // The name must match exactly. The value is 0 when the name differs and also when
            // TryParse fails.
            return parameter.Name.Equals(name)
                && double.TryParse(parameter.Value, out value);
        }

#pragma warning disable
        [Import]
        private ISnapHighlightingService snapHighlightingService;
#pragma warning restore

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            // Uses the same snapping call as the click handler, so the previewed end point matches
            // where a click would put it.
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null)
            );

            // Off a valid page the move is not handled and nothing is highlighted.
            if (snapPos.IsTargetPageValidForItem(Line) == false)
            {
                return false;
            }

            DrawingDocumentPage currentPage = snapPos.HitTestResult.Page;
            lastWorkingPage = currentPage;
            // Registered on every valid move for the page under the cursor, with a filter that
            // excludes the line being drawn.
            EditingData.UI.Editing.AddSnappingControlForPoint(
                    lastWorkingPage,
                    item => item != Line
                );


            // ExtendedResult is taken as a snap primitive only when it is one; otherwise the
            // highlighted items are cleared.
            DrawingSnapPrimitive snapPrimitive = snapPos.SnapProviderResult?.ExtendedResult as DrawingSnapPrimitive;

            if (snapPrimitive != null)
            {
                snapHighlightingService.HighlightSnaps(
                    EditingData.UI.Editing,
                    currentPage,
                    new[] { snapPrimitive });
            }
            else
            {
                EditingData.UI.Editing.HighlightedItems = null;
            }

            // Before the first click nothing moves; once the line exists, its end follows the
            // snapped cursor.
            switch (currentPointIndex)
            {
                case 1:
                    Line.EndPoint = snapPos.SnapPosition.ToWindowsPoint();
                    break;
            }

            return true;
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null)
            );
            DrawingDocumentPage currentPage = snapPos.HitTestResult.Page;

            // A click outside a valid page cancels the whole creation.
            if (snapPos.IsTargetPageValidForItem(Line) == false)
            {
                Editor.OnEndEdit(cancel: true);
                return true;
            }

            Point startPoint = snapPos.SnapPosition.ToWindowsPoint();

            // Example: clicks at (10, 20) and then (50, 20) first create a zero-length line at
            // (10, 20), then set its end to (50, 20) and finish.
            switch (currentPointIndex)
            {
                case 0:
                    InitLine(currentPage, startPoint);
                    break;
                case 1:
                    Line.EndPoint = startPoint;
                    // For the example this stores "StartXPos=50|StartYPos=20". The numbers are
                    // written by ToString in the current culture, the same culture TryParse in
                    // ValidateDoubleParameter reads them with.
                    Editor.SetEditingDataParameters(
                        ParameterNames.StartXPos + "=" + startPoint.X.ToString() + "|" +
                        ParameterNames.StartYPos + "=" + startPoint.Y.ToString()
                    );

                    Editor.OnEndEdit(cancel: false);
                    break;
            }

            return true;
        }

        private void InitLine(DrawingDocumentPage page, Point point)
        {
            // The line is added to the page before its item renderer is fetched from that page's
            // renderer and set as the editing renderer.
            page.Items.Add(Line);
            EditingData.Renderer = EditingData.UI.GetPageRenderer(page).GetItemRenderer(Line);
            Line.StartPoint = point;
            Line.EndPoint = point;
            // Asks for another line to be created once this one finishes.
            Editor.RepeatCreationAfterThisFinishes = true;
            currentPointIndex++;
        }
    }
}
