/*
 * Lays out and draws a symbol made of a filled triangular foot, a leg line and a label frame,
 * optionally with a leader and arrow, plus an extension line when it is anchored to a non-arc snap
 * target. Three strategy objects are built in OnRendererInitialized, and OnGeometryChanged
 * recomputes them in a fixed order: frame text size, then the leader if one is used, then the leg,
 * then the frame position taken from the leg end, then the extension line. Property changes,
 * project notifications, line-style option changes and snap-target geometry changes all lead to
 * OnGeometryChanged. An unanchored symbol exposes one movable point at its FreePoint; an anchored
 * one exposes two points that cannot be moved through ApplyControlPointLocations.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.DragVisualization;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System;
using System.Windows;
using SelectionHelpers = Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SelectionHelper;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.DatumFeature
{
    internal class DatumFeatureItemRenderer : DrawingItemRendererBase, IControlPointLocatorProvider
    {
        /// <summary>
        /// Created in OnRendererInitialized; ControlPoints, SelectionIndicators, GetBounds and the
        /// hit test all read the strategies and assume that method has run.
        /// </summary>
        private FrameRenderStrategy frameRenderer;

        private LegRenderStrategy legRenderer;

        /// <summary>
        /// Exists only while the anchor resolves to a non-arc snap primitive and is set back to
        /// null otherwise, which is why drawing uses a null-conditional call.
        /// </summary>
        private ExtensionLineRenderStrategy extensionLineRenderStrategy;

        private LeaderRenderStrategy leaderRenderStrategy;

        public DatumFeatureDocumentItem DatumFeature { get; set; }

        public override DrawingDocumentItem DrawingItem
        {
            get
            {
                return this.DatumFeature;
            }
        }

        /// <summary>
        /// Filled by MEF composition; it resolves the anchor's middle point, supplies the snap
        /// primitive for the leg layout and rebinds anchors in CheckBrokenSnaps.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private ISnapAnchorService SnappingService { get; set; }

        [System.ComponentModel.Composition.Import]
        private ITextCachingService TextCachingService { get; set; }

        [System.ComponentModel.Composition.Import]
        private IArrowDrawingService ArrowDrawingService { get; set; }

        /// <summary>
        /// Anchored: index 0 is the anchor location and index 1 is the leg end where the frame
        /// attaches. Free: only index 0 at FreePoint. Returns null once the item has been released
        /// in Dispose.
        /// </summary>
        public override ControlPointData[] ControlPoints
        {
            get
            {
                if (this.DatumFeature == null)
                    return null;

                if (this.DatumFeature.TargetAnchor != null)
                    return new[]
                               {
                                   new ControlPointData { Index = 0, Location = this.GetLocationPoint(), },
                                   new ControlPointData { Index = 1, Location = this.legRenderer.LineEndPoint, },
                               };
                else
                    return new[] { new ControlPointData { Index = 0, Location = this.GetLocationPoint(), }, };
            }
        }

        /// <summary>
        /// One indicator from the leg's selection points (foot middle, optional bend, leg end) and
        /// one from the frame rectangle.
        /// </summary>
        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                return [
                        SelectionHelpers.ToSelectionIndicator(this.legRenderer.SelectionPoints),
                        SelectionHelpers.ToSelectionIndicator(this.frameRenderer.Bounds)
                    ];
            }
        }

        public DatumFeatureItemRenderer(
            DatumFeatureDocumentItem datumFeature,
            IDrawingPageRenderer pageRenderer)
            : base(datumFeature, pageRenderer)
        {
            this.DatumFeature = datumFeature;
            this.DatumFeature.Document.DocumentOptionsChanged += this.Document_DocumentOptionsChanged;
        }

        /// <summary>
        /// Covers only the leg and the frame; the leader and the extension line are not part of the
        /// union.
        /// </summary>
        public override Rect GetBounds()
        {
            var legBounds = this.legRenderer.Bounds;
            legBounds.Union(this.frameRenderer.Bounds);
            return legBounds;
        }

        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            // Only a free symbol can be moved, and only when exactly one location is passed; any
            // call for an anchored symbol is ignored.
            if (this.DatumFeature == null || this.DatumFeature.TargetAnchor != null || locations.Length != 1)
                return;

            if (locations[0].Index == 0)
            {
                this.DatumFeature.FreePoint = locations[0].Location;
            }
        }

        /// <summary>
        /// A free symbol sits at its stored FreePoint, while an anchored one follows the middle
        /// point of its anchor on the current page.
        /// </summary>
        private Point GetLocationPoint()
        {
            if (this.DatumFeature.TargetAnchor == null)
            {
                return this.DatumFeature.FreePoint;
            }

            return this.SnappingService.GetAnchorMiddlePointOnPage(
                this.DatumFeature.TargetAnchor,
                this.PageRenderer);
        }

        public override void OnSnappingTargetGeometryChanged()
        {
            this.OnGeometryChanged(true);
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            var target = this.GetLocationPoint();

            // Line styles are refreshed and the frame text size is measured first, because the leg
            // uses TextHeight as its foot height and the leader uses the frame width.
            this.DatumFeature.ActualizeLineStyle(this.DatumFeature.SymbolLineStyle);
            this.DatumFeature.ActualizeLineStyle(this.DatumFeature.ExtensionLineStyle);
            this.frameRenderer.UpdateTextSize(this.DatumFeature);

            var snap = this.SnappingService.GetAnchorSnap(this.PageRenderer, this.DatumFeature.TargetAnchor);

            // With a leader, the leg is placed at the leader's foot position without a snap, so it
            // takes the upright free layout instead of following the target geometry.
            if (this.DatumFeature.WithLeader && this.DatumFeature.TargetAnchor != null)
            {
                this.leaderRenderStrategy.Update(this.DatumFeature, target, this.frameRenderer);
                this.legRenderer.Update(this.DatumFeature, this.frameRenderer, this.leaderRenderStrategy.FootPosition);
            }
            else
            {
                this.legRenderer.Update(this.DatumFeature, this.frameRenderer, target, snap);
            }

            // The frame position is derived from the leg's LineEndPoint and ConnectionSide, so it
            // must follow the leg update.
            this.frameRenderer.UpdatePosition(this.legRenderer);

            // Arc snaps get no extension line; an existing strategy is reused instead of being
            // rebuilt on each geometry change.
            if (snap != null && snap.SnapType != DrawingSnapType.Arc)
            {
                this.extensionLineRenderStrategy ??= new ExtensionLineRenderStrategy();

                this.extensionLineRenderStrategy.Update(snap, target, 2, 2);
            }
            else
            {
                this.extensionLineRenderStrategy = null;
            }

            // Raised only after every position has been recomputed, so listeners read consistent
            // control points.
            this.OnControlPointsChanged();
        }

        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            var context = wrapper.GetInPageCoordsWrapper(this.PageRenderer, this.ComponentCompositionService);

            // Draw order puts the extension line and leader under the frame, and the leg last on
            // top; the foot is filled with the symbol's line colour.
            this.extensionLineRenderStrategy?.Draw(context, this.DatumFeature.ExtensionLineStyle);

            if (this.DatumFeature.WithLeader && this.DatumFeature.TargetAnchor != null)
            {
                this.leaderRenderStrategy.Draw(context, this.DatumFeature.SymbolLineStyle, this.DatumFeature.ArrowStyle);
            }

            this.frameRenderer.Draw(context, this.DatumFeature);

            this.legRenderer.Draw(context, this.DatumFeature.SymbolLineStyle, new FillStyle { Color = this.DatumFeature.SymbolLineStyle.Color });
        }

        private void UI_OnProjectChangedNotificationReceived(object sender, DxpNotificationEventArgs e)
        {
            this.OnGeometryChanged(true);
        }

        private void DatumFeature_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnGeometryChanged(true);
        }

        private void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the line-style settings triggers a relayout; other document option
            // changes are ignored.
            if (e.PropertyName != nameof(this.DatumFeature.Document.DocumentOptions.LineStyleSettings))
                return;

            this.OnGeometryChanged(true);
        }

        /// <summary>
        /// False for every id while the symbol is unanchored.
        /// </summary>
        public override bool IsSnappedToItem(int itemId)
        {
            return this.DatumFeature.TargetAnchor != null
                && this.DatumFeature.TargetAnchor.SnapTargetItemId == itemId;
        }

        public override SnapAnchorBindingResult CheckBrokenSnaps()
        {
            return this.SnappingService.BindSnapAnchor(this.PageRenderer, this.DatumFeature.TargetAnchor);
        }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();

            // Strategies are built here with the imported services. Geometry is computed now only
            // when the page document is already initialized; otherwise OnDocumentInitialized does
            // the first layout.
            this.legRenderer = new LegRenderStrategy(this.ComponentCompositionService);
            this.frameRenderer = new FrameRenderStrategy(this.TextCachingService);
            this.leaderRenderStrategy = new LeaderRenderStrategy(this.PageRenderer, this.ArrowDrawingService);

            this.DatumFeature.PropertyChanged += this.DatumFeature_PropertyChanged;

            this.UI.OnProjectChangedNotificationReceived += this.UI_OnProjectChangedNotificationReceived;
            if (this.PageRenderer.DocumentInitialized)
            {
                this.OnGeometryChanged(true);
            }
        }

        public override void OnDocumentInitialized()
        {
            base.OnDocumentInitialized();

            this.OnGeometryChanged(true);
        }

        /// <summary>
        /// Detaches all three event handlers so the document and UI no longer keep this renderer
        /// alive, then clears the item so ControlPoints returns null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.UI.OnProjectChangedNotificationReceived -= this.UI_OnProjectChangedNotificationReceived;
                if (this.DatumFeature != null)
                {
                    this.DatumFeature.PropertyChanged -= this.DatumFeature_PropertyChanged;

                    this.DatumFeature.Document.DocumentOptionsChanged -= this.Document_DocumentOptionsChanged;
                }
                this.DatumFeature = null;
            }
            base.Dispose(disposing);
        }

        public IControlPointLocator GetControlPointLocator()
        {
            return new ControlPointLocator(this.DetermineControlPoint);
        }

        /// <summary>
        /// Maps a hit to a control point index: a hit on the frame gives the leg end (1) when
        /// anchored, or the single point (0) when free; hits on the foot or anywhere else give 0.
        /// </summary>
        int? DetermineControlPoint(Point p)
        {
            if (this.frameRenderer.Bounds.Contains(p))
            {
                return this.DatumFeature.TargetAnchor != null ? 1 : 0;
            }

            if (this.legRenderer.IsPointOnFoot(p))
                return 0;

            // Point on line.
            return 0;
        }
    }
}
