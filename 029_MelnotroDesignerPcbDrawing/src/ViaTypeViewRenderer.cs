/*
 * Draws a schematic cross-section of a via through a board's layer stack. The section is sized
 * from the stack's thicknesses and styled by the ViaTypeView's via structure type and side.
 * OnGeometryChanged recomputes geometry when the view's properties, the board's drill or layer
 * data, or the page renderer change, and every sizing path goes through GetBoardBounds. Rendering
 * paints a hit-test rectangle, then in board coordinates draws dielectric rows, signal-layer
 * copper, the via barrel with its fill or plugs, and last the top and bottom covers. The board
 * transform scales by the view's effective scale with y negated. In the drawing code a rectangle's
 * Bottom edge (larger y) holds the first signal layer and the top-side covers, and its Top edge
 * holds the bottom side. If the source stack, the layer-stack logic or enough signal layers are
 * missing, the item takes a 20 by 20 default size and draws nothing in board space.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing

{
  /// <summary>
  /// Keeps its own typed View reference so that the via type, side, fill styles, source stack id
  /// and scale are reachable without casting the base item.
  /// </summary>
  public class ViaTypeViewRenderer : BoardViewRendererBase

  {
    /// <summary>
    /// Snap-point labels for the via parts: the fill grid, the tenting solder cover, the cover
    /// layer, the cap and the plug.
    /// </summary>
    private const string Filled = "Filled";
    private const string Tented = "Tented";
    private const string Covered = "Covered";
    private const string Capped = "Capped";
    private const string Plugged = "Plugged";

    public ViaTypeViewRenderer(ViaTypeView view, IDrawingPageRenderer pageRenderer)
      : base(view, pageRenderer)

    {
      // View must be assigned before OnGeometryChanged, because every bounds computation reads
      // View's board data and scale.
      View = view;
      OnGeometryChanged();
      // This handler is removed in Dispose. Until then the view's event holds a reference to this
      // renderer.
      View.PropertyChanged += View_PropertyChanged;
    }

    protected override void Dispose(bool disposing)

    {
      // The handler is unhooked only on a managed dispose.
      if (disposing)
        if (View != null)
          View.PropertyChanged -= View_PropertyChanged;

      base.Dispose(disposing);
    }

    protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)

    {
      // Only drill, layer-geometry and layer-stack changes can alter the section's size or rows,
      // so other board changes are ignored.
      if (e.HasChanged(BoardDataInformationType.Drills) || e.HasChanged(BoardDataInformationType.LayersGeometry) ||
          e.HasChanged(BoardDataInformationType.LayersStack))
        OnGeometryChanged();
    }


    /// <summary>
    /// The base renderer handles the same ViaTypeView object as its drawing item.
    /// </summary>
    public override DrawingDocumentItem DrawingItem => View;

    public ViaTypeView View { get; private set; }

    public override void OnGeometryChanged(bool invalidate = true)

    {
      // Both later steps rerun GetBoardBounds, so they pick up the current stack.
      // UpdateControlLocation sets ControlLocation from the scaled bounds, and InternalRender then
      // draws relative to it.
      base.OnGeometryChanged(invalidate);
      OnControlPointsChanged();
      UpdateControlLocation();
      UpdateBoundsAndMatrix();
    }

    public override void UpdateBoundsAndMatrix()

    {
      // Bounds holds the board-space size. GetBoundsUnrotated multiplies it by the effective scale
      // to get page size.
      Bounds = GetBoardBounds();
      Matrix = GetBoardMatrix(new Point(0, 0));
    }

    private BoardLayerStack GetSourceLayerStack()

    {
      // Prefers the stack whose Id equals View.SourceStackId. When none matches, FirstOrDefault
      // yields a default pair whose Value is null, and the ?? falls back to the first stack. The
      // result is null when board data is missing, the stack collection is missing or the
      // collection is empty.
      var stack = View.BoardData?.LayerStack?.Stacks?.FirstOrDefault(x => x.Value.Id == View.SourceStackId).Value ??
                  View.BoardData?.LayerStack?.Stacks?.FirstOrDefault().Value;
      return stack;
    }

    /// <summary>
    /// Returns offset multiplicity of the top/bottom solder layer width.
    /// It's determined by via type and side.
    /// </summary>
    private int GetOffsetCount(ViaTypeViewSide side)
    {
      // A side outside View.Side gets no extra room. For example, Side Top asked about Bottom
      // returns 0, while Side Both passes for either side.
      if (View.Side != ViaTypeViewSide.Both && View.Side != side)
        return 0;

      // Returns the number of outer-layer thicknesses reserved beyond the stack on this side.
      // Tenting, covering and capping need one row. Tenting plus covering needs two, because its
      // solder layer sits outside a cover layer. Plugging-only, filling-only and unlisted types
      // need none.
      switch (View.ViaType)
      {
        case PCB.TViaStructureType.eViaStructureType_1A_Tenting:
        case PCB.TViaStructureType.eViaStructureType_1B_Tenting:
        case PCB.TViaStructureType.eViaStructureType_4B_PluggingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_6A_FillingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_6B_FillingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_7_FillingAndCapping:
        case PCB.TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
          return 1;
        case PCB.TViaStructureType.eViaStructureType_2A_TentingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_2B_TentingAndCovering:
          return 2;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Fallback when the stack cannot be read or has too few signal layers. GetBoundsUnrotated then
    /// yields a 20 by 20 area times the view's scale.
    /// </summary>
    private Rect GetDefaultTemplateBounds()

    {
      // When there is an error in getting data, return just a default size rectangle.
      return new Rect(0, 0, 20, 20);
    }


    private int GetFirstSignal(BoardLayerStack stack)

    {
      var signal = 0;
      // Scans upward from index 0. With no signal layer the result is Length, and the span check
      // in callers then goes negative.
      while (signal < stack.Stack.Length && stack.Stack[signal].GoalType != GoalType.Signal)
        signal++;
      return signal;
    }

    private int GetLastSignal(BoardLayerStack stack)

    {
      var signal = stack.Stack.Length - 1;
      // Scans down but stops at index 0 without testing it, so with no signal layer the result is
      // 0. For example, a 5-layer stack without signals gives first 5, last 0 and a span of -5.
      while (signal > 0 && stack.Stack[signal].GoalType != GoalType.Signal)
        signal--;
      return signal;
    }

    protected override Rect GetBoardBounds()

    {
      var stack = GetSourceLayerStack();
      // Uses the same guard as board rendering and OnlyDrawPlaceholder, so size and drawing agree
      // on when data is usable.
      if (stack == null || View.BoardData.LayerStackLogic == null)
        return GetDefaultTemplateBounds();

      var fromSignal = GetFirstSignal(stack);
      var toSignal = GetLastSignal(stack);
      // At least one layer must lie between the outermost signal layers. Signals at indices 0 and
      // 1 give a span of 1, which falls back to the default size.
      if (toSignal - fromSignal < 2)
        return GetDefaultTemplateBounds();

      var width = 0d;
      // Sums thicknesses from the first to the last signal layer inclusive. For example, 0.035
      // copper, a 1.5 core and 0.035 copper give 1.57.
      for (var i = fromSignal; i <= toSignal; i++)
        width += stack.Stack[i].Thickness;

      // Adds reserved cover rows, one outer-layer thickness each. Tenting on both sides adds 0.035
      // twice, giving 1.64.
      width += stack.Stack[fromSignal].Thickness * GetOffsetCount(ViaTypeViewSide.Top);
      width += stack.Stack[toSignal].Thickness * GetOffsetCount(ViaTypeViewSide.Bottom);

      // Add offset diameter for the height of the rectangle for proper borders calculation.
      return new Rect(0, 0, width, width);
    }

    private void DrawLastLayer(DrawingContextWrapper wrapper, LineStyle line, FillStyle fill, Rect bounds)

    {
      // Clip via trapeze bounds to rounded trapeze.
      var strokeGeometry = wrapper.CreateStreamGeometry();
      // The last signal layer becomes a trapezoid: full width along Bottom and inset by its own
      // height at both ends of Top. Because the inset equals the height, the bevels run at 45
      // degrees.
      strokeGeometry.BeginFigure(new Point(bounds.Left + bounds.Height, bounds.Top));

      strokeGeometry.LineTo(bounds.BottomLeft);
      strokeGeometry.LineTo(bounds.BottomRight);
      strokeGeometry.LineTo(new Point(bounds.Right - bounds.Height, bounds.Top));
      strokeGeometry.Draw(line, fill);
    }

    private void DrawFirstLayer(DrawingContextWrapper wrapper, LineStyle line, FillStyle fill, Rect bounds)

    {
      // Clip via trapeze bounds to rounded trapeze.
      var strokeGeometry = wrapper.CreateStreamGeometry();
      // This mirrors DrawLastLayer: full width along Top, with the 45-degree inset on the Bottom
      // side.
      strokeGeometry.BeginFigure(bounds.TopLeft);

      strokeGeometry.LineTo(bounds.TopRight);
      strokeGeometry.LineTo(new Point(bounds.Right - bounds.Height, bounds.Bottom));
      strokeGeometry.LineTo(new Point(bounds.Left + bounds.Height, bounds.Bottom));

      strokeGeometry.Draw(line, fill);

      // Filling-and-capping vias also mark this layer's centre as a top cap snap point, besides
      // the one DrawCappingTop places.
      if (View.ViaType == PCB.TViaStructureType.eViaStructureType_7_FillingAndCapping)
        wrapper.DrawSnapPoint(new Point((bounds.Left + bounds.Right) / 2, (bounds.Top + bounds.Bottom) / 2),
          Capped, SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureTop);
    }

    private void DrawDielectricLayers(DrawingContextWrapper wrapper, BoardLayerStack stack, int first, int last,
      LineStyle lineStyle, Rect bounds)

    {
      var scheme = View.BoardData.LayerStackLogic;

      // Rows start past the last signal layer's row. Signal thickness is folded into the
      // neighbouring dielectric rows instead of advancing offset itself.
      var offset = bounds.Top + stack.Stack[last].Thickness;
      var half = (first + last) / 2;
      // Walks from the last signal layer toward the first, so offset grows as the index falls.
      // Signal layers and zero-thickness layers are skipped without moving offset.
      for (var i = last - 1; i > first; i--)
      {
        var dielectric = stack.Stack[i];
        var height = dielectric.Thickness;
        if (height <= 0 || dielectric.IsSignalLayer())
          continue;
        // An inner signal layer's thickness is added to the dielectric on the outer side of the
        // midpoint so that rows tile without gaps. The copper is painted over them afterwards.
        // Example: for S0 D1 S2 D3 S4 D5 S6, half is 3; D5 takes t5+t4, D3 stays t3, and D1 takes
        // t1+t2.
        if (i > half && stack.Stack[i - 1].IsSignalLayer())
          height += stack.Stack[i - 1].Thickness;
        else if (i < half && stack.Stack[i + 1].IsSignalLayer())
          height += stack.Stack[i + 1].Thickness;

        var style = scheme.GetPatternData(dielectric).FillStyle;
        // Dielectric rows span the full width, while the copper drawn later covers only the middle
        // half.
        wrapper.DrawRectangle(new Rect(0, offset, bounds.Width, height), lineStyle, style);

        offset += height;
      }
    }

    private double GetElectricOffset(Rect bounds)

    {
      // Copper is inset a quarter of the width on each side, so signal layers occupy the middle
      // half. Covers and caps take the same inset for their clear span.
      return bounds.Width / 4;
    }

    private void DrawElectricLayers(DrawingContextWrapper wrapper, BoardLayerStack stack, int first, int last,
      LineStyle lineStyle, Rect bounds)

    {
      var scheme = View.BoardData.LayerStackLogic;

      // Starts at bounds.Top with the last signal layer. Unlike the dielectric pass, it advances
      // offset for every layer, so each copper row lands at its exact stack position.
      var offset = bounds.Top;
      var width = GetElectricOffset(bounds);
      var outWidth = bounds.Width - 2 * width;
      for (var i = last; i >= first; i--)
      {
        var electric = stack.Stack[i];
        var height = electric.Thickness;
        // A non-signal layer only moves offset past its thickness.
        if (height <= 0 || !electric.IsSignalLayer())
        {
          offset += height;
          continue;
        }
        var style = scheme.GetPatternData(electric).FillStyle;
        var bound = new Rect(width, offset, outWidth, height);
        // The outermost signal layers get trapezoids that narrow toward the board surface; inner
        // ones are plain rectangles.
        if (i == last)
          DrawLastLayer(wrapper, lineStyle, style, bound);
        else if (i == first)
          DrawFirstLayer(wrapper, lineStyle, style, bound);
        else
          wrapper.DrawRectangle(bound, lineStyle, style);

        offset += height;
      }
    }

    protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)

    {
      var stack = GetSourceLayerStack();
      if (stack == null || View.BoardData.LayerStackLogic == null)
        return;
      // Stroke width is the reciprocal of the effective scale, so lines come out one unit wide
      // after the board transform scales them.
      var elementThickness = 1 / View.EffectiveScaleValue;
      var lineStyle = new LineStyle(View.LineStyle, elementThickness);
      var fromSignal = GetFirstSignal(stack);
      var toSignal = GetLastSignal(stack);
      if (toSignal - fromSignal < 2)
        return; // Big error. No signals.

      var first = stack.Stack[fromSignal];
      var last = stack.Stack[toSignal];
      var scheme = View.BoardData.LayerStackLogic;
      // The first signal layer's fill is reused for the via walls and caps.
      var signalFill = scheme.GetPatternData(first).FillStyle;

      var outBounds = GetBoardBounds();
      // Inner bounds drop the reserved cover rows: addBottom is removed at Top and addTop at
      // Bottom. For example, 1.64 outer bounds with 0.035 on each side give Top 0.035 and height
      // 1.57, exactly the stack.
      var addTop = first.Thickness * GetOffsetCount(ViaTypeViewSide.Top);
      var addBottom = last.Thickness * GetOffsetCount(ViaTypeViewSide.Bottom);
      var bounds = new Rect(outBounds.Left, outBounds.Top + addBottom, outBounds.Width,
        outBounds.Height - addTop - addBottom);
      // Dielectrics are drawn first so that the copper, barrel and covers drawn after them appear
      // on top.
      DrawDielectricLayers(wrapper, stack, fromSignal, toSignal, lineStyle, bounds);
      DrawElectricLayers(wrapper, stack, fromSignal, toSignal, lineStyle, bounds);

      // The barrel takes the middle third of the width, inside the copper's middle half.
      var rect = new Rect(bounds.Left + bounds.Width / 3, bounds.Top, bounds.Width / 3, bounds.Height);
      DrawVia(wrapper, rect, first.Thickness, last.Thickness, lineStyle, signalFill);

      // Covers use the outer bounds so they can reach into the reserved rows.
      DrawCovers(wrapper, outBounds, first.Thickness, last.Thickness, lineStyle, stack, signalFill);
    }

    protected override bool OnlyDrawPlaceholder()
    {
      //check whether or not the source layer stack can be extracted; report a placeholder if not
      var stack = GetSourceLayerStack();
      // Applies the same checks that give the default size in GetBoardBounds and make board
      // rendering return early.
      if (stack == null || View.BoardData.LayerStackLogic == null)
        return true;
      var fromSignal = GetFirstSignal(stack);
      var toSignal = GetLastSignal(stack);
      if (toSignal - fromSignal < 2)
        return true;

      return false;
    }

    protected override void InternalRender(DrawingContextWrapper wrapper)

    {
      // Fills the item's canvas rectangle with HitTestColor before drawing the section. The
      // position is taken relative to ControlLocation, the canvas top-left of the unrotated
      // bounds.
      var bounds = GetBounds();
      var rect = PageRenderer.RectOnPageToCanvas(bounds);
      var location = new Point(rect.X - ControlLocation.X, rect.Y - ControlLocation.Y);
      wrapper.DrawRectangle(new Rect(location.X, location.Y, rect.Width, rect.Height), fillStyle:
        new FillStyle { Color = HitTestColor });
      RenderWithBoardTransforms(wrapper);
    }

    #region Overrides of BoardViewRendererBase

    public override void GetBoardFragmentRenderTransforms(
      Point origin,
      Point regionCenter,
      Vector regionRectVector,
      double regionScale,
      out TranslateTransform translation,
      out ScaleTransform scale,
      out RotateTransform rotation)

    {
      // regionRectVector is a half-extent. For example, centre (10,10) with vector (4,3) becomes a
      // rectangle at (6,7) sized 8 by 6.
      var myRegionCenter = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
      var myRegionSize = new Size(regionRectVector.X * 2, regionRectVector.Y * 2);
      var region = new Rect(myRegionCenter, myRegionSize);
      GetBoardRenderTransformsImpl(origin, region, regionScale, out translation, out scale, out rotation);
    }

    public override void GetBoardRenderTransforms(
      Point origin,
      out TranslateTransform translation,
      out ScaleTransform scale,
      out RotateTransform rotation)

    {
      // Without a custom viewport, the board bounds and the view's own effective scale are used.
      GetBoardRenderTransformsImpl(origin,
        customViewport: null,
        customViewScale: null,
        out translation,
        out scale,
        out rotation);
    }

    private void GetBoardRenderTransformsImpl(
      Point origin,
      Rect? customViewport,
      double? customViewScale,
      out TranslateTransform translation,
      out ScaleTransform scale,
      out RotateTransform rotation)

    {
      var viewport = customViewport ?? GetBoardBounds();
      var viewScale = customViewScale ?? View.EffectiveScaleValue;

      // Scaling by (s, -s) and then translating maps the viewport point (X, Y+Height) onto origin.
      // Smaller y values then land further along positive screen y; viewport.Y maps to origin.Y
      // plus Height times s.
      translation = new TranslateTransform(
        origin.X - viewport.X * viewScale,
        origin.Y + (viewport.Y + viewport.Height) * viewScale);
      scale = new ScaleTransform(viewScale, -viewScale);
      Rect? viewportInScreeCoords = null;
      // Only a custom viewport is run through the scale transform alone, without translation,
      // before the rotation is computed. Otherwise GetViewRotationTransform receives null.
      if (customViewport != null)
        viewportInScreeCoords = scale.TransformBounds(customViewport.Value);
      rotation = GetViewRotationTransform(origin, viewportInScreeCoords);
    }

    /// <summary>
    /// Reports to the base renderer that this item is drawn as a flat view.
    /// </summary>
    protected override bool IsFlatView => true;

    #endregion

    #region Overrides of RendererBase

    private void UpdateControlLocation()
    {
      // ControlLocation is the canvas top-left of the scaled, unrotated page bounds.
      var bound = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
      ControlLocation = bound.TopLeft;
    }

    private void View_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // A Location change passes invalidate as false. Every other property change passes true.
      var invalidate = e.PropertyName != "Location";
      OnGeometryChanged(invalidate);
    }

    protected override void OnPageRendererChanged()
    {
      // The canvas mapping depends on the page renderer, so ControlLocation and the bounds must be
      // recomputed.
      OnGeometryChanged();
    }

    public override bool CanRenderedByDirectX()
    {
      return true;
    }

    public override Rect GetBoundsUnrotated()
    {
      // Returns an empty Rect until both a page renderer and a view exist.
      if (PageRenderer == null || View == null)
        return new Rect();
      var sourceBounds = GetBoardBounds();
      var rate = View.EffectiveScaleValue;
      // Board size times the effective scale gives the page size. For example, 1.64 square at
      // scale 100 becomes 164 by 164, placed at View.Location.
      sourceBounds = new Rect(sourceBounds.X, sourceBounds.Y, sourceBounds.Width * rate, sourceBounds.Height * rate);
      var size = sourceBounds.Size;
      return new Rect(View.Location, size);
    }

    #endregion

    #region Via Types Rendering

    private void DrawViaFilling(DrawingContextWrapper wrapper, Rect bounds)

    {
      // The whole dot grid is grouped under one snap item labelled Filled.
      using (wrapper.ProcessSnapItem(Filled, SnapConsts.ViaStructureGroupInstanceTag))
      {
        var standard = new FillStyle { Color = Colors.Gray };

        // The grid pitch is an eighth of the hole width, and the dot size is a tenth of the pitch.
        // Width 0.8 gives pitch 0.1, dots of 0.01, and columns at Left+0.1 through Left+0.7, seven
        // per row.
        var step = bounds.Width / 8;
        var radius = step / 10;

        // Rows begin one pitch inside Bottom and step toward Top while they stay more than one dot
        // size past Top.
        var y = bounds.Bottom - step;
        var index = 0;
        while (y > bounds.Top + radius)
        {
          var x = bounds.Left + step;
          while (x < bounds.Right - radius)
          {
            wrapper.DrawRectangle(new Rect(x - radius / 2, y + radius / 2, radius, radius),
              fillStyle: standard);
            wrapper.DrawSnapPoint(new Point(x, y), Filled, SnapConsts.ViaStructureGroupInstanceTag + index);
            x += step;
          }

          y -= step;
        }
      }
    }
    
    private void DrawCappingTop(DrawingContextWrapper wrapper, Rect bounds, double firstWidth, LineStyle lineStyle, FillStyle fillStyle)
    {
      var strokeGeometry = wrapper.CreateStreamGeometry();
      var width = GetElectricOffset(bounds);
      // The clear span is the copper's middle half narrowed by firstWidth at each end.
      var clear = new Rect(bounds.Left + width + firstWidth, bounds.Top, bounds.Width - 2 * width - 2 * firstWidth, bounds.Height);

      // The cap is one firstWidth row along Bottom, inside the row reserved for the top side, with
      // its corners cut at 45 degrees toward Bottom.
      strokeGeometry.BeginFigure(new Point(clear.Left, clear.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Left + firstWidth, clear.Bottom));
      strokeGeometry.LineTo(new Point(clear.Right - firstWidth, clear.Bottom));
      strokeGeometry.LineTo(new Point(clear.Right, clear.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Left, clear.Bottom - firstWidth));

      strokeGeometry.Draw(lineStyle, fillStyle);
      // The snap point sits at the centre of the cap band.
      wrapper.DrawSnapPoint(new Point((clear.Left + clear.Right) / 2, clear.Bottom - firstWidth / 2),
        Capped, SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureTop);
    }

    private void DrawCappingBottom(DrawingContextWrapper wrapper, Rect bounds, double lastWidth, LineStyle lineStyle, FillStyle fillStyle)
    {
      var strokeGeometry = wrapper.CreateStreamGeometry();
      var width = GetElectricOffset(bounds);
      // This mirrors DrawCappingTop: the cap band lies along Top, inside the reserved bottom row.
      var clear = new Rect(bounds.Left + width + lastWidth, bounds.Top, bounds.Width - 2 * width - 2 * lastWidth, bounds.Height);

      strokeGeometry.BeginFigure(new Point(clear.Left, clear.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Left + lastWidth, clear.Top));
      strokeGeometry.LineTo(new Point(clear.Right - lastWidth, clear.Top));
      strokeGeometry.LineTo(new Point(clear.Right, clear.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Left, clear.Top + lastWidth));

      strokeGeometry.Draw(lineStyle, fillStyle);
      wrapper.DrawSnapPoint(new Point((clear.Left + clear.Right) / 2, clear.Top + lastWidth / 2),
        Capped, SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureBottom);
    }

    private void DrawFillingAndCappingVia(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      double lastWidth,
      LineStyle lineStyle,
      FillStyle fillStyle)
    {
      // The hole interior excludes a wall of firstWidth on each side and is drawn with the view's
      // hole fill.
      var outRect = new Rect(bounds.Left + firstWidth, bounds.Top, bounds.Width - 2 * firstWidth,
        bounds.Height);
      wrapper.DrawRectangle(outRect, lineStyle, View.HoleFillStyle);
      DrawViaFilling(wrapper, outRect);

      // Walls stop lastWidth short of Top and firstWidth short of Bottom. At the outer signal
      // rows, the wall positions therefore show the copper drawn earlier instead of wall fill.
      var height = bounds.Height - firstWidth - lastWidth;
      wrapper.DrawRectangle(new Rect(bounds.Left, bounds.Top + lastWidth, firstWidth, height), lineStyle,
        fillStyle);
      wrapper.DrawRectangle(new Rect(bounds.Right - firstWidth, bounds.Top + lastWidth, firstWidth, height),
        lineStyle, fillStyle);
    }

    private void DrawFillingVia(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      double lastWidth,
      LineStyle lineStyle,
      FillStyle fillStyle)
    {
      var outRect = new Rect(bounds.Left + firstWidth, bounds.Top, bounds.Width - 2 * firstWidth,
        bounds.Height);
      wrapper.DrawRectangle(outRect, lineStyle, View.HoleFillStyle);
      DrawViaFilling(wrapper, outRect);

      // Walls run the full barrel height here, unlike the capped variant.
      var height = bounds.Height;
      wrapper.DrawRectangle(new Rect(bounds.Left, bounds.Top, firstWidth, height), lineStyle, fillStyle);
      wrapper.DrawRectangle(new Rect(bounds.Right - firstWidth, bounds.Top, firstWidth, height),
        lineStyle, fillStyle);
    }

    private void DrawDefaultVia(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      double lastWidth,
      LineStyle lineStyle,
      FillStyle fillStyle)
    {
      var outRect = new Rect(bounds.Left + firstWidth, bounds.Top, bounds.Width - 2 * firstWidth,
        bounds.Height);
      // An open or plugged hole is painted white. Plugs are then drawn over it.
      wrapper.DrawRectangle(outRect, lineStyle, new FillStyle { Color = Colors.White });

      var height = bounds.Height;
      wrapper.DrawRectangle(new Rect(bounds.Left, bounds.Top, firstWidth, height), lineStyle, fillStyle);
      wrapper.DrawRectangle(new Rect(bounds.Right - firstWidth, bounds.Top, firstWidth, height),
        lineStyle, fillStyle);

      DrawPlugs(wrapper, outRect, lineStyle);
    }


    private void DrawPlugs(DrawingContextWrapper wrapper, Rect bounds, LineStyle lineStyle)

    {
      bool top;
      bool bottom;
      // A variants plug only the end that equals View.Side, and B variants plug both ends. Any
      // other type returns without drawing.
      switch (View.ViaType)
      {
        case PCB.TViaStructureType.eViaStructureType_3A_Plugging:
        case PCB.TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
          top = View.Side == ViaTypeViewSide.Top;
          bottom = View.Side == ViaTypeViewSide.Bottom;
          break;
        case PCB.TViaStructureType.eViaStructureType_3B_Plugging:
        case PCB.TViaStructureType.eViaStructureType_4B_PluggingAndCovering:
          top = true;
          bottom = true;
          break;
        default:
          return;
      }

      // A plug is as tall as the hole is wide, unless two such plugs would exceed the height; then
      // it is a third of the height. For example, width 0.5 and height 0.8 give 1.0 > 0.8, so the
      // plug is 0.267.
      var plugSize = bounds.Width;
      if (plugSize * 2 > bounds.Height)
        plugSize = bounds.Height / 3;

      // The top plug sits at Bottom and the bottom plug at Top, matching where each side's layers
      // are drawn.
      if (top)
      {
        wrapper.DrawRectangle(
          new Rect(bounds.Left, bounds.Bottom - plugSize, bounds.Width, plugSize),
          lineStyle, View.PlugFillStyle);
        wrapper.DrawSnapPoint(new Point(bounds.Left + plugSize / 2, bounds.Bottom - plugSize / 2),
          Plugged, SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureTop);
      }

      if (bottom)
      {
        wrapper.DrawRectangle(new Rect(bounds.Left, bounds.Top, bounds.Width, plugSize), lineStyle, View.PlugFillStyle);
        wrapper.DrawSnapPoint(new Point(bounds.Left + plugSize / 2, bounds.Top + plugSize / 2),
          Plugged, SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureBottom);
      }
    }

    private void DrawCoverTop(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      LineStyle lineStyle,
      FillStyle fillStyle,
      string snapId)

    {
      var width = GetElectricOffset(bounds);
      var clear = new Rect(bounds.Left + width, bounds.Top, bounds.Width - 2 * width, bounds.Height);

      var strokeGeometry = wrapper.CreateStreamGeometry();
      // Outside the clear span the cover fills the row from 2×firstWidth to firstWidth short of
      // Bottom; with the callers' bounds this is the first signal layer's row. Over the clear span
      // it moves one row further to lie on the copper, and its slanted sides follow the copper
      // bevel.
      strokeGeometry.BeginFigure(new Point(bounds.Left, bounds.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(bounds.Left, bounds.Bottom - firstWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Left, bounds.Bottom - firstWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Left + firstWidth, bounds.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Right - firstWidth, bounds.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Right, bounds.Bottom - firstWidth * 2));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Bottom - firstWidth * 2));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Right + firstWidth / 2, bounds.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Right - firstWidth / 2, bounds.Bottom));
      strokeGeometry.LineTo(new Point(clear.Left + firstWidth / 2, bounds.Bottom));
      strokeGeometry.LineTo(new Point(clear.Left - firstWidth / 2, bounds.Bottom - firstWidth));

      strokeGeometry.Draw(lineStyle, fillStyle);
      // snapId comes from the caller, either Tented or Covered, and the snap point sits at the
      // cover row's middle height.
      wrapper.DrawSnapPoint(new Point((bounds.Left + Bounds.Right) / 2, bounds.Bottom - firstWidth / 2), snapId,
        SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureTop);
    }

    private void DrawCoverBottom(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double lastWidth,
      LineStyle lineStyle,
      FillStyle fillStyle,
      string snapId)

    {
      var width = GetElectricOffset(bounds);
      var clear = new Rect(bounds.Left + width, bounds.Top, bounds.Width - 2 * width, bounds.Height);

      var strokeGeometry = wrapper.CreateStreamGeometry();
      // This mirrors DrawCoverTop, measuring the same rows inward from Top with lastWidth.
      strokeGeometry.BeginFigure(new Point(bounds.Left, bounds.Top + lastWidth));
      strokeGeometry.LineTo(new Point(bounds.Left, bounds.Top + lastWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Left, bounds.Top + lastWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Left + lastWidth, bounds.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Right - lastWidth, bounds.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Right, bounds.Top + lastWidth * 2));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Top + lastWidth * 2));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Right + lastWidth / 2, bounds.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Right - lastWidth / 2, bounds.Top));
      strokeGeometry.LineTo(new Point(clear.Left + lastWidth / 2, bounds.Top));
      strokeGeometry.LineTo(new Point(clear.Left - lastWidth / 2, bounds.Top + lastWidth));

      strokeGeometry.Draw(lineStyle, fillStyle);
      wrapper.DrawSnapPoint(new Point((bounds.Left + Bounds.Right) / 2, bounds.Top + lastWidth / 2), snapId,
        SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureBottom);
    }

    private void DrawHighCoverTop(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      LineStyle lineStyle,
      FillStyle fillStyle)

    {
      var width = GetElectricOffset(bounds);
      var clear = new Rect(bounds.Left + width, bounds.Top, bounds.Width - 2 * width, bounds.Height);

      var strokeGeometry = wrapper.CreateStreamGeometry();
      // This is DrawCoverTop's outline moved one row outward. Outside the clear span it occupies
      // 3×firstWidth to 2×firstWidth from Bottom, and over the clear span it reaches Bottom. It
      // thus lies beyond the cover that callers draw on bounds inset by one row.
      strokeGeometry.BeginFigure(new Point(bounds.Left, bounds.Bottom - firstWidth * 2));
      strokeGeometry.LineTo(new Point(bounds.Left, bounds.Bottom - firstWidth * 3));
      strokeGeometry.LineTo(new Point(clear.Left, bounds.Bottom - firstWidth * 3));
      strokeGeometry.LineTo(new Point(clear.Left + firstWidth * 2, bounds.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Right - firstWidth * 2, bounds.Bottom - firstWidth));
      strokeGeometry.LineTo(new Point(clear.Right, bounds.Bottom - firstWidth * 3));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Bottom - firstWidth * 3));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Bottom - firstWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Right + firstWidth / 2, bounds.Bottom - firstWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Right - firstWidth * 3 / 2, bounds.Bottom));
      strokeGeometry.LineTo(new Point(clear.Left + firstWidth * 3 / 2, bounds.Bottom));
      strokeGeometry.LineTo(new Point(clear.Left - firstWidth / 2, bounds.Bottom - firstWidth * 2));

      strokeGeometry.Draw(lineStyle, fillStyle);
      wrapper.DrawSnapPoint(new Point((bounds.Left + Bounds.Right) / 2, bounds.Bottom - firstWidth / 2), Tented,
        SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureTop);
    }

    private void DrawHighCoverBottom(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double lastWidth,
      LineStyle lineStyle,
      FillStyle fillStyle)

    {
      var width = GetElectricOffset(bounds);
      var clear = new Rect(bounds.Left + width, bounds.Top, bounds.Width - 2 * width, bounds.Height);

      var strokeGeometry = wrapper.CreateStreamGeometry();
      // This mirrors DrawHighCoverTop along Top, measured with lastWidth.
      strokeGeometry.BeginFigure(new Point(bounds.Left, bounds.Top + lastWidth * 2));
      strokeGeometry.LineTo(new Point(bounds.Left, bounds.Top + lastWidth * 3));
      strokeGeometry.LineTo(new Point(clear.Left, bounds.Top + lastWidth * 3));
      strokeGeometry.LineTo(new Point(clear.Left + lastWidth * 2, bounds.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Right - lastWidth * 2, bounds.Top + lastWidth));
      strokeGeometry.LineTo(new Point(clear.Right, bounds.Top + lastWidth * 3));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Top + lastWidth * 3));
      strokeGeometry.LineTo(new Point(bounds.Right, bounds.Top + lastWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Right + lastWidth / 2, bounds.Top + lastWidth * 2));
      strokeGeometry.LineTo(new Point(clear.Right - lastWidth * 3 / 2, bounds.Top));
      strokeGeometry.LineTo(new Point(clear.Left + lastWidth * 3 / 2, bounds.Top));
      strokeGeometry.LineTo(new Point(clear.Left - lastWidth / 2, bounds.Top + lastWidth * 2));

      strokeGeometry.Draw(lineStyle, fillStyle);
      wrapper.DrawSnapPoint(new Point((bounds.Left + Bounds.Right) / 2, bounds.Top + lastWidth / 2), Tented,
        SnapConsts.ViaStructureGroupInstanceTag + SnapConsts.ViaStructureBottom);
    }

    private FillStyle GetLayerFill(BoardLayerStack stack, LayerType layerType)
    {
      // The first layer of the given type wins. Null means the stack has none, and the tenting
      // cases then draw nothing on that side.
      for (var i = 0; i < stack.Stack.Length; i++)
      {
        if (stack.Stack[i].LayerType == layerType)
        {
          return View.BoardData.LayerStackLogic.GetPatternData(stack.Stack[i]).FillStyle;
        }
      }
      return null;
    }

    private void DrawTopCovers(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      double lastWidth,
      LineStyle lineStyle,
      BoardLayerStack stack,
      FillStyle signalFill)
    {
      // Skips the top side entirely when the view reports no top cover.
      if (!View.HasTopCover())
        return;

      // There is no default branch, so via types not listed here draw no top cover.
      switch (View.ViaType)
      {
        case PCB.TViaStructureType.eViaStructureType_1A_Tenting:
        case PCB.TViaStructureType.eViaStructureType_1B_Tenting:
          var soldercover = GetLayerFill(stack, LayerType.TopSolder);
          if (soldercover == null)
            return;
          DrawCoverTop(wrapper, bounds, firstWidth, lineStyle, soldercover, Tented);
          break;
        case PCB.TViaStructureType.eViaStructureType_2A_TentingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_2B_TentingAndCovering:
          soldercover = GetLayerFill(stack, LayerType.TopSolder);
          if (soldercover == null)
            return;
          // Dropping lastWidth at Top and firstWidth from the height moves Bottom one row inward,
          // so the cover layer lies under the solder layer drawn outside it.
          var covered = new Rect(bounds.Left, bounds.Top + lastWidth, bounds.Width, bounds.Height - lastWidth - firstWidth);
          DrawCoverTop(wrapper, covered, firstWidth, lineStyle, View.CoverFillStyle, Covered);
          DrawHighCoverTop(wrapper, bounds, firstWidth, lineStyle, soldercover);
          break;
        case PCB.TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_4B_PluggingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_6A_FillingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_6B_FillingAndCovering:
          DrawCoverTop(wrapper, bounds, firstWidth, lineStyle, View.CoverFillStyle, Covered);
          break;
        case PCB.TViaStructureType.eViaStructureType_3A_Plugging:
        case PCB.TViaStructureType.eViaStructureType_3B_Plugging:
        case PCB.TViaStructureType.eViaStructureType_5_Filling:
          break;
        case PCB.TViaStructureType.eViaStructureType_7_FillingAndCapping:
          // The cap uses the copper fill of the first signal layer.
          DrawCappingTop(wrapper, bounds, firstWidth, lineStyle, signalFill);
          break;
      }
    }
    
    private void DrawBottomCovers(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      double lastWidth,
      LineStyle lineStyle,
      BoardLayerStack stack,
      FillStyle signalFill)
    {
      // Skips the bottom side entirely when the view reports no bottom cover.
      if (!View.HasBottomCover())
        return;

      switch (View.ViaType)
      {
        case PCB.TViaStructureType.eViaStructureType_1A_Tenting:
        case PCB.TViaStructureType.eViaStructureType_1B_Tenting:
          var soldercover = GetLayerFill(stack, LayerType.BottomSolder);
          if (soldercover == null)
            return;
          DrawCoverBottom(wrapper, bounds, lastWidth, lineStyle, soldercover, Tented);
          break;
        case PCB.TViaStructureType.eViaStructureType_2A_TentingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_2B_TentingAndCovering:
          soldercover = GetLayerFill(stack, LayerType.BottomSolder);
          if (soldercover == null)
            return;
          // Uses the same inset rectangle as the top side. DrawCoverBottom reads its Top edge,
          // which sits lastWidth inward.
          var covered = new Rect(bounds.Left, bounds.Top + lastWidth, bounds.Width, bounds.Height - lastWidth - firstWidth);
          DrawCoverBottom(wrapper, covered, lastWidth, lineStyle, View.CoverFillStyle, Covered);
          DrawHighCoverBottom(wrapper, bounds, lastWidth, lineStyle, soldercover);
          break;
        case PCB.TViaStructureType.eViaStructureType_4A_PluggingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_4B_PluggingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_6A_FillingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_6B_FillingAndCovering:
          DrawCoverBottom(wrapper, bounds, lastWidth, lineStyle, View.CoverFillStyle, Covered);
          break;
        case PCB.TViaStructureType.eViaStructureType_3A_Plugging:
        case PCB.TViaStructureType.eViaStructureType_3B_Plugging:
        case PCB.TViaStructureType.eViaStructureType_5_Filling:
          break;
        case PCB.TViaStructureType.eViaStructureType_7_FillingAndCapping:
          // The cap uses the copper fill passed in as signalFill.
          DrawCappingBottom(wrapper, bounds, lastWidth, lineStyle, signalFill);
          break;
      }
    }

    private void DrawCovers(
      DrawingContextWrapper wrapper,
      Rect bounds,
      double firstWidth,
      double lastWidth,
      LineStyle lineStyle,
      BoardLayerStack stack,
      FillStyle signalFill)
    {
      // Draws the top side first, then the bottom. Each side checks its own cover flag.
      DrawTopCovers(wrapper, bounds, firstWidth, lastWidth, lineStyle, stack, signalFill);
      DrawBottomCovers(wrapper, bounds, firstWidth, lastWidth, lineStyle, stack, signalFill);
    }
    
    private void DrawVia(DrawingContextWrapper wrapper, Rect bounds, double firstWidth, double lastWidth, LineStyle lineStyle, FillStyle fillStyle)

    {
      // Nothing is drawn when walls of firstWidth would use up the barrel width. For example, a
      // barrel 0.05 wide with 0.035 walls leaves -0.02.
      if (bounds.Width - 2 * firstWidth <= 0)
        return;

      // Filling types draw the dot grid in the hole, and type 7 also shortens the walls. Every
      // other type, including tenting and covering, gets a white hole with plugs where the type
      // calls for them.
      switch (View.ViaType)
      {
        case PCB.TViaStructureType.eViaStructureType_5_Filling:
        case PCB.TViaStructureType.eViaStructureType_6A_FillingAndCovering:
        case PCB.TViaStructureType.eViaStructureType_6B_FillingAndCovering:
          DrawFillingVia(wrapper, bounds, firstWidth, lastWidth, lineStyle, fillStyle);
          break;
        case PCB.TViaStructureType.eViaStructureType_7_FillingAndCapping:
          DrawFillingAndCappingVia(wrapper, bounds, firstWidth, lastWidth, lineStyle, fillStyle);
          break;
        default:
          DrawDefaultVia(wrapper, bounds, firstWidth, lastWidth, lineStyle, fillStyle);
          break;
      }
    }
    #endregion
  }
}
