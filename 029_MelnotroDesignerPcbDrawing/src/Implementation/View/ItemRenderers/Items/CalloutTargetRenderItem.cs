/*
 * Gives a callout target a local-space bounding rectangle and a hit test along its leader line.
 * Geometry and hit testing use the same two points: the first anchor's midpoint on the page
 * shifted by the leader offset, and the target anchor's midpoint, both mapped to local
 * coordinates. Bounds are recomputed on initialization and on every item property change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items
{
    public class CalloutTargetRenderItem : RenderItem
    {
        private CalloutTargetElementItem item;
        private Services services;

        public CalloutTargetRenderItem(Services services, CalloutTargetElementItem item) : base(item, null)
        {
            this.services = services;
            this.item = item;
        }

        private void UpdateGeometry()
        {
            var renderer = this.GetDrawingItemRenderer();

            // Until the page renderer reports the document initialized, Bounds keep their previous
            // value.
            if (!renderer.PageRenderer.DocumentInitialized)
                return;

            var point = services.SnapAnchorService.GetAnchorMiddlePointOnPage(item.FirstAnchor, renderer.PageRenderer) + item.Leader;
            var target = services.SnapAnchorService.GetAnchorMiddlePointOnPage(item.Anchor, renderer.PageRenderer);

            point = renderer.PageToLocal(point).ToWindowsPoint();
            target = renderer.PageToLocal(target).ToWindowsPoint();

            // This Rect constructor spans both corners in any order, e.g. (10,5) and (2,8) give
            // X=2, Y=5, width 8, height 3.
            Bounds = new Rect(point, target);
        }

        protected override void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Bounds are set before the base handler runs, so the base handler sees the new
            // geometry.
            UpdateGeometry();

            base.ItemPropertyChanged(sender, e);
        }

        public override void Initialize()
        {
            UpdateGeometry();
        }

        public override IEnumerable<IRenderItemHitTestResult> HitTest(IHitTestContext context)
        {
            var renderer = this.GetDrawingItemRenderer();

            // Same point computation as UpdateGeometry, but without the DocumentInitialized check.
            var point = services.SnapAnchorService.GetAnchorMiddlePointOnPage(item.FirstAnchor, renderer.PageRenderer) + item.Leader;
            var target = services.SnapAnchorService.GetAnchorMiddlePointOnPage(item.Anchor, renderer.PageRenderer);

            point = renderer.PageToLocal(point).ToWindowsPoint();
            target = renderer.PageToLocal(target).ToWindowsPoint();

            var line = MathService.DistanceToLineSegment(context.Position.ToWindowsPoint(), point, target);

            var hitTestResults = new List<IRenderItemHitTestResult>();

            // A hit needs the cursor to be strictly closer to the segment than the leader
            // threshold; an empty list means no hit.
            if (line < CalloutDrawingItemRenderer.LeaderHitTestSize)
            {
                // The reported position is the cursor mapped through InvertedMatrix, not the raw
                // context position.
                var position = InvertedMatrix.Transform(context.Position.ToWindowsPoint());
                hitTestResults.Add(new RenderItemHitTestResult(position, this));
            }

            return hitTestResults;
        }
    }
}
