/*
 * Lets the user create a diametral dimension on a drawing page in two clicks. The exported editor
 * accepts only the creation mode for this item type, and it starts the item with a placeholder
 * PointOnPage target anchor at double.MinValue. The first click must land on a snap that yields a
 * dimension anchor; the item is then added to the page and its target anchor is taken from that
 * snap. Mouse moves then track the leader from the anchor's middle point and pick the elbow side.
 * The second click fixes the leader and commits the edit.
 */
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class DiametralDimensionDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.DiametralDimension;

        public override bool NeedGridCursor => false;

        /// <summary>
        /// Only creation is accepted for this item type; this check refuses every other editing
        /// mode.
        /// </summary>
        public override bool CanEdit(DrawingItemEditingData data)
        {
            return data.ItemType == DrawingDocumentItemType.DiametralDimension && data.EditingMode == DrawingItemEditingMode.Creation;
        }

        public override DrawingDocumentItem CreateNewItem()
        {
            return new DiametralDimensionDocumentItem(EditingData.UI.Document)
                { TargetAnchor = new SnapAnchor() {AnchorType= SnapAnchorType.PointOnPage, AnchorPoint = new Point(double.MinValue, double.MinValue) } };
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new DiametralDimensionDrawingItemCreator();
        }

        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            return new DiametralDimensionSelectedItemsEditor();
        }
        
        protected override CustomEditingModeHandler ControlPointDragGetEditingModeHandler()
        {
            return new DiametralDimensionControlPointEditor();
        }
    }

    /// <summary>
    /// Control-point drags reuse the base drag handling and only swap in diametral snap filters
    /// with the flag set to false.
    /// </summary>
    internal class DiametralDimensionControlPointEditor : ConrtolPointDragEditingModeHandler
    {
        protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
        {
            return new DiametralDimensionSnapFilters(EditingData, false);
        }
    }

    internal class DiametralDimensionDrawingItemCreator : CreationEditingModeHandler
    {
        /// <summary>
        /// 0 while the target is being chosen; any other value means the leader is being placed.
        /// </summary>
        private int currentPointIndex;

        private DiametralDimensionDocumentItem Dimension => (DiametralDimensionDocumentItem)Item;

        [Import]
        private ISnapHighlightingService snapHighlightingService;
        [Import]
        private ISnapAnchorService snapAnchorService;

        /// <summary>
        /// Moves the item onto the given page, first removing it from its previous page so that it
        /// is not left there.
        /// </summary>
        private void UpdatePage(DrawingDocumentPage page)
        {
            if (page != Dimension.Page)
            {
                if (Dimension.Page != null)
                {
                    Dimension.Page.Items.Remove(Dimension);
                }
                page.Items.Add(Dimension);
            }
        }


        /// <summary>
        /// Sets the target anchor to the first dimension anchor of the renderer snap, or to the
        /// default if there is none; does nothing when the snap did not come from an item renderer.
        /// </summary>
        private void UpdateLocation(ISnapManagerPositionResult snapResult)
        {
            var itemRendererSnap = snapResult.GetAsItemRendererSnapProviderResult();
            if (itemRendererSnap == null)
                return;

            var snap = itemRendererSnap.ExtendedResult;

            Dimension.TargetAnchor = itemRendererSnap.GetAsDimensionAnchors().FirstOrDefault();
        }

        /// <summary>
        /// The leader runs from the target anchor's middle point to the snapped cursor.
        /// Vector.AngleBetween(leader, (0,1)) is negative exactly when the leader's X is negative,
        /// and shortLeader means the leader is shorter than the arc radius. With radius 5, leader
        /// (-3,0) gives Left, (-8,0) gives Right and (3,0) gives Right.
        /// </summary>
        private void UpdateLeaderPosition(ISnapManagerPositionResult snapResult)
        {
            var snap = snapAnchorService.GetAnchorSnap(snapResult.GetPageRenderer(), Dimension.TargetAnchor);

            Dimension.Leader = snapResult.SnapPosition -
                snapAnchorService.GetAnchorMiddlePointOnPage(
                    Dimension.TargetAnchor, snapResult.GetPageRenderer()).ToVector();

            var leaderElbowAngle = Vector.AngleBetween(Dimension.Leader, new Vector(0, 1));
            var shortLeader = Dimension.Leader.LengthSquared < snap.Arc.Radius * snap.Arc.Radius;

            if (leaderElbowAngle < 0)
                Dimension.ElbowPosition = shortLeader ?
                    DiametralDimensionElbowPosition.Left : DiametralDimensionElbowPosition.Right;
            else
                Dimension.ElbowPosition = shortLeader ?
                    DiametralDimensionElbowPosition.Right : DiametralDimensionElbowPosition.Left;
        }

        /// <summary>
        /// The parameter must be a boxed bool: true while picking the target, false while placing
        /// the leader. A null argument makes the cast throw.
        /// </summary>
        protected override ISnapFilters GetMovingSnapFilters(object parameters)
        {
            return new DiametralDimensionSnapFilters(EditingData, (bool)parameters);
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            DrawingHitTestResult hitTestData = EditingData.UI.HitTest(
                cursorLocationInWindow, DrawingHitTestOptions.None);

            DrawingDocumentPage page = hitTestData.Page;

            // Clicking outside a valid page cancels creation.
            if (!page.IsTargetPageValidForItem(this.Item))
            {
                Editor.OnEndEdit(true);
                return true;
            }

            switch (currentPointIndex)
            {
                case 0:
                    var snapResult =
                        SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitTestData, GetMovingSnapFilters(true));

                    var itemRendererSnap = snapResult.GetAsItemRendererSnapProviderResult();
                    DrawingSnapPrimitive snap = itemRendererSnap?.ExtendedResult;

                    var anchors = snapResult.SafeGetDimensionAnchors();

                    // The first click counts only when it hits a renderer snap with at least one
                    // dimension anchor; otherwise it is swallowed and the index stays at 0.
                    if (snap != null && anchors is { Length: > 0 })
                    {     
                        page.Items.Add(Item);

                        UpdatePage(page);
                        UpdateLocation(snapResult);
                        currentPointIndex++;

                        // Set initial leader value
                        UpdateLeaderPosition(snapResult);
                        Editor.RepeatCreationAfterThisFinishes = true;
                    }
                    break;
                default:
                    var snapResuls = SnapManager.GetSnapPosition(
                        cursorLocationInWindow.ToVector(), hitTestData, GetMovingSnapFilters(false));

                    // The final leader is recomputed from this click, but the elbow position keeps
                    // the value set by the last UpdateLeaderPosition call.
                    Dimension.Leader = snapResuls.SnapPosition -
                        snapAnchorService.GetAnchorMiddlePointOnPage(
                            Dimension.TargetAnchor, snapResuls.GetPageRenderer()).ToVector();

                    Editor.OnEndEdit(false);
                    
                    break;
            }

            // Prevent processing by other modes;
            return true;
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            DrawingHitTestResult hitTestData = EditingData.UI.HitTest(
                cursorLocationInWindow, DrawingHitTestOptions.None);

            if (!hitTestData.Page.IsTargetPageValidForItem(this.Item))
            {
                return false;
            }

            if (currentPointIndex == 0)
            {
                var result = SnapManager.GetSnapPosition(
                    cursorLocationInWindow.ToVector(), hitTestData, GetMovingSnapFilters(true));

                DrawingSnapPrimitive snap = result.GetAsItemRendererSnapProviderResult()?.ExtendedResult;

                // Before the target is chosen, the hovered snap is highlighted, or the highlight
                // is cleared by passing null.
                if (snap != null)
                {
                    snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestData.Page, new[] { snap });
                }
                else
                {
                    snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitTestData.Page, null);
                }
            }
            else
            {
                var result = SnapManager.GetSnapPosition(
                    cursorLocationInWindow.ToVector(), hitTestData, GetMovingSnapFilters(false));

                // After the first click, every move updates the leader and the elbow side live.
                UpdateLeaderPosition(result);
            }

            return true;
        }
    }
}
