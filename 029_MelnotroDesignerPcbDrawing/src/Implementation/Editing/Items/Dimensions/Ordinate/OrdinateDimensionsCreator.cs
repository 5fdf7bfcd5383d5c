/*
 * Runs the interactive creation of an ordinate dimension as a small state machine driven by mouse
 * moves and left clicks. The first click snaps to a point or a line on another item, makes it the
 * zero anchor and adds the item to the page. Mouse moves then set the zero line's offset, and also
 * its direction when the snap was a point or a zero-length line, until the next click fixes them.
 * Later clicks toggle point anchors on that same item, rejecting any whose perpendicular distance
 * from the base point repeats an existing one. A click where nothing snaps ends editing without
 * cancelling, while a click on an invalid page cancels it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Dimensions.Ordinate
{
    public class OrdinateDimensionsCreator : CreationEditingModeHandler
    {
        /// <summary>
        /// Treats two distances as equal when they differ by at most Epsilon, e.g. with Epsilon
        /// 0.01 the values 1.004 and 1.0 compare equal; in this file it serves as the comparer for
        /// Enumerable.Contains.
        /// </summary>
        public class DistanceEqualityComparer : IEqualityComparer<double>
        {
            public double Epsilon { get; set; }

            public DistanceEqualityComparer(double epsilon)
            {
                Epsilon = epsilon;
            }

            public bool Equals(double x, double y)
            {
                return Math.Abs(x - y) <= Epsilon;
            }

            public int GetHashCode(double obj)
            {
                return (obj / Epsilon).GetHashCode();
            }
        }

        /// <summary>
        /// Creation steps in the order they are normally entered; None makes both mouse handlers do
        /// nothing.
        /// </summary>
        public enum CreationState
        {
            None,
            ZeroPointOrLineSearching,
            BaseDirectionAndPointPlacing,
            BasePointPlacing,
            OtherPointsSearching
        }
        
        /// <summary>
        /// Fallback zero-line direction, used for a point snap, for a zero-length line and when the
        /// cursor is within Epsilon of the zero anchor.
        /// </summary>
        private static readonly Vector DefaultZeroDirection = new Vector(0, -1);
        /// <summary>
        /// Uses the item's own Epsilon so duplicate-ordinate checks share the item's tolerance.
        /// </summary>
        public static readonly DistanceEqualityComparer DistanceComparer = new DistanceEqualityComparer(OrdinateDimensionsItem.Epsilon);

        [Import]
        private ISnapHighlightingService snapHighlightingService;

        [Import]
        private ISnapAnchorService snapAnchorService;

        /// <summary>
        /// Stays None by default until OnBeginEditImpl; it is changed only by OnBeginEditImpl,
        /// BaseAnchorAdding and the left-click handler.
        /// </summary>
        private CreationState creationState;

        public override bool OnBeginEditImpl()
        {
            creationState = CreationState.ZeroPointOrLineSearching;
            return base.OnBeginEditImpl();
        }

        public override void OnEndEditImpl(bool cancel)
        {
            // While still searching nothing has been added to the page yet, so the end is forced
            // to a cancel whatever the caller asked.
            if (creationState == CreationState.ZeroPointOrLineSearching)
            {
                base.OnEndEditImpl(true);
            }
            else
            {
                base.OnEndEditImpl(cancel);
            }
        }

        /// <summary>
        /// Snaps or highlights under the cursor according to the current state; it always reports
        /// the move as handled.
        /// </summary>
        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            switch (creationState)
            {
                case CreationState.ZeroPointOrLineSearching:
                    AnchorSearching(cursorLocationInWindow, true);
                    break;
                case CreationState.BaseDirectionAndPointPlacing:
                    BaseLinePlacing(cursorLocationInWindow, true);
                    break;
                case CreationState.BasePointPlacing:
                    BaseLinePlacing(cursorLocationInWindow, false);
                    break;
                case CreationState.OtherPointsSearching:
                    AnchorSearching(cursorLocationInWindow, false);
                    break;
                case CreationState.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return true;
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            bool result = false;
            switch (creationState)
            {
                case CreationState.ZeroPointOrLineSearching:
                    result = BaseAnchorAdding(cursorLocationInWindow);
                    break;
                // A click while placing only freezes the direction and length left by the last
                // mouse move; no snapping happens here.
                case CreationState.BaseDirectionAndPointPlacing:
                    creationState = CreationState.OtherPointsSearching;
                    result = true;
                    break;
                case CreationState.BasePointPlacing:
                    creationState = CreationState.OtherPointsSearching;
                    result = true;
                    break;
                case CreationState.OtherPointsSearching:
                    result = OtherAnchorsAdding(cursorLocationInWindow);
                    break;
                case CreationState.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return result;
        }

        private bool BaseAnchorAdding(Point cursorLocationInWindow)
        {
            // The zero anchor may be a point or a line, taken only from item snap providers.
            var result = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.PagesOnly,
                GetAnchorSnapFilter(true, true));
            DrawingDocumentPage page = result.GetPage();
            if (!page.IsTargetPageValidForItem(Item))
            {
                Editor.OnEndEdit(true);
                return false;
            }

            var itemRendererSnapProviderResult = result.GetAsItemRendererSnapProviderResult();
            var extendedResult = itemRendererSnapProviderResult?.ExtendedResult;
            // Nothing snapped, so the click is ignored and the state stays on searching.
            if (extendedResult == null)
                return false;
            switch (extendedResult.SnapType)
            {
                case DrawingSnapType.Point:
                    OrdinateItem.ZeroDimensionAnchor = itemRendererSnapProviderResult.GetAsDimensionAnchor();
                    // A point gives no direction, so the default direction and zero length are set
                    // and the user places both next.
                    OrdinateItem.ZeroLineDirection = DefaultZeroDirection;
                    OrdinateItem.ZeroLineLength = 0;
                    page.Items.Add(OrdinateItem);
                    creationState = CreationState.BaseDirectionAndPointPlacing;
                    break;
                case DrawingSnapType.Line:
                    OrdinateItem.ZeroDimensionAnchor = itemRendererSnapProviderResult.GetAsDimensionAnchor();
                    Vector lineStartPoint = extendedResult.Points[0].ToVector();
                    var lineEndPoint = extendedResult.Points[1].ToVector();
                    // A zero-length line is handled like a point: its direction still has to be
                    // placed.
                    if (lineEndPoint == lineStartPoint)
                    {
                        OrdinateItem.ZeroLineDirection = DefaultZeroDirection;
                        creationState = CreationState.BaseDirectionAndPointPlacing;
                    }
                    else
                    {
                        // A real line fixes the direction along it, e.g. from (0,0) to (0,5) it
                        // gives (0,1), so only the offset is placed next.
                        var direction = lineEndPoint - lineStartPoint;
                        OrdinateItem.ZeroLineDirection = direction.Normalized();                        
                        creationState = CreationState.BasePointPlacing;
                    }

                    // Initial offset is the distance from the cursor to the line's first point;
                    // mouse moves handled by BaseLinePlacing overwrite it.
                    OrdinateItem.ZeroLineLength = (cursorLocationInWindow.ToVector() - lineStartPoint).Length;
                    page.Items.Add(OrdinateItem);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return true;
        }

        private bool OtherAnchorsAdding(Point cursorLocationInWindow)
        {
            // Only point snaps are accepted now, and the item filter restricts them to the item
            // the zero anchor targets.
            var hitTest = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.PagesOnly,
                GetAnchorSnapFilter(true, false));
            if (!hitTest.GetPage().IsTargetPageValidForItem(Item))
            {
                Editor.OnEndEdit(true);
                return false;
            }

            var itemRendererSnapProviderResult = hitTest.GetAsItemRendererSnapProviderResult();
            // A click where nothing snaps finishes creation without cancelling, which is how the
            // user completes the dimension.
            if (itemRendererSnapProviderResult?.ExtendedResult == null)
            {
                Editor.OnEndEdit(false);
                return false;
            }

            var anchor = itemRendererSnapProviderResult.GetAsDimensionAnchor();
            // Clicking an anchor that is already in the item toggles it off.
            if (OrdinateItem.ContainsAnchor(anchor))
            {
                OrdinateItem.RemoveAnchor(anchor);
            }
            else
            {
                // A new anchor is added only if its distance differs by more than Epsilon from 0
                // and from every existing anchor's distance, so this click never adds a second
                // anchor at the same ordinate.
                double distance = OnLineDistance(hitTest.GetPageRenderer(), anchor);
                if (!OnLineDistances(hitTest.GetPageRenderer()).ToArray().Contains(distance, DistanceComparer)) 
                {
                    OrdinateItem.AddAnchor(anchor);
                }
            }

            return true;
        }

        /// <summary>
        /// Lazily yields 0 for the zero line itself, then the signed distance of each existing
        /// anchor's first page point from the base point, measured along the axis perpendicular to
        /// the zero line; it yields nothing while no zero anchor exists.
        /// </summary>
        IEnumerable<double> OnLineDistances(IDrawingPageRenderer pageRenderer)
        {
            if (OrdinateItem.ZeroDimensionAnchor == null)
                yield break;

            Vector line = OrdinateItem.ZeroLineDirection.Perpendicular().Normalized();
            // Base point p0 is the zero anchor shifted along the zero line, e.g. anchor (5,5),
            // direction (0,-1) and length 10 give p0 = (5,-5).
            Vector p0 = snapAnchorService
                .GetAnchorPointsOnPageAsVector(OrdinateItem.ZeroDimensionAnchor, pageRenderer).First() +
                         OrdinateItem.ZeroLineDirection * OrdinateItem.ZeroLineLength;
           
            yield return 0;
            var points = OrdinateItem.DimensionAnchors.Select(a =>
                snapAnchorService.GetAnchorPointsOnPage(a, pageRenderer).First()).ToArray();
            foreach (var point in points)
            {
                // Dot product with the unit perpendicular, e.g. point (8,-5) against p0 (5,-5)
                // gives 3 in magnitude, its sign set by the perpendicular's orientation.
                double distance = (((Vector)point) - p0) * line;
                yield return distance;
            }
        }

        /// <summary>
        /// Same projection for a single anchor; the zero anchor is not null-checked because this
        /// runs only in OtherPointsSearching, which is reached after BaseAnchorAdding has set it.
        /// </summary>
        private double OnLineDistance(IDrawingPageRenderer pageRenderer, SnapAnchor anchor)
        { 
            Vector line = OrdinateItem.ZeroLineDirection.Perpendicular().Normalized();
            Vector p0 = snapAnchorService
                .GetAnchorPointsOnPageAsVector(OrdinateItem.ZeroDimensionAnchor, pageRenderer).First() +
                         OrdinateItem.ZeroLineDirection * OrdinateItem.ZeroLineLength;
           
            var pointsAsVector = snapAnchorService
                .GetAnchorPointsOnPageAsVector(anchor, pageRenderer);
            Vector point = pointsAsVector.First();
            return (point - p0) * line;
        }

        /// <summary>
        /// Updates the zero line from the cursor in the two placing states: isPlaceDirection true
        /// sets both direction and length, false keeps the direction and sets only a signed length.
        /// </summary>
        private void BaseLinePlacing(Point cursorLocationInWindow, bool isPlaceDirection)
        {
            var anchor = OrdinateItem.ZeroDimensionAnchor;
            if (anchor == null)
                return;

            var hitTest = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.PagesOnly,
                GetMovingSnapFilters());

            // On an invalid page the previous direction and length stay as they were.
            if (!hitTest.IsTargetPageValidForItem(Item))
            {
                return;
            }

            Vector point = snapAnchorService
                .GetAnchorPointsOnPageAsVector(anchor, hitTest.HitTestResult.PageRenderer).First();
            // Vector from the zero anchor's first page point to the snapped cursor position.
            Vector line = hitTest.SnapPosition - point;
            double length = line.Length;
            var direction = length > OrdinateDimensionsItem.Epsilon
                ? line.Normalized()
                : DefaultZeroDirection;
            // The direction is passed through GetCorrectedDirection with π/4 before it is used.
            direction = direction.GetCorrectedDirection(Math.PI / 4);
            if (isPlaceDirection)
            {
                OrdinateItem.ZeroLineDirection = direction;
            }
            else if (direction * OrdinateItem.ZeroLineDirection < 0)
            {
                // With the direction fixed, a cursor on the opposite side flips the sign, e.g.
                // direction (1,0) and a cursor 4 units left of the anchor give -4; the magnitude
                // is the full cursor distance, not its projection.
                length = -length;
            }

            OrdinateItem.ZeroLineLength = length;
        }

        /// <summary>
        /// Highlights only and changes no item data; lineSearch is true only while the zero anchor
        /// is sought.
        /// </summary>
        private void AnchorSearching(Point cursorLocationInWindow, bool lineSearch)
        {
            var hitTest = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.PagesOnly,
                GetAnchorSnapFilter(true, lineSearch));
            if (!hitTest.IsTargetPageValidForItem(Item))
                return;

            // Highlights the snapped primitive, or clears the highlights when nothing snaps so a
            // stale highlight does not remain.
            var snapPrimitive = hitTest.GetAsItemRendererSnapProviderResult()?.ExtendedResult;
            if (snapPrimitive != null)
                snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTest.GetPage(),
                    new[] { snapPrimitive });
            else
                EditingData.UI.Editing.HighlightedItems = null;
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a primitive passes when its snap designation
        /// is enabled and it is either a point, or a line while lineSearch is true.
        /// </summary>
        private bool GetAnchorSnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item,
            DrawingSnapPrimitive snapPrimitive, bool lineSearch)
        {
            return DrawingItemEditorBase.IsSnapDesignationEnabled(item.Document.DocumentOptions, snapPrimitive.SnapDesignation) &&
                   (snapPrimitive.SnapType == DrawingSnapType.Point || snapPrimitive.SnapType == DrawingSnapType.Line &&
                       lineSearch);
        }

        /// <summary>
        /// Filters by provider, then item, then primitive: only item snap providers when onlyItems
        /// is set, never the item being created, and once a zero anchor exists only the item it
        /// targets, so all anchors come from one item; the fourth filter is null.
        /// </summary>
        private ISnapFilters
            GetAnchorSnapFilter(bool onlyItems, bool lineSearch) =>
            new SnapFiltersDelegates(p => !onlyItems || p is ItemSnapProvider,
                (p, i) => (!ReferenceEquals(i, Item)) && (OrdinateItem.ZeroDimensionAnchor == null || i.Id == OrdinateItem.ZeroDimensionAnchor.SnapTargetItemId),
                (p, i, s) => GetAnchorSnapPrimitiveFilter(p, i, s, lineSearch),
                null); 

        /// <summary>
        /// Null when Item is not an OrdinateDimensionsItem.
        /// </summary>
        private OrdinateDimensionsItem OrdinateItem => Item as OrdinateDimensionsItem;
    }
}
