/*
 * Renders a feature control frame item: a box of text rows, an optional leader to a snap anchor,
 * and an optional extension line. OnGeometryChanged does the recompute. It resolves the anchor
 * point, sizes the frame text, then places the leader and positions the frame from the leader's
 * connection point, or from the free point when there is no anchor. It also rebuilds the extension
 * line. Property changes, project notifications, snap-target changes and line-style option changes
 * all call it. The frame and leader strategies are created in OnRendererInitialized, so bounds,
 * selection and drawing need that call to have run first.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame.LeaderRenderStrategies;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame
{
  internal class FeatureControlFrameItemRenderer : DrawingItemRendererBase, IControlPointLocatorProvider
  {
    [Import]
    private ISnapAnchorService SnappingService { get; set; }

    [Import]
    private ITextCachingService TextCachingService { get; set; }

    [Import] 
    private IArrowDrawingService ArrowDrawingService { get; set; }

    private FrameRenderStrategy frameRenderer;
    private ExtensionLineRenderStrategy extensionLineRenderStrategy;
    private LeaderRenderStrategyBase leaderRenderStrategy;

    /// <summary>
    /// Index 0 is the location point: the free point, or the anchor middle when anchored. Only an
    /// anchored frame adds index 1, the leader's connection point, which reflects the last leader
    /// update.
    /// </summary>
    public override ControlPointData[] ControlPoints
    {
      get
      {
        if (FeatureControlFrame == null)
          return null;
        if (FeatureControlFrame.TargetAnchor != null)
        {
          return new[]
          {
            new ControlPointData {Index = 0, Location = GetLocationPoint()},
            new ControlPointData {Index = 1, Location = leaderRenderStrategy.ConnectionPoint}
          };
        }

        return new[]
        {
          new ControlPointData {Index = 0, Location = GetLocationPoint()}
        };
      }
    }

    public override void ApplyControlPointLocations(ControlPointData[] locations)
    {
      // Only an unanchored frame can be moved, and only with a single-point array; an anchored
      // frame's position follows its anchor instead.
      if (FeatureControlFrame == null || FeatureControlFrame.TargetAnchor != null || locations.Length != 1)
        return;
      if (locations[0].Index == 0)
        FeatureControlFrame.FreePoint = locations[0].Location;
    }

    /// <summary>
    /// Needs both strategies to exist; yields one indicator for the leader's selection points and
    /// one for the frame rectangle.
    /// </summary>
    public override SelectionIndicatorPrimitive[] SelectionIndicators
    {
      get
      {
        return new[]
        {
          SelectionHelper.ToSelectionIndicator(leaderRenderStrategy.SelectionPoints),
          SelectionHelper.ToSelectionIndicator(frameRenderer.Bounds)
        };
      }
    }

    public FeatureControlFrameDocumentItem FeatureControlFrame { get; set; }

    public override DrawingDocumentItem DrawingItem => FeatureControlFrame;

    /// <summary>
    /// The frame strategy answers row hit tests, so this is null until OnRendererInitialized runs.
    /// </summary>
    public IRowLocator RowLocator => frameRenderer;

    public FeatureControlFrameItemRenderer(FeatureControlFrameDocumentItem featureControlFrame, IDrawingPageRenderer pageRenderer)
      : base(featureControlFrame, pageRenderer)
    {
      FeatureControlFrame = featureControlFrame;
      // Subscribed here and detached in Dispose, together with the PropertyChanged handler added
      // at initialization.
      FeatureControlFrame.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
    }

    public override void OnRendererInitialized()
    {
      base.OnRendererInitialized();
      frameRenderer = new FrameRenderStrategy(TextCachingService);

      UpdateLeaderRenderStrategy();

      FeatureControlFrame.PropertyChanged += FeatureControlFrame_PropertyChanged;
      UI.OnProjectChangedNotificationReceived += UI_OnProjectChangedNotificationReceived;

      // When the page document is already initialized, layout runs now; otherwise
      // OnDocumentInitialized performs the first layout.
      if (PageRenderer.DocumentInitialized)
        OnGeometryChanged(true);
    }

    public override void OnDocumentInitialized()
    {
      base.OnDocumentInitialized();
      OnGeometryChanged(true);
    }

    private void UpdateLeaderRenderStrategy()
    {
      // An existing strategy is kept while the display mode is unchanged, so its state survives
      // updates; only a mode switch replaces it.
      var currentStrategyType = leaderRenderStrategy?.GetType();

      switch (FeatureControlFrame.LeaderDisplayMode)
      {
        case LeaderDisplayMode.Bent:
          if (currentStrategyType != typeof(BentLeaderRenderStrategy))
            leaderRenderStrategy = new BentLeaderRenderStrategy(PageRenderer, ArrowDrawingService);
          break;
        case LeaderDisplayMode.Straight:
          if (currentStrategyType != typeof(StraightLeaderRenderStrategy))
            leaderRenderStrategy = new StraightLeaderRenderStrategy(PageRenderer, ArrowDrawingService);
          break;
        case LeaderDisplayMode.Orthogonal:
          if (currentStrategyType != typeof(OrthogonalLeaderRenderStrategy))
            leaderRenderStrategy = new OrthogonalLeaderRenderStrategy(PageRenderer, ArrowDrawingService);
          break;
        // Any display mode outside the three handled ones throws.
        default: throw new ArgumentOutOfRangeException();
      }
    }

    public override Rect GetBounds()
    {
      // Rect is a value type, so Union grows this local copy and leaves the leader's own bounds
      // untouched.
      var result = leaderRenderStrategy.Bounds;
      result.Union(frameRenderer.Bounds);
      return result;
    }

    private Point GetLocationPoint()
    {
      if (FeatureControlFrame.TargetAnchor == null)
        return FeatureControlFrame.FreePoint;
      // Anchored frames locate at the anchor's middle point in page coordinates, so the location
      // moves with the snap target.
      return SnappingService.GetAnchorMiddlePointOnPage(FeatureControlFrame.TargetAnchor, PageRenderer);
    }

    public override void OnGeometryChanged(bool invalidate)
    {
      base.OnGeometryChanged(invalidate);
      var anchorPoint = GetLocationPoint();
      FeatureControlFrame.ActualizeLineStyle(FeatureControlFrame.SymbolLineStyle);
      FeatureControlFrame.ActualizeLineStyle(FeatureControlFrame.ExtensionLineStyle);

      // Text sizing comes first because the leader update and both positioning paths read the
      // frame size it computes.
      frameRenderer.UpdateTextSize(FeatureControlFrame);

      if (FeatureControlFrame.TargetAnchor != null)
      {
        // Rechecked on every pass so a changed LeaderDisplayMode takes effect here rather than
        // only at initialization.
        UpdateLeaderRenderStrategy();

        // The leader must update before the frame is positioned, since UpdatePosition reads its
        // ConnectionSide and ConnectionPoint.
        leaderRenderStrategy.Update(FeatureControlFrame, anchorPoint, frameRenderer);
        frameRenderer.UpdatePosition(leaderRenderStrategy);
      }
      else
      {
        frameRenderer.UpdatePosition(FeatureControlFrame.FreePoint);
      }

      // An extension line exists only for a resolved snap that is not on an arc; otherwise it is
      // dropped so RenderToWrapper skips it, and the instance is reused while it stays valid.
      var snappedAnchor = SnappingService.GetAnchorSnap(PageRenderer, FeatureControlFrame.TargetAnchor);
      if (snappedAnchor != null && snappedAnchor.SnapType != DrawingSnapType.Arc)
      {
        extensionLineRenderStrategy ??= new ExtensionLineRenderStrategy();
        extensionLineRenderStrategy.Update(snappedAnchor, anchorPoint, 2, 2);
      }
      else
        extensionLineRenderStrategy = null;
      // Raised after every recompute so control points are re-read at their new positions.
      OnControlPointsChanged();
    }

    public override void RenderToWrapper(DrawingContextWrapper wrapper)
    {
      // Drawing order is extension line, then leader, then frame, so the frame is painted last and
      // sits on top.
      var targetContext = wrapper.GetInPageCoordsWrapper(PageRenderer, ComponentCompositionService);
      extensionLineRenderStrategy?.Draw(targetContext, FeatureControlFrame.ExtensionLineStyle);
      if (FeatureControlFrame.TargetAnchor != null)
      {
        leaderRenderStrategy.Draw(targetContext, FeatureControlFrame.SymbolLineStyle, FeatureControlFrame.ArrowStyle);
      }

      frameRenderer.Draw(targetContext, FeatureControlFrame);
    }

    private void UI_OnProjectChangedNotificationReceived(object sender, DxpNotificationEventArgs e)
    {
      OnGeometryChanged(true);
    }

    private void FeatureControlFrame_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      OnGeometryChanged(true);
    }

    /// <summary>
    /// Other document option changes leave the geometry as it is.
    /// </summary>
    private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(DrawingDocumentOptions.LineStyleSettings))
        OnGeometryChanged(true);
    }

    public override void OnSnappingTargetGeometryChanged()
    {
      OnGeometryChanged(true);
    }

    public override bool IsSnappedToItem(int itemId)
    {
      return FeatureControlFrame.TargetAnchor != null && FeatureControlFrame.TargetAnchor.SnapTargetItemId == itemId;
    }

    public override SnapAnchorBindingResult CheckBrokenSnaps()
    {
      return SnappingService.BindSnapAnchor(PageRenderer, FeatureControlFrame.TargetAnchor);
    }

    /// <summary>
    /// Clearing FeatureControlFrame after detaching handlers makes ControlPoints return null from
    /// then on.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        UI.OnProjectChangedNotificationReceived -= UI_OnProjectChangedNotificationReceived;
        if (FeatureControlFrame != null)
        {
          FeatureControlFrame.PropertyChanged -= FeatureControlFrame_PropertyChanged;
          FeatureControlFrame.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
        }

        FeatureControlFrame = null;
      }

      base.Dispose(disposing);
    }

    public IControlPointLocator GetControlPointLocator()
    {
      return new ControlPointLocator(DetermineControlPoint);
    }

    /// <summary>
    /// A point inside the frame maps to index 1 when anchored (the connection point) and 0 when
    /// free; any point outside the frame maps to 0.
    /// </summary>
    private int? DetermineControlPoint(Point p)
    {
      if (frameRenderer?.Bounds.Contains(p) == true)
      {
        return FeatureControlFrame.TargetAnchor != null ? 1 : 0;
      }

      return 0;
    }
  }
}
