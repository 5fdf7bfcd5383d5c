/*
 * Drives interactive creation of a callout as a sequence of clicks counted by currentPointIndex.
 * The first click puts the callout on the page and fixes its first target. The second click fixes
 * the leader offset. Each later click pins the trailing target that follows the cursor and appends
 * a fresh one. Mouse moves preview the current step by highlighting the snap under the cursor,
 * moving the leader, or retargeting the trailing anchor. Anchors are built by
 * CalloutDrawingItemEditor.GetCalloutAnchor. Ending the edit drops the trailing anchor and cancels
 * when the leader was never placed.
 */
using System.ComponentModel.Composition;
using System.Windows;

using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

#nullable enable

namespace Melnotro.Designer.PcbDrawing
{
    internal class CalloutDrawingItemCreator : CreationEditingModeHandler
    {
        private CalloutDocumentItem Callout => (CalloutDocumentItem)Item;

        /// <summary>
        /// Click step: 0 before the first click, 1 while the leader is being placed, 2 or more
        /// while extra targets are added; CalloutSnapFilters also receives it.
        /// </summary>
        private int currentPointIndex;
        
        [Import]
        ISnapHighlightingService snapHighlightingService = null!;

        [Import] 
        private ISnapAnchorService snapAnchorService = null!;

        public override void OnEndEditImpl(bool cancel)
        {
            // From the second click on, the last anchor is the unplaced one tracking the cursor,
            // so a committed callout loses it; with two anchors, the first target plus the
            // trailing one, a single target remains.
            if (!cancel && Callout.TargetAnchors.Count > 1)
            {
                var callout = Callout.TargetAnchors.Clone();
                callout.RemoveAt(Callout.TargetAnchors.Count - 1);
                Callout.TargetAnchors = callout;
            }
            // With fewer than two clicks the leader was never fixed, so the creation is cancelled
            // even when the caller did not cancel.
            base.OnEndEditImpl(cancel || currentPointIndex < 2);
        }

        private void UpdatePageAndTargetAnchor(DrawingHitTestResult hitTestResult)
        {
            // A callout may move to another page only while it has a single target; with more
            // targets a hit on another page returns early and the anchor is not updated either.
            if (hitTestResult.Page != Callout.Page)
            {
                if (Callout.TargetAnchors.Count > 1) // We are not the initial point on page
                    return;
                if (Callout.Page != null)
                    Callout.Page.Items.Remove(Callout);
                hitTestResult.Page.Items.Add(Callout);
            }

            // The last anchor is replaced on a clone of the list, and the clone is assigned back
            // as a whole.
            var callout = Callout.TargetAnchors.Clone();
            callout.SetAnchor(Callout.TargetAnchors.Count - 1, CalloutDrawingItemEditor.GetCalloutAnchor(Callout, SnapManager, snapAnchorService, hitTestResult));
            Callout.TargetAnchors = callout;
        }

        private void AddNewAnchor()
        {
            // The new target starts as an empty SnapAnchor paired with a copy of the previous last
            // target's source; it is added to the existing list in place.
            var befSrc = Callout.TargetAnchors.GetSource(Callout.TargetAnchors.Count - 1);
            var src = befSrc.Clone();

            var newItem = new SnapAnchor();

            Callout.TargetAnchors.AddAnchor(newItem, src);
        }

        protected void UpdateLeaderPosition(Vector position, IDrawingPageRenderer pageRenderer)
        {
            // The leader is stored relative to the middle point of the first target, not as an
            // absolute page position.
            var middlePoint = snapAnchorService.GetAnchorMiddlePointOnPage(Callout.TargetAnchors.GetAnchor(0), pageRenderer);
            var anchorPointOnPage = (Vector)middlePoint;
            var pos = position - anchorPointOnPage;
            Callout.Leader = pos;

            // The signed angle runs from the leader to (0,1), so its sign follows the leader's X.
            // A leader of (10,0) gives +90 and a right elbow. A leader of (-10,0) gives -90 and a
            // left elbow. A leader straight along the Y axis gives 0 or 180 and a right elbow.
            if (Vector.AngleBetween(Callout.Leader, new Vector(0, 1)) < 0)
            {
                Callout.ElbowPosition = CalloutElbowPosition.Left;
            }
            else
            {
                Callout.ElbowPosition = CalloutElbowPosition.Right;
            }
        }

        protected override ISnapFilters GetMovingSnapFilters(object? parameters = null)
        {
            return new CalloutSnapFilters(EditingData, currentPointIndex);
        }

        private bool IsPhysicalModel()
        {
            var anchor = Callout.TargetAnchors.GetAnchor(0);
            // False when the first anchor or its snap is null.
            return anchor?.Snap?.SnapDesignation == DrawingSnapDesignation.PhysicalModel;
        }

        private void PreselectBorder()
        {
            var snapId = snapAnchorService.GetSnapTargetStackId(Callout.TargetAnchors.GetAnchor(0));
            var designator = snapAnchorService.GetSnapTargetComponentDesigator(Callout.TargetAnchors.GetAnchor(0));
            var callout = Callout.TargetAnchors.GetSource(0);
            // A component designator marks a BOM item with a circle border; in harness documents
            // it gets an underline instead when the layout drawing has parts for that designator
            // or the first anchor snapped to a physical model.
            if (!string.IsNullOrEmpty(designator))
            {
                callout.SourceType = CalloutSourceType.BomItem;
                
                if (IsHarness)
                {
                    var isHarnessPart = Callout.Document.BoardData.LayoutDrawing?.HasAssociatedParts(designator) ?? false;
                    if (isHarnessPart || IsPhysicalModel())
                    {
                        callout.BorderStyle = ReferenceBorderStyle.Underline;
                        return;
                    }
                }
                callout.BorderStyle = ReferenceBorderStyle.Circle;
            }
            else if (!string.IsNullOrEmpty(snapId))
            {
                callout.BorderStyle = ReferenceBorderStyle.Underline;
                callout.SourceType = CalloutSourceType.BoardRegion;
            }
            else
            {
                // Otherwise only a via structure changes the source type, and the border is left
                // as it was; with none of the three the source is untouched.
                var viaSnapstuctuce = snapAnchorService.GetSnapTargetViaStructure(Callout.TargetAnchors.GetAnchor(0));
                if (viaSnapstuctuce != null)
                    callout.SourceType = CalloutSourceType.ViaStructure;
            }
        }

        public override bool OnLeftMouseButtonDown(System.Windows.Point cursorLocationInWindow)
        {
            var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow);
            // A click on a page that is not valid for this item cancels the whole creation.
            if (SnapManagerExtension.IsTargetPageValidForItem(hitTestResult, Item))
            {
                switch (currentPointIndex)
                {
                    case 0:
                        // First click: the item is added to the hit page, its single target is
                        // set, and the first source is preset from that target before the leader
                        // preview starts.
                        hitTestResult.Page!.Items.Add(Callout);
                        UpdatePageAndTargetAnchor(hitTestResult);
                        PreselectBorder();
                        currentPointIndex++;
                        Editor.RepeatCreationAfterThisFinishes = true;
                        var pageRenderer = EditingData.UI.GetPageRenderer(hitTestResult.Page!);
                        
                        var fposition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, GetMovingSnapFilters());
                        UpdateLeaderPosition(fposition.SnapPosition, pageRenderer);
                        break;
                    case 1:
                        // The leader is computed as in UpdateLeaderPosition, but with the renderer
                        // taken from the snap result and without changing the elbow side.
                        var position = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, GetMovingSnapFilters());
                        var targetRenderer = position.GetPageRenderer();
                        var anchorPointOnPage = (System.Windows.Vector)snapAnchorService.GetAnchorMiddlePointOnPage(Callout.TargetAnchors.GetAnchor(0), targetRenderer);
                        Callout.Leader = position.SnapPosition - anchorPointOnPage;
                        AddNewAnchor();
                        currentPointIndex++;
                        break;
                    default:
                        // The trailing anchor is pinned at the click, a new one is appended, and
                        // it is immediately set to the same hit so it does not stay empty until
                        // the next move.
                        UpdatePageAndTargetAnchor(hitTestResult);
                        AddNewAnchor();
                        UpdatePageAndTargetAnchor(hitTestResult);
                        currentPointIndex++;
                        break;
                }
                return true;
            }

            Editor.OnEndEdit(true);
            return true;
        }

        public override bool OnMouseMove(System.Windows.Point cursorLocationInWindow)
        {
            var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow);
            if (!SnapManagerExtension.IsTargetPageValidForItem(hitTestResult, Item))
                return false;

            switch (currentPointIndex)
            {
                // Before the first click only the snap under the cursor is highlighted; the item
                // is not yet on a page.
                case 0:
                {
                    var anchor = CalloutDrawingItemEditor.GetCalloutAnchor(Callout, SnapManager, snapAnchorService, hitTestResult);
                    var pageRenderer = EditingData.UI.GetPageRenderer(hitTestResult.Page!);
                    var snap = snapAnchorService.GetAnchorSnap(pageRenderer, anchor);
                    if (snap != null)
                        snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestResult.Page, new []{snap});
                    else
                        snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestResult.Page, null);
                    break;
                }
                case 1:
                {
                    // While the leader is being placed, moves change only the leader and elbow.
                    var position = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestResult, GetMovingSnapFilters());
                    var pageRenderer = EditingData.UI.GetPageRenderer(hitTestResult.Page!);
                    UpdateLeaderPosition(position.SnapPosition, pageRenderer);
                    break;
                }
                default:
                {
                    var anchor = CalloutDrawingItemEditor.GetCalloutAnchor(Callout, SnapManager, snapAnchorService, hitTestResult);
                    var pageRenderer = EditingData.UI.GetPageRenderer(hitTestResult.Page!);
                    var snap = snapAnchorService.GetAnchorSnap(pageRenderer, anchor);
                    if (snap != null)
                        snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestResult.Page, new []{snap});
                    else
                        snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestResult.Page, null);

                    // Highlighting uses a separately computed anchor; UpdatePageAndTargetAnchor
                    // then computes it again for the trailing target.
                    UpdatePageAndTargetAnchor(hitTestResult);
                    break;
                }
            }
            return true;
        }
    }
}
