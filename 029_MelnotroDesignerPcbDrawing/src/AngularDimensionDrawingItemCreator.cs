/*
 * Drives the interactive creation of an angular dimension as a three-step state machine that only
 * left clicks advance. The first click binds a line snap as the first anchor. The second click
 * binds another line, but only when the two support lines intersect. The third click fixes the
 * text position and ends the edit. Mouse moves highlight candidate lines during the first two
 * steps and preview the text position in the last. Both handlers share creationState, and the
 * second click relies on selectionPoint1 having been stored by the first.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    internal class AngularDimensionDrawingItemCreator : CreationEditingModeHandler
    {
        /// <summary>
        /// The hard cast throws InvalidCastException if the editor's item is any other document
        /// item type.
        /// </summary>
        protected AngularDimensionDocumentItem Dimension => (AngularDimensionDocumentItem)Item;

        /// <summary>
        /// Starts at SelectingLine1 and only moves forward. A click that finds no usable line
        /// leaves it unchanged, so the user just clicks again.
        /// </summary>
        CreationState creationState = CreationState.SelectingLine1;
        /// <summary>
        /// Snap position of the first successful click, converted to a Point. The second click
        /// passes it with its own page point to GetSelectionSector.
        /// </summary>
        System.Windows.Point selectionPoint1;

        [Import]
        ISnapHighlightingService snapHighlightingService;
        [Import]
        IAngularDimensionsService angularDimensionsService;
        [Import]
        ISnapAnchorService snapAnchorService;

        /// <summary>
        /// TextLocation is kept as an offset from the intersection of the two target lines. For
        /// example, a point (30,40) with the intersection at (10,10) stores (20,30). Both anchors
        /// must already be set, because the intersection comes from the dimension's lines.
        /// </summary>
        private void UpdateTextLocation(System.Windows.Vector pointOnPage, IDrawingPageRenderer pageRenderer)
        {
            var dimension = Dimension;
            var linesIntersectionPoint = angularDimensionsService.GetTargetLinesIntersectionPoint(pageRenderer, Dimension).ToVector();
            dimension.TextLocation = (pointOnPage - linesIntersectionPoint);
        }

        /// <summary>
        /// Only changes page membership, and no coordinates are touched. The dimension is removed
        /// from its old page first so it is never listed on two pages.
        /// </summary>
        private void UpdatePageAndLocation(DrawingHitTestResult hitTestResult)
        {
            if (hitTestResult.Page != Dimension.Page)
            {
                if(Dimension.Page != null)
                {
                    Dimension.Page.Items.Remove(Dimension);
                }

                hitTestResult.Page.Items.Add(Dimension);
            }
        }

        public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult result = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(), DrawingHitTestOptions.IncludeBoardViewOverlays, GetAnchorSearchSnapFilters());

            // Checked before the state switch, so an invalid page cancels the whole creation at
            // any of the three steps, not just the first.
            if (!result.IsTargetPageValidForItem(Item))
            {
                // finishing attempt to place item on impossible page => cancel placing
                Editor.OnEndEdit(true);
                return true;
            }

            var hitTestResult = result.HitTestResult;
            switch (creationState)
            {
                case CreationState.SelectingLine1:
                    {
                        var itemExtendedResult = result.GetAsItemRendererSnapProviderResult();
                        // The anchor is null when the click is not on a line snap accepted by
                        // GetAnchorSearchSnapFilters. In that case nothing changes.
                        SnapAnchor anchor = itemExtendedResult?.GetAsDimensionAnchor();

                        if (anchor != null)
                        {
                            Dimension.LineAnchor1 = anchor;
                            selectionPoint1 = result.SnapPosition.ToWindowsPoint();

                            this.UpdatePageAndLocation(hitTestResult);

                            creationState = CreationState.SelectingLine2;
                            this.Editor.RepeatCreationAfterThisFinishes = true;
                        }
                    }
                    break;
                case CreationState.SelectingLine2:
                    {
                        var itemExtendedResult = result.GetAsItemRendererSnapProviderResult();
                        SnapAnchor anchor = itemExtendedResult?.GetAsDimensionAnchor();

                        if (anchor != null)
                        {
                            // Each anchor must yield exactly two page points to define a line. Any
                            // other count silently ignores the click.
                            var vertices1 = snapAnchorService.GetAnchorPointsOnPage(Dimension.LineAnchor1, hitTestResult.PageRenderer).ToArray();
                            var vertices2 = snapAnchorService.GetAnchorPointsOnPage(anchor, hitTestResult.PageRenderer).ToArray();

                            if (vertices1.Length == 2 && vertices2.Length == 2)
                            {
                                var intersection = MathService.GetLinesIntersectionPoint(vertices1[0], vertices1[1], vertices2[0], vertices2[1]);

                                // A null intersection leaves LineAnchor2 unset and the state
                                // unchanged, so the user must pick a line that crosses the first
                                // one.
                                if (intersection != null)
                                {
                                    // LineAnchor2 is assigned before the sector and text calls
                                    // because the service methods read both anchors from the
                                    // dimension.
                                    Dimension.LineAnchor2 = anchor;
                                    this.UpdatePageAndLocation(hitTestResult);
                                    Dimension.SelectionSector = angularDimensionsService.GetSelectionSector(hitTestResult.PageRenderer, Dimension, selectionPoint1, hitTestResult.PointOnPage);

                                    this.creationState = CreationState.SelectingTextLocation;
                                    // Text location is set before TargetSector is computed, since
                                    // the target sector is derived from the dimension after its
                                    // text location changes.
                                    this.UpdateTextLocation(result.SnapPosition, hitTestResult.PageRenderer);

                                    Dimension.TargetSector = angularDimensionsService.GetTargetSector(hitTestResult.PageRenderer, Dimension);
                                }
                            }
                        }
                    }
                    break;
                case CreationState.SelectingTextLocation:
                    {
                        var renderer = EditingData.UI.GetPageRenderer(hitTestResult.Page);
                        // The third click fixes the text offset and sector one last time, then
                        // OnEndEdit(false) finishes the edit without cancelling.
                        UpdateTextLocation(result.SnapPosition, renderer);

                        Dimension.TargetSector = angularDimensionsService.GetTargetSector(hitTestResult.PageRenderer, Dimension);

                        Editor.OnEndEdit(false);
                    }
                    break;
                default:
                    // Unreachable with the three defined states.
                    throw new Exception();
            }

            return true;
        }

        /// <summary>
        /// Accepts only snaps from ItemSnapProvider, skips the dimension being created so it cannot
        /// snap to itself, and keeps only line-type snaps.
        /// </summary>
        private ISnapFilters GetAnchorSearchSnapFilters()
        {
            return new SnapFiltersDelegates(
                p => p is ItemSnapProvider,
                (p, i) => i != Item,
                (p, i, s) => s.SnapType == DrawingSnapType.Line,
                null
                );
        }

        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.IncludeBoardViewOverlays);
            var page = hitTestResult.Page;

            if (!page.IsTargetPageValidForItem(Item))
            {
                // An invalid page returns false without touching highlights or the dimension.
                return false;
            }
            switch (creationState)
            {
                case CreationState.SelectingLine1:
                case CreationState.SelectingLine2:
                    {
                        DrawingSnapPrimitive snapPrimitive = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, GetAnchorSearchSnapFilters()).GetAsItemRendererSnapProviderResult()?.ExtendedResult;

                        if (snapPrimitive != null)
                        {
                            // Exactly one line is highlighted under the cursor. Passing null in
                            // the else branch clears any earlier highlight.
                            snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, page, new[] { snapPrimitive });
                        }
                        else
                        {
                            snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, page, null);
                        }
                    }
                    break;
                case CreationState.SelectingTextLocation:
                    {
                        // The text step uses the base moving filters instead of the line-only
                        // filter, and it clears line highlights while the text follows the cursor.
                        var result = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, GetMovingSnapFilters());
                        var renderer = result.HitTestResult.PageRenderer;

                        snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, page, null);
                        UpdateTextLocation(result.SnapPosition, renderer);

                        Dimension.TargetSector = angularDimensionsService.GetTargetSector(renderer, Dimension);
                    }
                    break;
                default:
                    throw new Exception();
            }

            return true;
        }

        /// <summary>
        /// Declared in click order. The switches in both handlers throw on any other value.
        /// </summary>
        private enum CreationState
        {
            SelectingLine1,
            SelectingLine2,
            SelectingTextLocation
        }
    }
}
