/*
 * Draws printed-circuit-board views onto a DrawingContextWrapper: flat and side assembly drawings,
 * single-component views, drill symbol views, board region views, section cuts, fabrication layer
 * stacks and precomputed projections. Each public entry point packs its styles into a
 * BoardRenderingContext and passes it to shared helpers. RenderBoardLayers is the common layer
 * pipeline: it draws each visible BoardLayerDisplay either through its CustomRender callback or
 * through copper, cutout and hole primitive passes. It can return background tasks, and every
 * caller waits on them before returning. Outline, contour and projection geometry is cached as
 * geometry data on the data objects and reused on later calls. In snap mode the wrapper also
 * receives invisible bounds rectangles, marks and points grouped under snap names.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
    using System.Windows.Media;

    using PCB;

    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
    using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
    using Melnotro.Designer.PcbDrawing.Interfaces.Board;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;

    /// <summary>
    /// Exported through MEF as IBoardRenderingService. The [Import] fields below are filled by the
    /// composition container, so an instance has to come from composition before any method runs; a
    /// plain new instance would have null services.
    /// </summary>
    [Export(typeof(IBoardRenderingService))]
    internal class BoardRenderingService : IBoardRenderingService
    {
        [Import]
        private IGeometryService geometryService;

        [Import]
        private ProjectionService projectionService;

        /// <summary>
        /// Draws individual primitive geometry items, and also unions primitives and region
        /// segments, measures item bounds and computes hidden hole areas for inverted masks.
        /// </summary>
        [Import]
        private RenderPrimitiveGeometryService renderPrimitiveGeometryService;

        /// <summary>
        /// Supplies the side-view helpers: sorting components by distance from the viewer,
        /// splitting them across a contour, building component-type geometry and resolving
        /// per-component display settings.
        /// </summary>
        [Import]
        private ComponentDisplayService componentDisplayService;

        [Import]
        private RenderBoardAssemblyComponentService renderBoardAssemblyComponentService;

        /// <summary>
        /// Passed to each DrillGeometryCache that RenderDrillSymbols creates to draw drill symbols.
        /// </summary>
        [Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// Gates the background per-layer rendering in RenderBoardLayers; when false, every layer
        /// is drawn on the calling thread through the shared wrapper.
        /// </summary>
        private bool useMultiThreading = true;

        /// <summary>
        /// Per-call bundle of the wrapper, view and styles that the helpers need. It is a struct,
        /// so each lambda or method gets its own copy of the fields, while the style objects inside
        /// are still shared references. Not every entry point fills every field: the section and
        /// fabrication paths leave View and SimplifiedDrawingLineStyle unset.
        /// </summary>
        internal struct BoardRenderingContext
        {
            internal DrawingContextWrapper Wrapper { get; set; }

            internal IAssemblyView View { get; set; }

            internal LineStyle BoardLineStyle { get; set; }

            internal FillStyle BoardFillStyle { get; set; }

            internal LineStyle ComponentsLineStyle { get; set; }

            internal FillStyle ComponentsFillStyle { get; set; }

            internal Color LayerPrimitivesColor { get; set; }

            /// <summary>
            /// Set from GetDefaultSimplifiedStyle by the assembly and component entry points and
            /// passed to RenderBoardLayers as the simplified line style. On the inline path,
            /// RenderBoardLayerPrimitives overwrites its Color with each layer's color, so after a
            /// layer pass it carries the color of the last layer drawn inline.
            /// </summary>
            internal LineStyle SimplifiedDrawingLineStyle { get; set; }
        }

        /// <summary>
        /// Chooses which holes of one drill group get a symbol. Without a layer pair, only holes
        /// whose CounterHoleDirection is None pass. With a pair, the pair's AcceptsHole decides.
        /// The result is a lazy Where, which RenderDrillSymbols materializes with ToArray.
        /// </summary>
        private static IEnumerable<LayerStackBoardHole> IsPassHole(DrillLayerPair layerPair,
                                                                   IGrouping<HoleGroupingKey, LayerStackBoardHole> holes)
        {
            if (layerPair == null)
            {
                return
                    holes.Where(
                        x => x.CounterHoleDirection == CounterHoleDirection.None);
            }

            return holes.Where(h => layerPair.AcceptsHole(h));
        }

        /// <summary>
        /// Builds the thin black line used for simplified layer drawing. The view resolves the
        /// thickness and dash presets into concrete values, and the result is scaled by the inverse
        /// of the view's effective scale. For example, at an effective scale of 2 the resolved
        /// style is scaled by 0.5.
        /// </summary>
        private LineStyle GetDefaultSimplifiedStyle(IAssemblyView assembly)
        {
            var s = new LineStyle
                    {
                        Color = Colors.Black,
                        ThicknessPresetId = 1,
                        DashPatternPresetId = 0
                    };

            // Must run before the scaling copy below, because the LineStyle copy constructor works
            // from the already-resolved preset values.
            assembly.ActualizeLineStyle(s);

            return new LineStyle(s, 1.0 / assembly.EffectiveScaleValue);
        }

        /// <summary>
        /// Entry point for a whole-board assembly view. Plan views go through the flat
        /// layer-and-component renderer. Other sides either draw the stored projection lines, when
        /// UseProjection is set, or build a live side view from component geometry.
        /// </summary>
        public void RenderBoardAssemblyDrawing(DrawingContextWrapper wrapper, Rect? clipRect,
                                               BoardAssemblyView view,
                                               BoardAssemblyViewSide viewSide,
                                               LineStyle boardLineStyle, FillStyle boardFillStyle,
                                               LineStyle componentsLineStyle, FillStyle componentsFillStyle,
                                               Dictionary<string, ComponentDisplaySettings> componentDisplaySettings,
                                               HoleDisplayMode holeDisplayMode, double minHoleSize,
                                               BoardLayerDisplay[] showedLayers)
        {
            // View and SimplifiedDrawingLineStyle are filled here because both the flat path and
            // the projection path read them from the context.
            var context = new BoardRenderingContext
                          {
                              Wrapper = wrapper,
                              View = view,
                              BoardLineStyle = boardLineStyle,
                              BoardFillStyle = boardFillStyle,
                              ComponentsLineStyle = componentsLineStyle,
                              ComponentsFillStyle = componentsFillStyle,
                              SimplifiedDrawingLineStyle = this.GetDefaultSimplifiedStyle(view),
                          };

            // The flat path accepts only Top and Bottom; RenderFlatBoardAssemblyDrawing throws for
            // any other side that IsFlatSide lets through.
            if (viewSide.IsFlatSide())
            {
                this.RenderFlatBoardAssemblyDrawing(
                    view,
                    context,
                    clipRect,
                    componentDisplaySettings, holeDisplayMode, minHoleSize, view.BondWiresDisplayMode,
                    false,
                    showedLayers);
            }
            else
            {
                // Projection mode.

                if (view.UseProjection)
                {
                    // Draws only the lines precomputed in the view's AssemblyProjectionInfo. No
                    // component geometry is computed here.
                    this.RenderBoardAssemblyProjectionDrawing(context);
                }
                else
                {
                    // Builds the side view live: components are sorted, split at the board outline
                    // and drawn around a board-thickness rectangle.
                    this.RenderSideBoardAssemblyDrawing(
                        view.BoardData, view.Document.DocumentOptions,
                        context,
                        clipRect,
                        viewSide, view.Variant,
                        componentDisplaySettings);
                }
            }
        }

        /// <summary>
        /// Draws the wire-bond finger pads that belong to the component's designator, filled solid
        /// in the view's SMD pad color. A component without an entry in BondFingerPads draws
        /// nothing.
        /// </summary>
        private void RenderBondFingerPads(DrawingContextWrapper wrapper,
                                          ComponentView view,
                                          LineStyle lineStyle)
        {
            List<DrawingBoardPad> bondFingerPads;

            if (!view.BoardData.WireBonding.BondFingerPads.TryGetValue(
                    view.ComponentDesignator, out bondFingerPads))
            {
                return;
            }

            var fillStyle = new FillStyle
                            {
                                Color = view.SmdPadsColor,
                                Pattern = FillPattern.Solid
                            };

            // Only color and thickness come through; dash and other settings of the caller's style
            // are left at LineStyle defaults.
            var pLineStyle = new LineStyle
                             {
                                 Color = view.SmdPadsColor,
                                 Thickness = lineStyle.Thickness
                             };

            foreach (var pad in bondFingerPads)
            {
                this.renderBoardAssemblyComponentService.RenderPad(wrapper, pad, pLineStyle, fillStyle);
            }
        }

        /// <summary>
        /// Builds the extra layers shown in a component view with wire bonding or die pads. Both
        /// the wire-bond layer and the die-pad layer must exist for the component's board side
        /// (arrays indexed by (int)BoardSide); if WireBonding is null or either layer is missing,
        /// the result is empty and no layer pass runs. RenderBoardLayers draws this list in
        /// reverse, so the pads callback added last is painted first and the wire-bond layer ends
        /// up on top.
        /// </summary>
        private BoardLayerDisplay[] GetBoardLayerForComponentView(ComponentView view,
                                                                  BoardRenderingContext context,
                                                                  Rect? clipRect,
                                                                  Dictionary<string, ComponentDisplaySettings>
                                                                      componentsDisplaySettings,
                                                                  IEnumerable<IEnumerable<Point>> boardEdgesApproximation)
        {
            // The null-conditional chain turns a missing WireBonding object or a null entry for
            // this side into a null id, which the check below treats as no layer.
            var wireBondLayerId = view.BoardData.WireBonding?.BondLayers[(int)view.BoardSide]?.ID;

            if (wireBondLayerId == null)
            {
                return new BoardLayerDisplay[0];
            }

            var diePadLayerId = view.BoardData.WireBonding?.DiePadLayers[(int)view.BoardSide]?.ID;

            if (diePadLayerId == null)
            {
                return new BoardLayerDisplay[0];
            }

            // The order of additions sets the paint order, because RenderBoardLayers reverses the
            // visible list: wire bonds, die pads, bond fingers, pads.
            var displayLayers = new List<BoardLayerDisplay>();

            if (view.ShowWireBonding)
            {
                displayLayers.Add(new BoardLayerDisplay(wireBondLayerId.Value)
                                  {
                                      Color = view.WireBondingColor,
                                      Visible = true,
                                  });
            }

            if (view.ShowDiePads)
            {
                displayLayers.Add(new BoardLayerDisplay(diePadLayerId.Value)
                                  {
                                      Color = view.DiePadColor,
                                      Visible = true
                                  });
            }

            if (view.ShowSmdPads || view.ShowThroughHolePads)
            {
                if (view.ShowSmdPads)
                {
                    // A custom-render layer: RenderBoardLayer calls the callback and skips the
                    // clip and primitive passes. The component line style is cloned for each call
                    // of the callback.
                    displayLayers.Add(
                        new BoardLayerDisplay(Constants.WireBondFingerId)
                        {
                            CustomRender = wrapper => this.RenderBondFingerPads(
                                wrapper, view, context.ComponentsLineStyle.Clone()),
                            Visible = true,
                            Color = view.WireBondingColor
                        });
                }

                // Draws only the component pads through the assembly component renderer. Flipping
                // applies whenever the context view is not the Top side, and the same board side
                // is passed as both sides to render.
                displayLayers.Add(new BoardLayerDisplay(Constants.AssemblyPadHoleLayerTv7Id)
                                  {
                                      CustomRender = wrapper => this.renderBoardAssemblyComponentService
                                                                    .RenderBoardComponentsFlat(
                                                                        view.BoardData,
                                                                        view.Document, wrapper,
                                                                        view.BoardData.Assembly, clipRect,
                                                                        context.View.ViewSide.ToBoardSide(),
                                                                        context.View.ViewSide.ToBoardSide(),
                                                                        context.View.ViewSide != BoardAssemblyViewSide.Top,
                                                                        view.EffectiveScaleValue,
                                                                        boardEdgesApproximation,
                                                                        context.ComponentsLineStyle,
                                                                        context.ComponentsFillStyle,
                                                                        view.ViewComponentDisplaySettings,
                                                                        componentsDisplaySettings,
                                                                        view.Rotation,
                                                                        ComponentRenderLayer.Pads.Only()),
                                      Visible = true
                                  });
            }

            return displayLayers.ToArray();
        }

        /// <summary>
        /// Without wire bonding or die pads the caller's clip passes through unchanged. Otherwise
        /// the clip becomes the component's own bounds, intersected with the caller's rectangle
        /// when one is given, so the layer pass stays around this component. A component with no
        /// Assembly data falls back to a zero-size rectangle at the origin.
        /// </summary>
        private Rect? GetComponentViewClipRect(ComponentView view, Rect? rect)
        {
            if (!view.ShowWireBonding && !view.ShowDiePads)
            {
                return rect;
            }

            // The lookup key is the variant-decorated designator, not the plain
            // ComponentDesignator used elsewhere in this class.
            var component = view.BoardData.Assembly?.DesignatedComponents[view.ComponentInfo.GetVariantDecoratedDesignator()];
            var clipRect = component?.Bounds ?? new Rect(0, 0, 0, 0);

            // Rect is a value type, so Intersect changes only this local copy. When the two
            // rectangles do not overlap, WPF turns it into Rect.Empty.
            if (rect.HasValue)
            {
                clipRect.Intersect(rect.Value);
            }

            return clipRect;
        }

        /// <summary>
        /// Draws the component-view plan drawing. When wire bonding and die pads are both off, a
        /// single call to the assembly component renderer with a null layer selection is all that
        /// happens. Otherwise components are drawn with a layer selection built from Bound, the
        /// bond and pad layers follow through RenderBoardLayers, and the method blocks until any
        /// background layer tasks finish.
        /// </summary>
        public void RenderComponentViewFlat(ComponentView view,
                                            BoardRenderingContext context,
                                            Dictionary<string, ComponentDisplaySettings> componentsDisplaySettings,
                                            Rect? clipRect)
        {
            var boardData = context.View.BoardData;
            var assemblyInformation = boardData.Assembly;
            // Materialized once, because GetBoardEdgesApproximation is a lazy iterator and the
            // array is handed to several render calls.
            var boardEdgesApproximation = this.GetBoardEdgesApproximation(boardData.BoardGeometry).ToArray();
            // Every non-Top side is treated as seen from below, so the component drawing is
            // flipped.
            var swapped = context.View.ViewSide != BoardAssemblyViewSide.Top;

            if (!view.ShowWireBonding && !view.ShowDiePads)
            {
                this.renderBoardAssemblyComponentService.RenderBoardComponentsFlat(
                    boardData, context.View.Document, context.Wrapper, assemblyInformation, clipRect,
                    context.View.ViewSide.ToBoardSide(), context.View.ViewSide.ToBoardSide(),
                    flipViewDirection: swapped, context.View.EffectiveScaleValue, boardEdgesApproximation,
                    context.ComponentsLineStyle, context.ComponentsFillStyle,
                    context.View.ViewComponentDisplaySettings, componentsDisplaySettings,
                    context.View.Rotation,
                    null);

                return;
            }

            // The layer selection passed below is whatever EnumHelper.All returns for
            // ComponentRenderLayer.Bound. It differs from the null selection used on the simple
            // path above.
            var allLayers = EnumHelper.All(ComponentRenderLayer.Bound);

            this.renderBoardAssemblyComponentService.RenderBoardComponentsFlat(
                    boardData, context.View.Document, context.Wrapper, assemblyInformation, clipRect,
                    context.View.ViewSide.ToBoardSide(), context.View.ViewSide.ToBoardSide(),
                    flipViewDirection: swapped, context.View.EffectiveScaleValue, boardEdgesApproximation,
                    context.ComponentsLineStyle, context.ComponentsFillStyle,
                    context.View.ViewComponentDisplaySettings, componentsDisplaySettings,
                    context.View.Rotation,
                    allLayers);

            // Uses the same clip and display settings as the component pass, so the bond and pad
            // layers line up with the drawn components.
            var layers = this.GetBoardLayerForComponentView(
                view, context, clipRect, componentsDisplaySettings, boardEdgesApproximation);

            // With an empty layer list nothing is rendered and no tasks are created.
            if (layers.Length > 0)
            {
                // Filled, full-detail drawing with board hatch and color overrides taken from the
                // context. snapOnlyMechanical is true, so only mechanical layers keep a named snap
                // group.
                var tasks = this.RenderBoardLayers(context, clipRect, boardData,
                    boardData.BoardGeometry.BoardOutline,
                    layers.ToArray(),
                    BoardFabricationViewDrawingMode.Full, BoardFabricationViewPolygonFillMode.Filled,
                    context.BoardLineStyle, context.SimplifiedDrawingLineStyle, context.BoardFillStyle.Color,
                    new FillStyle(), false, true, view.BondWiresDisplayMode, null);

                // Wait for background threads.

                if (tasks != null && tasks.Length > 0)
                {
                    // The tasks draw into their own single-layer wrappers; waiting here keeps them
                    // from outliving this call.
                    Task.WaitAll(tasks);
                }
            }
        }

        /// <summary>
        /// Entry point for a single-component view. Flat sides draw the board-based component
        /// drawing limited to this component. Other sides draw the component's precomputed
        /// projection.
        /// </summary>
        public void RenderComponentViewDrawing(DrawingContextWrapper wrapper,
                                               Rect? clipRect,
                                               StreamGeometryWrapper boundsClip, ComponentView view,
                                               LineStyle boardLineStyle, FillStyle boardFillStyle,
                                               LineStyle componentsLineStyle, FillStyle componentsFillStyle)
        {
            var context = new BoardRenderingContext
                          {
                              Wrapper = wrapper,
                              View = view,
                              BoardLineStyle = boardLineStyle,
                              BoardFillStyle = boardFillStyle,
                              ComponentsLineStyle = componentsLineStyle,
                              ComponentsFillStyle = componentsFillStyle,
                              SimplifiedDrawingLineStyle = this.GetDefaultSimplifiedStyle(view)
                          };

            if (view.ViewSide.IsFlatSide())
            {
                // A one-entry settings map keyed by this component's designator, so only this
                // component's display settings are passed down.
                var componentDisplaySettingsFlat = new Dictionary<string, ComponentDisplaySettings>
                                                   {
                                                       { view.ComponentDesignator, view.ComponentDisplaySettings }
                                                   };

                // The clip is narrowed to the component's bounds when wire bonding or die pads are
                // shown.
                this.RenderComponentViewFlat(view, context, componentDisplaySettingsFlat,
                    this.GetComponentViewClipRect(view, clipRect));
            }
            else
            {
                // Null projection data makes RenderComponentProjection return without drawing.
                this.RenderComponentProjection(context, view.ProjectionData);
            }
        }

        /// <summary>
        /// Draws the board shape and then one drill symbol for each accepted hole. Both style
        /// copies and the symbol sizes are divided by the view scale, so they keep a constant size
        /// on paper; for example, at scale 4 every style is scaled by 0.25.
        /// </summary>
        public void RenderDrillViewDrawing(DrawingContextWrapper wrapper,
                                           Rect? clipRect,
                                           IDocumentBoardData boardData,
                                           DrawingDocumentOptions documentOptions,
                                           DrillLayerPair layerPair,
                                           LineStyle boardLineStyle, FillStyle boardFillStyle,
                                           double scale,
                                           Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView
                                                .ViewSide viewSide)
        {
            var invertedScale = 1.0 / scale;

            this.RenderBoardShapeFlat(wrapper, boardData.BoardGeometry,
                new LineStyle(boardLineStyle, invertedScale), new FillStyle(boardFillStyle, invertedScale));

            // Symbols are drawn after the board shape so they are painted over its fill.
            RenderDrillSymbols(boardData, wrapper, clipRect, layerPair, scale, viewSide);
        }

        /// <summary>
        /// Draws the board outline and the add-in regions of every layer stack. Each region is
        /// filled with the fill style mapped to its stack id. In snap mode a shrunken inner
        /// rectangle is also emitted as the region's snap area.
        /// </summary>
        public void RenderBoardRegionViewDrawing(DrawingContextWrapper wrapper,
                                                 IDocumentBoardData boardData,
                                                 Dictionary<string, FillStyle> fillStyles,
                                                 LineStyle boardLineStyle)
        {
            /////////////////////////////////////////////////////////////
            // Render the board outline and cutouts.

            if (boardData.BoardGeometry != null)
            {
                // Both styles are null here, so the outline only feeds the geometry cache and the
                // board snap group.
                this.RenderBoardShapeFlat(wrapper, boardData.BoardGeometry, null, null);
            }

            /////////////////////////////////////////////////////////////
            // Render board layer add-in regions.

            var layerStacks = boardData.LayerStack.Stacks.Values;

            foreach (var layerStack in layerStacks)
            {
                FillStyle fillStyle;

                // A stack with no entry in fillStyles gets a null fill style, and its regions draw
                // as outlines only.
                fillStyles.TryGetValue(layerStack.Id, out fillStyle);

                var fillStyleAlpha = fillStyle?.Color.A;

                // A fill whose alpha is 0 is dropped, so a fully transparent fill never produces a
                // filled draw. The comparison is null when fillStyle is null, and the condition is
                // then false.
                if (fillStyleAlpha?.CompareTo(byte.MinValue) <= 0)
                {
                    fillStyle = null;
                }

                foreach (var region in layerStack.Regions)
                {
                    // A new geometry is built for each region; region geometry is not cached,
                    // unlike the board outline.
                    var geometry = wrapper.CreateStreamGeometry();

                    // Zero length arcs are not supported in rendering.

                    var filteredSegments = region.Item2.Where(
                        s => s.Kind != PolySegmentKind.Arc || s.Angle1 != s.Angle2).ToList();

                    // Uses the segment list with zero-length arcs removed. The snap bounds below
                    // are computed from the same filtered list.
                    PolygonRenderingHelper.RenderPolySegments(geometry, filteredSegments);

                    // Each region is grouped under the snap id derived from its stack, so snapping
                    // treats all regions of one stack as one group.
                    using (wrapper.ProcessSnapItem(DrawingSnapPrimitiveIndex.GetGroupIdForStack(region.Item1),
                               SnapConsts.GroupInstanceTag))
                    {
                        geometry.Draw(boardLineStyle, fillStyle);

                        // The snap rectangle is shrunk by 10% of the smaller side on every edge. A
                        // 20×10 region loses 1 on each side and becomes 18×8, so its snap area
                        // stays inside the region.
                        if (wrapper.IsSnap)
                        {
                            var bounds = PolygonRenderingHelper.CalculateBounds(filteredSegments);
                            var inflation = Math.Min(bounds.Width, bounds.Height) * 0.1;

                            bounds.Inflate(-inflation, -inflation);

                            wrapper.SetDesignationMode(DrawingSnapDesignation.BoardRegionSpace);
                            wrapper.DrawRectangle(bounds, null, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emits invisible component bounds rectangles for snapping on a section view. Components
        /// are sorted for the projection side and filtered by variant. Without slicing, undissected
        /// components are split at the cutting line. Only components on the left of the split, plus
        /// components whose section contour is non-empty, get a bounds rectangle.
        /// </summary>
        private void RenderBoundsForSectionView(BoardRenderingContext context,
                                                BoardSectionView sectionView,
                                                BoardSectionInformation sectionInformation, string variant)
        {
            var variantFinder = new VariantFinder(sectionView.BoardData, sectionView.Document.DocumentOptions);
            bool alternate;

            // Horizontal positioning looks from the Right side, vertical positioning from the
            // Back. Any other mode also falls back to Right.
            var projectionSide = sectionView.PositioningMode switch
            {
                BoardSectionPositioningMode.Horizontal => ComponentBodyProjectionSide.Right,
                BoardSectionPositioningMode.Vertical => ComponentBodyProjectionSide.Back,
                _ => ComponentBodyProjectionSide.Right,
            };

            // For the Back projection the flip flag is inverted before sorting; the same inversion
            // is repeated for the split below so both calls agree on the viewing direction.
            var sortedComponents = this.componentDisplayService.SortComponentsByDistanceFromViewerForSideView(
                    sectionView.BoardData.Assembly.ComponentTypes, projectionSide,
                    projectionSide == ComponentBodyProjectionSide.Back
                        ? !sectionView.FlipViewDirection
                        : sectionView.FlipViewDirection)
                .Where(c => variantFinder.IsShowInVariant(
                               c.Designator, c.ParentComponentType.DisplayName, variant, out alternate))
                .ToArray();

            var leftComponents = new List<DrawingComponent>();
            var rightComponents = new List<DrawingComponent>();

            // In slice mode no split happens, so only dissected components with contours receive
            // snap bounds.
            if (!sectionView.SliceSection)
            {
                Point first, second;

                // The cutting line is a two-point contour. Horizontal positioning gives a vertical
                // line at x equal to the offset, running from 0 to double.MaxValue; vertical
                // positioning gives the matching horizontal line at y equal to the offset.
                if (sectionView.PositioningMode == BoardSectionPositioningMode.Horizontal)
                {
                    first = new Point(sectionView.CuttingLineOffset, 0);
                    second = new Point(sectionView.CuttingLineOffset, double.MaxValue);
                }
                else
                {
                    first = new Point(0, sectionView.CuttingLineOffset);
                    second = new Point(double.MaxValue, sectionView.CuttingLineOffset);
                }

                // Components already cut by the section are excluded from the split, because their
                // section contours are added separately below.
                var dissectedComponentDesignators = new HashSet<string>(
                    sectionInformation.ComponentSections.Select(x => x.Designator));

                this.componentDisplayService.SplitComponentsByContourForSideView(
                    sortedComponents.Where(x => !dissectedComponentDesignators.Contains(x.Designator)),
                    new Point[2]
                    {
                        first,
                        second
                    },
                    projectionSide,
                    projectionSide == ComponentBodyProjectionSide.Back
                        ? !sectionView.FlipViewDirection
                        : sectionView.FlipViewDirection,
                    leftComponents, rightComponents);
            }

            var drawingComponents = new List<DrawingComponent>();

            drawingComponents.AddRange(leftComponents);
            // Requires both a contour entry and at least one contour, so a dissected component
            // with an empty contour list gets no snap bounds.
            drawingComponents.AddRange(sortedComponents.Where(x
                => sectionInformation.SectionDrawing.ComponentSectionContours.ContainsKey(x.Designator)
                   && sectionInformation.SectionDrawing.ComponentSectionContours[x.Designator].Any()));

            foreach (var component in drawingComponents)
            {
                // The bounds come from the projection service, so the rectangle matches the
                // component's projected position in this section view.
                var bounds = this.projectionService.GetComponentProjectionBoundsForSectionView(
                    sectionView.BoardData, sectionView, component);

                // The group has no designation; the designation is set to ComponentBounds inside
                // the group, just before the rectangle is drawn.
                using (context.Wrapper.ProcessSnapItem(component.Designator, SnapConsts.GroupInstanceTag,
                           DrawingSnapDesignation.None))
                {
                    context.Wrapper.SetDesignationMode(DrawingSnapDesignation.ComponentBounds);
                    context.Wrapper.DrawRectangle(bounds, null, null);
                }
            }
        }

        /// <summary>
        /// Draws a board section: the projection lines (unless slicing), the board cut contours and
        /// the hatched component cut contours. In snap mode, component bounds for snapping follow.
        /// </summary>
        public void RenderBoardSectionDrawing(DrawingContextWrapper wrapper, Rect? clipRect,
                                              IDocumentBoardData boardData,
                                              DrawingDocumentOptions documentOptions,
                                              BoardSectionView sectionView,
                                              BoardSectionInformation sectionInformation,
                                              double cuttingLineOffset,
                                              BoardSectionPositioningMode positioningMode,
                                              bool flipViewDirection, bool sliceSection,
                                              string label,
                                              LineStyle boardLineStyle, FillStyle boardFillStyle,
                                              LineStyle componentsLineStyle, FillStyle componentsFillStyle,
                                              FillStyle cutContourFillStyle,
                                              double labelTopMargin, FontStyle labelFontStyle,
                                              Dictionary<string, ComponentDisplaySettings> componentDisplaySettings,
                                              string variant, double downscale, double rotation)
        {
            // View is left unset; RenderSectionInformation reads only the wrapper and the
            // component line style from the context.
            var context = new BoardRenderingContext
                          {
                              Wrapper = wrapper,
                              BoardLineStyle = boardLineStyle,
                              BoardFillStyle = boardFillStyle,
                              ComponentsLineStyle = componentsLineStyle,
                              ComponentsFillStyle = componentsFillStyle
                          };

            this.RenderSectionInformation(boardData, context, sectionInformation, sliceSection,
                cutContourFillStyle, componentDisplaySettings, rotation);

            // Bounds rectangles exist only for snapping, so ordinary rendering skips the variant
            // lookups and projections they need.
            if (wrapper.IsSnap)
            {
                this.RenderBoundsForSectionView(context, sectionView, sectionInformation, variant);
            }
        }

        /// <summary>
        /// For each shown layer whose V7LayerId is 35 or 36, installs a copper filter that hides
        /// primitives of components not shown in the document's assembly variant. The VariantFinder
        /// is created lazily, at most once per call, and shared by all matching layers. The filter
        /// replaces any CopperItemsFilter the layer already had, and the change stays on the
        /// caller's layer objects.
        /// </summary>
        private void UpdatePasteMaskFilter(BoardLayerDisplay[] showedLayers,
                                           BoardFabricationView view)
        {
            VariantFinder finder = null;

            foreach (var layer in showedLayers)
            {
                if (layer.V7LayerId is 35 or 36)
                {
                    if (finder == null)
                    {
                        finder = new VariantFinder(view.BoardData, view.Document.DocumentOptions);
                    }

                    layer.CopperItemsFilter = l => this.ShowPastePrimitive(finder, l, view.Document.DocumentOptions.AssemblyVariant);
                }
            }
        }

        /// <summary>
        /// Entry point for a fabrication view. It installs the variant filters, draws the board
        /// shape filled with the background color and runs the layer pipeline. Then it blocks until
        /// background layer tasks finish.
        /// </summary>
        public void RenderBoardFabricationDrawing(DrawingContextWrapper wrapper,
                                                  Rect? clipRect,
                                                  BoardFabricationView view,
                                                  BoardLayerDisplay[] showedLayers,
                                                  BoardFabricationViewDrawingMode drawingMode,
                                                  BoardFabricationViewPolygonFillMode polygonFillMode,
                                                  LineStyle boardShapeLineStyle, LineStyle simplifiedDrawingLineStyle,
                                                  Color fullDrawingColor, Color backgroundColor,
                                                  FillStyle polygonHatchStyle,
                                                  bool showOutOfBoardCopper,
                                                  Color? layerColor)
        {
            // Must run before RenderBoardLayers, because the filters are read during the primitive
            // passes.
            this.UpdatePasteMaskFilter(showedLayers, view);

            var boardShapeFillStyle = new FillStyle { Color = backgroundColor };

            // RenderBoardLayers reads only Wrapper and BoardLineStyle from this context, which is
            // why the other fields stay unset.
            var context = new BoardRenderingContext
            {
                Wrapper = wrapper,
                BoardLineStyle = boardShapeLineStyle,
                BoardFillStyle = boardShapeFillStyle
            };

            // Render Board.

            this.RenderBoardShapeFlat(wrapper, view.BoardData.BoardGeometry, boardShapeLineStyle, boardShapeFillStyle);

            // Render layers.

            var threads = this.RenderBoardLayers(context, clipRect,
                view.BoardData, view.BoardData.BoardGeometry.BoardOutline,
                showedLayers,
                drawingMode, polygonFillMode,
                boardShapeLineStyle, simplifiedDrawingLineStyle, backgroundColor,
                polygonHatchStyle, showOutOfBoardCopper, false, view.BondWiresDisplayMode, layerColor);

            // Wait for background threads.

            if (threads != null && threads.Length > 0)
            {
                // RenderBoardLayers returns null when the board has no layer geometry, hence the
                // null check before waiting.
                Task.WaitAll(threads);
            }
        }

        /// <summary>
        /// Builds the clip geometry for a layer from an outline contour. The contour's own Cache is
        /// reused when it holds data, and it is filled on the first call. The geometry is drawn
        /// with a transparent line and fill, so nothing visible appears, and is then returned for
        /// PushClip.
        /// </summary>
        private StreamGeometryWrapper GetBoundsClip(DrawingContextWrapper wrapper,
                                                    DrawingContour boardOutline, double thickness)
        {
            var boundsClip = wrapper.CreateStreamGeometry();

            // SetGeometryData returns false when the cache holds nothing usable, and the segments
            // are then traced and the result stored back on the contour.
            if (!boundsClip.SetGeometryData(boardOutline.Cache))
            {
                PolygonRenderingHelper.RenderPolySegments(boundsClip, boardOutline.Segments);
                boardOutline.Cache = boundsClip.GetGeometryData();
            }

            boundsClip.Draw(
                new LineStyle
                {
                    Color = Colors.Transparent,
                    Thickness = thickness,
                },
                new FillStyle
                {
                    Color = Colors.Transparent
                });

            return boundsClip;
        }

        /// <summary>
        /// On wrappers that support clipping, traces the same outline into the stencil and then
        /// switches back to visible drawing. The stencil receives the layer bounds alongside the
        /// PushClip done by the caller. Wrappers without clipping support return at once.
        /// </summary>
        private void FixDXBoundsClip(DrawingContextWrapper wrapper,
                                                    DrawingContour boardOutline,
                                                    double thickness)
        {
            if (!wrapper.SupportsClipping)
            {
                return;
            }

            var clipRenderer = wrapper.CreateStreamGeometry();

            // Stencil mode has to be started before the geometry is drawn and ended after it;
            // StartDrawingVisible below restores normal output for the layer's primitives.
            wrapper.StartDrawingStencil();

            if (!clipRenderer.SetGeometryData(boardOutline.Cache))
            {
                PolygonRenderingHelper.RenderPolySegments(clipRenderer, boardOutline.Segments);
                boardOutline.Cache = clipRenderer.GetGeometryData();
            }

            clipRenderer.Draw(
                new LineStyle
                {
                    Color = Colors.Transparent,
                    Thickness = thickness,
                },
                new FillStyle
                {
                    Color = Colors.Transparent
                });

            wrapper.StartDrawingVisible();
        }

        /// <summary>
        /// Draws one layer. A CustomRender callback replaces everything else. Otherwise the layer
        /// may be clipped to the board or to its custom outline, and the primitives are drawn by
        /// the PDF first-inverted path or by the general path. Every PushClip here is matched by a
        /// PopClip.
        /// </summary>
        private void RenderBoardLayer(BoardLayerDisplay layer,
                                      BoardLayerPrimitivesGeometry geometry, IDocumentBoardData boardData,
                                      DrawingContextWrapper wrapper, bool showOutOfBoardCopper,
                                      bool snapOnlyMechanical,
                                      Color? layerColor,
                                      Rect? clipRect,
                                      DrawingContour boardOutline, 
                                      FillStyle polygonHatchStyle, 
                                      BoardFabricationViewDrawingMode drawingMode,
                                      BoardFabricationViewPolygonFillMode polygonFillMode,
                                      bool canOverrideColor,
                                      LineStyle boardShapeLineStyle, LineStyle simplifiedDrawingLineStyle,
                                      Color backgroundColor,
                                      bool firstLayer)
        {
            // Custom layers get no clip, no hatch style and no primitive pass; the callback draws
            // everything itself.
            if (layer.CustomRender != null)
            {
                layer.CustomRender(wrapper);

                return;
            }

            // Inverted-mask layers are clipped only on export. Other layers are clipped unless
            // out-of-board copper is requested or the layer is mechanical. For example, a
            // non-mechanical copper layer with showOutOfBoardCopper false is clipped to the board
            // outline.
            var boundsPush = geometry.Layer.MaskInverted ? wrapper.IsExport
                        : !showOutOfBoardCopper && !geometry.Layer.IsMechanical;

            // A custom outline always forces a clip, and boundsPush is set to true so the PopClip
            // below matches.
            if (boundsPush || layer.CustomOutline != null)
            {
                boundsPush = true;

                wrapper.PushClip(this.GetBoundsClip(wrapper, layer.CustomOutline ?? boardOutline, 0));
                this.FixDXBoundsClip(wrapper, layer.CustomOutline ?? boardOutline, 0);
            }

            // The hatch style is cloned before its color is changed, so the caller's hatch object
            // keeps its color.
            var cloneStyle = polygonHatchStyle.Clone();

            cloneStyle.Color = layerColor.HasValue ? layerColor.Value : layer.Color;

            // The single & evaluates both operands, but the result is the same as &&. The special
            // path runs only for a PDF wrapper, on the first rendered layer, when that layer is an
            // inverted mask drawn filled.
            if (wrapper.IsPdf & firstLayer && geometry.Layer.MaskInverted &&
            polygonFillMode == BoardFabricationViewPolygonFillMode.Filled)
            {
                this.RenderFirstInvertedLayerPrimitives(wrapper, clipRect,
                    boardData, layer, geometry,
                    drawingMode,
                    polygonFillMode, canOverrideColor, boardShapeLineStyle, simplifiedDrawingLineStyle, backgroundColor,
                    cloneStyle, snapOnlyMechanical, layerColor);
            }
            else
            {
                this.RenderBoardLayerPrimitives(wrapper, clipRect,
                    boardData, layer, geometry,
                    drawingMode,
                    polygonFillMode, canOverrideColor, boardShapeLineStyle, simplifiedDrawingLineStyle, backgroundColor,
                    cloneStyle, snapOnlyMechanical, layerColor);
            }

            if (boundsPush)
            {
                wrapper.PopClip();
            }
        }

        /// <summary>
        /// True when no other visible layer has the same V7LayerId. The loop stops as soon as a
        /// second match is found. With ids [5, 7, 5], index 1 gives true and index 0 or 2 gives
        /// false. Only layers with a unique id may be drawn on a background task, each through its
        /// own single-layer wrapper.
        /// </summary>
        private bool OnlyOneLayer(List<BoardLayerDisplay> visibleLayers, int index)
        {
            var current = visibleLayers[index].V7LayerId;

            var count = 0;

            for (var i = 0; i < visibleLayers.Count; i++)
            {
                if (visibleLayers[i].V7LayerId == current)
                {
                    count++;

                    if (count > 1)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the layer pass over the visible layers and returns the background tasks it started,
        /// or null when the board has no layer geometry. Layers are drawn in reverse order of the
        /// input, so the first entry of showedLayers is painted last, on top. After the loop, if
        /// any layer was an inverted mask, the board outline is redrawn on the top outline layer
        /// without fill.
        /// </summary>
        private Task[] RenderBoardLayers(BoardRenderingContext context,
                                         Rect? clipRect,
                                         IDocumentBoardData boardData,
                                         DrawingContour boardOutline,
                                         BoardLayerDisplay[] showedLayers,
                                         BoardFabricationViewDrawingMode drawingMode,
                                         BoardFabricationViewPolygonFillMode polygonFillMode,
                                         LineStyle boardShapeLineStyle, LineStyle simplifiedDrawingLineStyle,
                                         Color backgroundColor,
                                         FillStyle polygonHatchStyle,
                                         bool showOutOfBoardCopper,
                                         bool snapOnlyMechanical,
                                         BondWiresDisplayMode bondWiresDisplayMode,
                                         Color? layerColor)
        {
            // Callers treat null as no tasks, so nothing is drawn when LayersGeometry is missing.
            if (boardData.LayersGeometry == null)
            {
                return null;
            }

            var containsMaskInverted = false;

            var wrapper = context.Wrapper;

            // Render layers.

            var visibleLayers = showedLayers.Where(
                l => l.Visible)
                .Reverse().ToList();

            // Cleared after the first layer that is actually rendered. Skipped layers leave it
            // set, so the flag reaches the first drawn layer.
            var firstLayer = true;
            // A caller-supplied color overrides layer colors only when exactly one layer is
            // visible; with several visible layers, each keeps its own color.
            var useLayerColor = layerColor != null && visibleLayers.Count == 1;
            var tasks = new List<Task>();

            for (var index = 0; index < visibleLayers.Count; index++)
            {
                var layer = visibleLayers[index];

                // Marks layers that are wire-bond layers of the board. Only those may let
                // primitive color overrides apply, and only in the WithOverrideColor bond display
                // mode.
                var hasHover = boardData?.WireBonding?.BondLayers?.Any(l => l.ID == layer.V7LayerId) == true;

                // A layer without stored geometry is skipped unless it has a custom renderer. In
                // that case geometry stays null and the callback still draws.
                if (!boardData.LayersGeometry.GetLayerGeometry(layer.V7LayerId, out var geometry) && layer.CustomRender == null) continue;

                containsMaskInverted |= geometry != null && geometry.Layer.MaskInverted;

                var canOverrideColor = false;
                if (hasHover)
                {
                    canOverrideColor = bondWiresDisplayMode == BondWiresDisplayMode.WithOverrideColor;
                }

                // Background rendering needs multithreading on, a screen wrapper with clipping
                // support and a layer id that appears once among the visible layers, so that each
                // task gets its own single-layer wrapper.
                if (this.useMultiThreading && wrapper.IsScreen &&
                    wrapper.SupportsClipping && this.OnlyOneLayer(visibleLayers, index))
                {
                    var localLayer = layer;
                    var localGeometry = geometry;
                    var localBoardData = boardData;

                    // The clone is created on the calling thread before the task starts, and it
                    // already knows its layer id and whether the layer is inverted.
                    var clonedLayerWrapper = wrapper.CreateSingleLayerWrapper(
                        layer.V7LayerId, geometry?.Layer.MaskInverted == true);

                    // The styles are cloned because the primitive passes change them, for example
                    // the simplified line color; the task therefore shares no mutable style object
                    // with other layers or the caller.
                    var task = Task.Run(() => this.RenderBoardLayer(localLayer,
                        localGeometry, localBoardData,
                        clonedLayerWrapper, showOutOfBoardCopper, snapOnlyMechanical,
                        useLayerColor ? layerColor : null,
                        clipRect, boardOutline,
                        polygonHatchStyle.Clone(),
                        drawingMode,
                        polygonFillMode, canOverrideColor, boardShapeLineStyle.Clone(), simplifiedDrawingLineStyle.Clone(), backgroundColor, firstLayer));

                    tasks.Add(task);
                }
                else
                {
                    // On the inline path the shared wrapper is switched to this layer before
                    // drawing, and the caller's styles are used directly.
                    wrapper.SetLayer(layer.V7LayerId, geometry?.Layer.MaskInverted == true);

                    this.RenderBoardLayer(layer,
                        geometry, boardData,
                        wrapper, showOutOfBoardCopper, snapOnlyMechanical, useLayerColor ? layerColor : null,
                        clipRect, boardOutline,
                        polygonHatchStyle,
                        drawingMode,
                        polygonFillMode, canOverrideColor, boardShapeLineStyle, simplifiedDrawingLineStyle, backgroundColor, firstLayer);
                }

                firstLayer = false;
            }

            // The outline goes on top of the inverted layers with only a line style, so the board
            // edge stays visible over their fill.
            if (containsMaskInverted)
            {
                wrapper.SetLayer(Constants.TopBoardOutlineLayerTv7Id, false);
                this.RenderBoardShapeFlat(wrapper, boardData.BoardGeometry, context.BoardLineStyle, null);
            }

            return tasks.ToArray();
        }

        /// <summary>
        /// Picks which snap list a primitive may feed: text primitives and board-hole rendering get
        /// null, every other case gets the list unchanged.
        /// </summary>
        private ICollection<DrawingSnapPrimitive> CheckPrimsToSnap(BoardPrimitiveType primitiveType,
                                                                   PrimitiveRenderingMode mode,
                                                                   ICollection<DrawingSnapPrimitive> snapDataList)
        {
            if (primitiveType == BoardPrimitiveType.Text)
            {
                return null;
            }

            if (mode == PrimitiveRenderingMode.BoardHole)
            {
                return null;
            }

            return snapDataList;
        }

        /// <summary>
        /// A special version of RenderBoardLayerPrimitives() for PDF-export.
        /// For inverted layer it fills the board outline with layer color
        /// and renders primitives as a cutout.
        /// </summary>
        private void RenderFirstInvertedLayerPrimitives(DrawingContextWrapper wrapper,
                                                        Rect? clipRect,
                                                        IDocumentBoardData boardData,
                                                        BoardLayerDisplay layerDisplay,
                                                        BoardLayerPrimitivesGeometry geometry,
                                                        BoardFabricationViewDrawingMode drawingMode,
                                                        BoardFabricationViewPolygonFillMode polygonFillMode,
                                                        bool canOverrideColor,
                                                        LineStyle boardShapeLineStyle, LineStyle simplifiedDrawingLineStyle,
                                                        Color backgroundColor,
                                                        FillStyle polygonHatchStyle,
                                                        bool snapOnlyMechanical,
                                                        Color? layerColor)
        {
            // Nothing is drawn for a layer without primitives, including the background fill.
            var primitives = geometry?.Primitives;

            if (primitives == null)
            {
                return;
            }

            /////////////////////////////////////////////////////////////
            // Render the inverted background.

            FillStyle boardShapeFillStyle = null;

            // With a null geometry argument, FillMaskInvertedLayer draws the board shape at once
            // in the layer color (or in hatch or background, depending on the fill mode), forming
            // the background the primitives are cut out of.
            this.FillMaskInvertedLayer(wrapper, boardData, layerDisplay,
                polygonFillMode, boardShapeLineStyle, backgroundColor, polygonHatchStyle, null, layerColor,
                out boardShapeFillStyle);

            /////////////////////////////////////////////////////////////
            // Render the primitives.

            simplifiedDrawingLineStyle.Color = backgroundColor;

            var copperPrimitives = layerDisplay?.CopperItemsFilter != null
                                       ? primitives.Where(layerDisplay.CopperItemsFilter)
                                       : primitives;

            // Copper items are drawn in CopperCutout mode, the reverse of a normal layer, because
            // on an inverted layer the copper shapes are the openings.
            var copperRenderingStyle = new PrimitiveGeometryRenderingStyle(PrimitiveRenderingMode.CopperCutout, drawingMode,
                polygonFillMode, simplifiedDrawingLineStyle, layerColor ?? layerDisplay.Color,
                backgroundColor, polygonHatchStyle, canOverrideColor, MaskRenderingStrategy.None);

            var cutoutPrimitives = layerDisplay?.CopperCutoutItemsFilter != null
                                       ? primitives.Where(layerDisplay.CopperCutoutItemsFilter)
                                       : primitives;

            // Cutout items are drawn in Copper mode; the null geometry argument means every item
            // is drawn directly instead of being collected.
            this.RenderBoardLayerPrimitives(wrapper, clipRect,
                copperPrimitives, copperRenderingStyle,
                cutoutPrimitives, copperRenderingStyle.ChangeMode(PrimitiveRenderingMode.Copper), null);

            // Render board holes.

            if ((layerDisplay.CustomFlags & BoardLayerDisplayCustomFlags.SkipHoles) == 0)
            {
                // Holes are drawn in full drawing mode, or when the style reports an inverted mask
                // over a non-filled background.
                if (drawingMode == BoardFabricationViewDrawingMode.Full
                    || copperRenderingStyle.MaskInvertedWithNonFilledBackground)
                {
                    var holePrimitives = layerDisplay?.BoardHoleItemsFilter != null
                                             ? primitives.Where(layerDisplay.BoardHoleItemsFilter)
                                             : primitives;

                    copperRenderingStyle = copperRenderingStyle.ChangeMode(PrimitiveRenderingMode.BoardHole);

                    foreach (var primitive in holePrimitives)
                    {
                        foreach (var item in primitive.BoardHoleItems)
                        {
                            this.renderPrimitiveGeometryService.RenderPrimitiveGeometry(wrapper, clipRect,
                                primitive.PrimitiveType, item, copperRenderingStyle, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// General primitive pass for one layer. An inverted layer swaps the copper and cutout
        /// modes, forces full drawing and picks a mask strategy. With the DirectX strategy the
        /// primitives are also drawn into the stencil. With the Pdf strategy the board shape and
        /// all primitives are collected into one geometry that is drawn once at the end. Board
        /// holes are drawn last unless the layer skips them.
        /// </summary>
        private void RenderBoardLayerPrimitives(DrawingContextWrapper wrapper,
                                                Rect? clipRect,
                                                IDocumentBoardData boardData,
                                                BoardLayerDisplay layerDisplay,
                                                BoardLayerPrimitivesGeometry geometry,
                                                BoardFabricationViewDrawingMode drawingMode,
                                                BoardFabricationViewPolygonFillMode polygonFillMode,
                                                bool canOverrideColor,
                                                LineStyle boardShapeLineStyle, LineStyle simplifiedDrawingLineStyle,
                                                Color backgroundColor,
                                                FillStyle polygonHatchStyle,
                                                bool snapOnlyMechanical,
                                                Color? layerColor)
        {
            var primitives = geometry?.Primitives;

            if (primitives == null)
            {
                return;
            }

            /////////////////////////////////////////////////////////////
            // Render the inverted background.

            FillStyle boardShapeFillStyle = null;
            StreamGeometryWrapper convertingGeometry = null;

            var maskRenderingStrategy = MaskRenderingStrategy.None;

            var copperRenderingMode = PrimitiveRenderingMode.Copper;
            var cutoutRenderingMode = PrimitiveRenderingMode.CopperCutout;

            // Everything inside this block applies to inverted layers only; normal layers keep
            // Copper and CopperCutout modes, the given drawing mode and no mask strategy.
            if (geometry.Layer.MaskInverted)
            {
                copperRenderingMode = PrimitiveRenderingMode.CopperCutout;
                cutoutRenderingMode = PrimitiveRenderingMode.Copper;
                drawingMode = BoardFabricationViewDrawingMode.Full;

                // Screen or clipping-capable wrappers use the stencil path; any other wrapper
                // collects geometry for a single final draw.
                maskRenderingStrategy = wrapper.IsScreen || wrapper.SupportsClipping
                                          ? MaskRenderingStrategy.DirectX
                                          : MaskRenderingStrategy.Pdf;

                if (maskRenderingStrategy == MaskRenderingStrategy.Pdf)
                {
                    convertingGeometry = wrapper.CreateStreamGeometry();

                    // Primitives are unioned first, so overlapping shapes become one shape before
                    // they are added to the shared geometry.
                    primitives = this.renderPrimitiveGeometryService.UnionPrimitiveGeometries(primitives).ToArray();
                }

                // On the Pdf path the board shape is only appended to convertingGeometry and not
                // drawn yet. The chosen fill style comes back through boardShapeFillStyle and is
                // used for the final draw below.
                this.FillMaskInvertedLayer(wrapper, boardData, layerDisplay,
                            polygonFillMode, boardShapeLineStyle, backgroundColor, polygonHatchStyle,
                            convertingGeometry, layerColor, out boardShapeFillStyle);
            }

            /////////////////////////////////////////////////////////////
            // Render the primitives.

            if (drawingMode == BoardFabricationViewDrawingMode.Simplified)
            {
                // Sized to the full primitive count. The two CopyWhere passes place the tracks
                // before all other primitives, and ShrinkToArray trims the unused slots, so tracks
                // are drawn first.
                var simplifiedPrimitives = ArrayExtensions.NewArray<BoardPrimitiveGeometry>(primitives.Length);

                // Render tracks first, since they can overlap objects (connection lines).

                simplifiedPrimitives.CopyWhere(primitives, x => x.PrimitiveType == BoardPrimitiveType.Track);
                simplifiedPrimitives.CopyWhere(primitives, x => x.PrimitiveType != BoardPrimitiveType.Track);

                primitives = simplifiedPrimitives.ShrinkToArray();
            }

            // Simplified outlines take the layer's color, or the override color when one applies.
            // This writes to the caller's style object.
            simplifiedDrawingLineStyle.Color = layerColor ?? layerDisplay.Color;

            var coppperPrimitives = layerDisplay?.CopperItemsFilter != null
                                        ? primitives.Where(layerDisplay.CopperItemsFilter)
                                        : primitives;

            var copperRenderingStyle = new PrimitiveGeometryRenderingStyle(copperRenderingMode, drawingMode,
                polygonFillMode, simplifiedDrawingLineStyle, layerColor ?? layerDisplay.Color,
                backgroundColor, polygonHatchStyle, canOverrideColor, maskRenderingStrategy);

            var cutoutPrimitives = layerDisplay?.CopperCutoutItemsFilter != null
                                       ? primitives.Where(layerDisplay.CopperCutoutItemsFilter)
                                       : primitives;

            // Glue primitive geometries in one StreamGeometry instance if possible.

            if (maskRenderingStrategy != MaskRenderingStrategy.DirectX || polygonFillMode !=
                BoardFabricationViewPolygonFillMode.Filled)
            {

                // When only mechanical layers may snap, other layers get no snap group and their
                // text and line points are skipped for snapping; otherwise the group is named
                // after the layer.
                var snapGroup = !geometry.Layer.IsMechanical && snapOnlyMechanical
                                      ? null
                                      : SnapConsts.LayerPrefix + geometry.Layer.Name;

                var snapMode = string.IsNullOrEmpty(snapGroup)
                                   ? SnapRenderingMode.SkipLinePoints
                                   : SnapRenderingMode.Full;

                using (wrapper.ProcessSnapItem(snapGroup, SnapConsts.GroupInstanceTag,
                           DrawingSnapDesignation.None, snapMode))
                {
                    this.RenderBoardLayerPrimitives(wrapper, clipRect,
                            coppperPrimitives, copperRenderingStyle,
                            cutoutPrimitives, copperRenderingStyle.ChangeMode(cutoutRenderingMode), convertingGeometry);
                }
            }

            // Render DirectX inverting mask through Stencil mechanism.

            if (maskRenderingStrategy == MaskRenderingStrategy.DirectX)
            {
                // Second pass for DirectX inverted layers: the same primitives go into the
                // stencil, which forms the inverted mask.
                wrapper.StartDrawingStencil();

                // Set only for the stencil pass and reset in finally, so later passes, including
                // the hole pass, see the normal geometry setting.
                copperRenderingStyle.StrictMaskGeometry = true;

                try
                {
                    this.RenderBoardLayerPrimitives(wrapper, clipRect,
                        coppperPrimitives, copperRenderingStyle,
                        cutoutPrimitives, copperRenderingStyle.ChangeMode(cutoutRenderingMode), convertingGeometry);
                }
                finally
                {
                    // The finally block restores visible drawing even if the stencil pass throws;
                    // otherwise the wrapper would stay in stencil mode.
                    wrapper.StartDrawingVisible();
                    copperRenderingStyle.StrictMaskGeometry = false;
                }
            }

            // Glued geometry complete, finish inverting mask.

            if (maskRenderingStrategy == MaskRenderingStrategy.Pdf)
            {
                // A filled inverted layer draws the combined shape without an outline; outline and
                // hatch modes also stroke it with the simplified line style.
                if (polygonFillMode == BoardFabricationViewPolygonFillMode.Filled)
                {
                    convertingGeometry.Draw(null, boardShapeFillStyle);
                }
                else
                {
                    convertingGeometry.Draw(simplifiedDrawingLineStyle, boardShapeFillStyle);
                }
            }
            // Render board holes.

            if ((layerDisplay.CustomFlags & BoardLayerDisplayCustomFlags.SkipHoles) == 0)
            {
                // Same condition as in the PDF first-layer path: holes are drawn in full mode, or
                // when an inverted mask sits over a non-filled background.
                if (drawingMode == BoardFabricationViewDrawingMode.Full
                    || copperRenderingStyle.MaskInvertedWithNonFilledBackground)
                {
                    var holePrimitives = layerDisplay?.BoardHoleItemsFilter != null
                                             ? primitives.Where(layerDisplay.BoardHoleItemsFilter)
                                             : primitives;

                    var copperItems =
                        holePrimitives.SelectMany(p => p.BoardHoleItems.SelectMany(i => i.Unis));
                    var copperCutoutsItems =
                        coppperPrimitives.SelectMany(p => p.CopperItems.SelectMany(i => i.Unis));

                    // Only for an inverted mask over a non-filled background, the service works
                    // out which hole areas are hidden by copper cutouts; otherwise null is passed
                    // and holes draw normally.
                    var emptyLayerAreas = copperRenderingStyle.MaskInvertedWithNonFilledBackground
                                              ? this.renderPrimitiveGeometryService.GetHiddenUnis(copperItems,
                                                  copperCutoutsItems)
                                              : null;

                    copperRenderingStyle = copperRenderingStyle.ChangeMode(PrimitiveRenderingMode.BoardHole);

                    foreach (var primitive in holePrimitives)
                    {
                        foreach (var item in primitive.BoardHoleItems)
                        {
                            this.renderPrimitiveGeometryService.RenderPrimitiveGeometry(wrapper, clipRect,
                                primitive.PrimitiveType, item, copperRenderingStyle, null, emptyLayerAreas);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks the background fill of an inverted layer from the polygon fill mode and draws the
        /// board shape with it, without an outline. Hatched uses the hatch style, Outline uses the
        /// background color, and any other mode uses the override or layer color. With a non-null
        /// geometry the shape is only appended to it, and the caller draws it later with the
        /// returned fill style.
        /// </summary>
        private void FillMaskInvertedLayer(DrawingContextWrapper wrapper,
                                           IDocumentBoardData boardData,
                                           BoardLayerDisplay layerDisplay,
                                           BoardFabricationViewPolygonFillMode polygonFillMode,
                                           LineStyle boardShapeLineStyle,
                                           Color backgroundColor,
                                           FillStyle polygonHatchStyle,
                                           StreamGeometryWrapper geometry,
                                           Color? layerColor,
                                           out FillStyle boardShapeFillStyle)
        {
            switch (polygonFillMode)
            {
                case BoardFabricationViewPolygonFillMode.Hatched:
                    boardShapeFillStyle = polygonHatchStyle;

                    break;

                case BoardFabricationViewPolygonFillMode.Outline:
                    boardShapeFillStyle = new FillStyle { Color = backgroundColor };

                    break;

                default:
                    boardShapeFillStyle = new FillStyle
                                          { Color = layerColor.HasValue ? layerColor.Value : layerDisplay.Color };

                    break;
            }

            this.RenderBoardShapeFlat(wrapper, boardData.BoardGeometry, null, boardShapeFillStyle, geometry);
        }

        /// <summary>
        /// Draws the copper items of every copper primitive, then the cutout items of every cutout
        /// primitive. Each primitive's override color goes through the style's
        /// OverrideDrawingColor. When geom is non-null, the item renderer receives it as well,
        /// which on the Pdf path collects the shapes into that shared geometry.
        /// </summary>
        private void RenderBoardLayerPrimitives(DrawingContextWrapper wrapper, Rect? clipRect,
                                                IEnumerable<BoardPrimitiveGeometry> copperPrimitives,
                                                PrimitiveGeometryRenderingStyle copperRenderingStyle,
                                                IEnumerable<BoardPrimitiveGeometry> cutoutPrimitives,
                                                PrimitiveGeometryRenderingStyle cutoutRenderingStyle,
                                                StreamGeometryWrapper geom)
        {
            foreach (var primitive in copperPrimitives)
            {
                // Text primitives skip line points for snapping, so the stroke points of glyphs
                // are not offered as snap targets.
                var mode = primitive.PrimitiveType == BoardPrimitiveType.Text
                               ? SnapRenderingMode.SkipLinePoints
                               : SnapRenderingMode.Full;

                var overridden = copperRenderingStyle.OverrideDrawingColor(primitive.OverrideColor);

                // A snap group with no name is opened for each copper primitive, covering all of
                // its items.
                using (wrapper.ProcessSnapItem(null, string.Empty, DrawingSnapDesignation.None, mode))
                {
                    foreach (var item in primitive.CopperItems)
                    {
                        this.renderPrimitiveGeometryService.RenderPrimitiveGeometry(wrapper, clipRect,
                            primitive.PrimitiveType, item, overridden, geom);
                    }
                }
            }

            // In the cutout pass the snap group is opened for each item rather than for each
            // primitive.
            foreach (var primitive in cutoutPrimitives)
            {
                foreach (var item in primitive.CopperCutoutItems)
                {
                    var mode = primitive.PrimitiveType == BoardPrimitiveType.Text
                        ? SnapRenderingMode.SkipLinePoints
                        : SnapRenderingMode.Full;

                    var overridden = cutoutRenderingStyle.OverrideDrawingColor(primitive.OverrideColor);

                    using (wrapper.ProcessSnapItem(null, string.Empty,
                               DrawingSnapDesignation.None, mode))
                    {
                        this.renderPrimitiveGeometryService.RenderPrimitiveGeometry(wrapper, clipRect,
                            primitive.PrimitiveType, item, overridden, geom);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the stored projection lines for the view's side under a snap group named after
        /// that side. A missing projection draws nothing.
        /// </summary>
        public void RenderBoardProjectionDrawing(DrawingContextWrapper wrapper, BoardProjectionView view,
                                                 LineStyle lineStyle, FillStyle fillStyle)
        {
            var projection = view.ProjectionInfo?.GetBoardAssemblyProjectionData(view.ViewSide);

            if (projection != null)
            {
                using (wrapper.ProcessSnapItem(view.ViewSide.ToString(), SnapConsts.GroupInstanceTag))
                {
                    this.RenderingDrawingLines(wrapper, lineStyle, projection);
                }
            }
        }

        /// <summary>
        /// Draws the assembly projection lines for the view's projection side. In snap mode it also
        /// emits an invisible bounds rectangle for every component whose type has a body. Without
        /// projection data nothing is drawn, including the snap bounds.
        /// </summary>
        public void RenderBoardAssemblyProjectionDrawing(BoardRenderingContext context)
        {
            var projection = context.View.AssemblyProjectionInfo?.GetBoardAssemblyProjectionData(
                context.View.ProjectionSide);

            if (projection == null)
            {
                return;
            }

            using (context.Wrapper.ProcessSnapItem(context.View.ProjectionSide.ToString(),
                       SnapConsts.GroupInstanceTag))
            {
                this.RenderingDrawingLines(context.Wrapper, context.ComponentsLineStyle, projection);
            }

            // Render component bounds for snapping.

            if (context.Wrapper.IsSnap)
            {
                var view = context.View;

                foreach (var componentType in view.BoardData.Assembly.ComponentTypes)
                {
                    // Component types without a body are skipped, since there is no body to
                    // project.
                    if (componentType.HasBody)
                    {
                        foreach (var component in componentType.Components)
                        {
                            // The bounds are computed for view.ViewSide and the
                            // AssemblyProjectionInfo, while the lines above were drawn for
                            // ProjectionSide.
                            var bounds = this.projectionService.GetComponentProjectionBoundsForSideView(
                                view.BoardData, component, view.ViewSide, view.AssemblyProjectionInfo);

                            using (context.Wrapper.ProcessSnapItem(component.Designator, SnapConsts.GroupInstanceTag))
                            {
                                context.Wrapper.SetDesignationMode(DrawingSnapDesignation.ComponentBounds);
                                context.Wrapper.DrawRectangle(bounds, null, null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends a zigzag break line to a figure the caller has already begun at startPoint. The
        /// zigzag alternates between two lines offset by GapLineHalfWidth on either side, starting
        /// one maximum step from the start and stopping one maximum step before the end, and then
        /// runs straight to endPoint. A line shorter than two maximum steps gets no zigzag points.
        /// </summary>
        public void DrawBreakLine(StreamGeometryWrapper wrapper, Point startPoint, Point endPoint)
        {
            var direction = endPoint - startPoint;
            var length = direction.Length;

            direction.Normalize();

            // Rotating the unit direction by 90° gives the offset axis; the second offset line
            // uses the negated normal.
            var normal = new Vector(-direction.Y, direction.X);

            var startPoint1 = startPoint + normal * ComponentViewRenderer.GapLineHalfWidth;

            normal = -normal;

            var startPoint2 = startPoint + normal * ComponentViewRenderer.GapLineHalfWidth;

            var renderToFirst = true;
            // The first zigzag point sits one maximum step from the start, leaving a straight
            // stretch at the beginning; the loop condition leaves the same straight stretch at the
            // end.
            var prev = ComponentViewRenderer.MaxGapLineStep;

            while (prev < length - ComponentViewRenderer.MaxGapLineStep)
            {
                var point = renderToFirst
                    ? startPoint1 + direction * prev
                    : startPoint2 + direction * prev;

                wrapper.LineTo(point);

                renderToFirst = !renderToFirst;

                // Each step is halfway between the minimum and maximum step. With a minimum of 2
                // and a maximum of 4 the step is 2 + 0.5 × 2 = 3, so the points fall at 4, 7, 10
                // and so on along the line.
                prev += ComponentViewRenderer.MinGapLineStep +
                    (0.5 * (ComponentViewRenderer.MaxGapLineStep - ComponentViewRenderer.MinGapLineStep));
            }

            wrapper.LineTo(endPoint);
        }

        /// <summary>
        /// Draws every board edge of the projection as a zigzag break line. The line thickness is
        /// GapLineHalfWidth divided by the view's effective scale, so its size on paper does not
        /// change with the view scale.
        /// </summary>
        private void DrawBoardEdges(BoardRenderingContext context,
            CalculatedComponentProjection renderData)
        {
            var lineStyle = context.BoardLineStyle.Clone();

            lineStyle.Thickness = ComponentViewRenderer.GapLineHalfWidth / context.View.EffectiveScaleValue;

            var fillStyle = new FillStyle
                            {
                                Color = Colors.Transparent
                            };

            foreach (var line in renderData.BoardEdges)
            {
                var boardEdgeGeometry = context.Wrapper.CreateStreamGeometry();

                boardEdgeGeometry.BeginFigure(line.Start);
                this.DrawBreakLine(boardEdgeGeometry, line.Start, line.End);
                // The transparent fill keeps the open zigzag figure from being painted as a filled
                // shape.
                boardEdgeGeometry.Draw(lineStyle, fillStyle);
            }
        }

        /// <summary>
        /// Draws a component projection: its lines under a snap group, then the board edges as
        /// break lines. Null data draws nothing.
        /// </summary>
        public void RenderComponentProjection(BoardRenderingContext context, CalculatedComponentProjection renderData)
        {
            if (renderData == null)
            {
                return;
            }

            // The snap group is the first key of the view's display settings, or null when that
            // map is empty.
            using (context.Wrapper.ProcessSnapItem(
                       context.View.ComponentDisplaySettings.Keys.FirstOrDefault(), SnapConsts.GroupInstanceTag))
            {
                this.RenderingDrawingLines(context.Wrapper, context.ComponentsLineStyle, renderData);
            }

            this.DrawBoardEdges(context, renderData);
        }

        /// <summary>
        /// Lazily yields polyline approximations for intersection tests. The outline always comes
        /// first, because the side view takes only the first item. Cutouts follow unless
        /// boardOutlineOnly is set. Callers that reuse the result call ToArray so the approximation
        /// runs only once.
        /// </summary>
        private IEnumerable<IEnumerable<Point>> GetBoardEdgesApproximation(BoardGeometryInformation board, bool boardOutlineOnly = false)
        {
            // Board outline must be first in collection.

            yield return this.geometryService.GetContourPolylineApproximationForIntersectionTest(
                board.BoardOutline.Segments).ToArray();

            if (!boardOutlineOnly)
            {
                foreach (var cutout in board.Cutouts)
                {
                    yield return this.geometryService.GetContourPolylineApproximationForIntersectionTest(
                        cutout.Segments).ToArray();
                }
            }
        }

        /// <summary>
        /// Builds a designator-to-component map over all component types. Dictionary.Add throws if
        /// two components share a designator.
        /// </summary>
        private Dictionary<string, DrawingComponent> GetComponentsByDesignators(IDocumentBoardData boardData)
        {
            var components = new Dictionary<string, DrawingComponent>();

            foreach (var componentType in boardData.Assembly.ComponentTypes)
            {
                foreach (var component in componentType.Components)
                {
                    components.Add(component.Designator, component);
                }
            }

            return components;
        }

        /// <summary>
        /// Draws one component's cached type geometry in a side view. Every geometry item is
        /// mirrored when its board side is Bottom, and the whole set is inverted again for a
        /// bottom-side component. A translate transform to the projected board point is pushed only
        /// when the mirror state changes, so runs of items share one transform and pushes and pops
        /// stay balanced.
        /// </summary>
        private void RenderBoardComponentOnSideView(BoardRenderingContext context,
                                                    IEnumerable<ComponentRenderedGeometry> componentTypeGeometry,
                                                    DrawingComponent component,
                                                    ComponentBodyProjectionSide projectionSide,
                                                    double boardThickness)
        {
            // For a bottom-side component, every item's mirror state is inverted below.
            var isMirrored = component.BoardSide == BoardSide.Bottom;

            var renderedGeometry = componentTypeGeometry;

            // Mirrored items are translated to the point projected for BoardSide.Bottom, the
            // others to the point projected for BoardSide.Top; both depend on the board thickness.
            var topProjectionPoint = this.projectionService.GetProjectedBoardPoint(
                component.Location, projectionSide, BoardSide.Bottom, boardThickness);

            var bottomProjectionPoint = this.projectionService.GetProjectedBoardPoint(
                component.Location, projectionSide, BoardSide.Top, boardThickness);

            bool? previousMirrored = null;

            using (context.Wrapper.ProcessSnapItem(component.Designator, SnapConsts.GroupInstanceTag,
                       DrawingSnapDesignation.ComponentBounds))
            {
                foreach (var geomData in renderedGeometry)
                {
                    var geometryMirrored = geomData.BoardSide == BoardSide.Bottom;

                    if (isMirrored)
                    {
                        geometryMirrored = !geometryMirrored;
                    }

                    // Starts as null, so the first item always pushes a transform; later items
                    // push a new one only when their mirror state differs from the previous item.
                    if (previousMirrored != geometryMirrored)
                    {
                        if (previousMirrored.HasValue)
                        {
                            context.Wrapper.PopTransform();
                        }

                        context.Wrapper.PushTranslateTransform(geometryMirrored
                                                                   ? topProjectionPoint
                                                                   : bottomProjectionPoint);

                        previousMirrored = geometryMirrored;
                    }

                    geomData.Geometry.Draw(geomData.LineStyle, geomData.FillStyle);
                }
            }

            // Pops the last pushed transform; it is skipped when the geometry was empty and
            // nothing was pushed.
            if (previousMirrored.HasValue)
            {
                context.Wrapper.PopTransform();
            }
        }

        /// <summary>
        /// Draws a list of components in a side view in the given order. Components are skipped
        /// when they lie outside the clip, are hidden by their display settings, or are not in the
        /// given variant. Type geometry is built once per combination of type, rotation and board
        /// side, and reused for every component sharing it.
        /// </summary>
        private void RenderBoardComponentsOnSideView(BoardRenderingContext context,
                                                     Rect? clipRect,
                                                     BoardAssemblyInformation assemblyInformation,
                                                     IEnumerable<DrawingComponent> components,
                                                     ComponentBodyProjectionSide projectionSide,
                                                     bool flipViewDirection,
                                                     string variant,
                                                     IReadOnlyDictionary<string, ComponentDisplaySettings>
                                                         componentDisplaySettings,
                                                     VariantFinder variantFinder)
        {
            // Cache key: type, rotation and side. Two components of one type with the same
            // rotation on the same side reuse one built geometry array.
            var componentTypesGeometries = new Dictionary<Tuple<DrawingComponentType, double, BoardSide>,
                ComponentRenderedGeometry[]>();

            foreach (var component in components)
            {
                // The clip test uses the component's plan bounds.
                if (clipRect.HasValue)
                {
                    if (!component.Bounds.IntersectsWith(clipRect.Value))
                    {
                        continue;
                    }
                }

                var displaySettings = this.componentDisplayService.GetComponentDisplaySettingsForComponent(
                    component, componentDisplaySettings);

                if (!displaySettings.ShowComponent)
                {
                    continue;
                }

                var componentType = component.ParentComponentType;
                var key = Tuple.Create(componentType, component.Rotation, component.BoardSide);
                ComponentRenderedGeometry[] geometryData;

                if (!componentTypesGeometries.TryGetValue(key, out geometryData))
                {
                    var angle = 0.0;

                    var rotation = component.Rotation;

                    // Bottom-side components are built turned by 180° with the rotation negated;
                    // for example, a rotation of 90° on the bottom side is built at angle 180°
                    // with rotation −90°.
                    if (component.BoardSide == BoardSide.Bottom)
                    {
                        angle = 180.0;
                        rotation = -rotation;
                    }

                    geometryData = this.componentDisplayService.MakeComponentTypeGeometry(context.Wrapper,
                        componentType,
                        projectionSide, flipViewDirection, assemblyInformation.BoardThickness, angle, rotation,
                        context.ComponentsLineStyle,
                        context.ComponentsFillStyle, ComponentGeometrySource.Default).ToArray();

                    componentTypesGeometries.Add(key, geometryData);
                }

                // A null variant shows every component; otherwise the variant finder decides. The
                // geometry is already cached at this point even for components the variant hides.
                var show = variant == null ||
                           variantFinder.IsShowInVariant(
                               component.Designator, component.ParentComponentType.DisplayName, variant,
                               out var alternate);

                if (show)
                {
                    this.RenderBoardComponentOnSideView(context, geometryData, component,
                        projectionSide,
                        assemblyInformation.BoardThickness);
                }
            }
        }

        /// <summary>
        /// Draws counter holes as circles. The outer circle uses the top or bottom radius for those
        /// view sides and the inner radius for any other side. A second circle at the inner radius
        /// is added unless it matches the outer radius within 1e-5.
        /// </summary>
        private void DrawCounterHoles(BoardGeometryCounterHole[] holes, BoardAssemblyViewSide viewSide,
            DrawingContextWrapper wrapper,
            PrimitiveGeometryRenderingStyle renderingStyle)
        {
            foreach (var counterHole in holes)
            {
                double outerRadius;

                switch (viewSide)
                {
                    case BoardAssemblyViewSide.Top:
                        outerRadius = counterHole.RadiusTop;
                        break;
                    case BoardAssemblyViewSide.Bottom:
                        outerRadius = counterHole.RadiusBottom;
                        break;
                    default:
                        outerRadius = counterHole.RadiusInner;
                        break;
                }

                // Outside snap mode the radius is reduced by half the line thickness, so the
                // stroke lies inside the hole edge. With radius 0.5 and thickness 0.1 the circle
                // is drawn at 0.45, and its stroke spans 0.4 to 0.5. Snap geometry keeps the exact
                // radius.
                var circleClipOffset = 0.0;

                if (!wrapper.IsSnap)
                {
                    circleClipOffset = renderingStyle.SimplifiedDrawingLineStyle.Thickness / 2;
                }

                var outerCounterHoleGeometry = wrapper.CreateStreamGeometry();

                outerCounterHoleGeometry.AddEllipse(counterHole.Center,
                    new Size(outerRadius - circleClipOffset, outerRadius - circleClipOffset), false);

                outerCounterHoleGeometry.Draw(renderingStyle.SimplifiedDrawingLineStyle, null);

                if (!MathService.AreCloseToEqual(outerRadius,
                        counterHole.RadiusInner, 1e-05))
                {
                    var innerCounterHoleGeometry = wrapper.CreateStreamGeometry();

                    innerCounterHoleGeometry.AddEllipse(counterHole.Center,
                        new Size(counterHole.RadiusInner - circleClipOffset,
                            counterHole.RadiusInner - circleClipOffset),
                        false);

                    innerCounterHoleGeometry.Draw(renderingStyle.SimplifiedDrawingLineStyle, null);
                }
            }
        }

        /// <summary>
        /// Draws the board holes of an assembly view under a snap group per hole. Depending on the
        /// display mode it skips holes below the minimum size or vias, clips each geometry item
        /// against the clip rectangle, and draws counter holes as circles or other holes as
        /// primitive geometry.
        /// </summary>
        private void RenderBoardHolesForAssemblyDrawing(BoardRenderingContext context,
                                                        Rect? clipRect,
                                                        IEnumerable<DrawingBoardHole> holes,
                                                        HoleDisplayMode holeDisplayMode, double minHoleSize,
                                                        LineStyle holeLineStyle, FillStyle holeFillStyle,
                                                        BoardAssemblyViewSide viewSide)
        {
            // Simplified, filled copper style: the outline uses holeLineStyle, the fill uses the
            // hole fill style and its color, and the primitive color is black.
            var renderingStyle = new PrimitiveGeometryRenderingStyle(
                PrimitiveRenderingMode.Copper, BoardFabricationViewDrawingMode.Simplified,
                 BoardFabricationViewPolygonFillMode.Filled, holeLineStyle, Colors.Black,
                holeFillStyle.Color, holeFillStyle);

            foreach (var hole in holes)
            {
                // Holes smaller than minHoleSize are dropped only in MinimumDiameter mode; other
                // modes keep every size.
                if (holeDisplayMode == HoleDisplayMode.MinimumDiameter)
                {
                    if (hole.HoleSize < minHoleSize)
                    {
                        continue;
                    }
                }

                BoardPrimitiveType type;

                switch (hole.HoleType)
                {
                    case DrawingBoardHoleType.Pad:
                        type = BoardPrimitiveType.Pad;
                        break;

                    case DrawingBoardHoleType.Via:
                        // In ShowOnlyPads mode vias are dropped and only pad holes remain.
                        if (holeDisplayMode == HoleDisplayMode.ShowOnlyPads)
                        {
                            continue;
                        }

                        type = BoardPrimitiveType.Via;

                        break;

                    default:
                        // Only pad and via holes are handled; any other hole type throws.
                        throw new Exception();
                }

                var designator = SnapConsts.HolePrefix + hole.Designator;

                using (context.Wrapper.ProcessSnapItem(designator, SnapConsts.GroupInstanceTag))
                {
                    context.Wrapper.SetDesignationMode(DrawingSnapDesignation.Hole);

                    foreach (var geometry in hole.Geometry)
                    {
                        if (clipRect.HasValue)
                        {
                            var geometryRect =
                                this.renderPrimitiveGeometryService.GetPrimitiveGeometryItemBounds(geometry);

                            if (!geometryRect.IntersectsWith(clipRect.Value))
                            {
                                continue;
                            }
                        }

                        // Geometry with counter holes is drawn as circles for the view side
                        // instead of as the plain primitive.
                        if (geometry.CounterHoles != null)
                        {
                            this.DrawCounterHoles(geometry.CounterHoles, viewSide, context.Wrapper, renderingStyle);
                        }
                        else
                        {
                            // The clip argument is null here because each geometry item was
                            // already tested against the clip above.
                            this.renderPrimitiveGeometryService.RenderPrimitiveGeometry(context.Wrapper, null, 
                                type, geometry, renderingStyle, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// In snap mode only, adds the board's original outline and cutout contours to the geometry
        /// with the matching designations. It does nothing unless both original collections are
        /// present.
        /// </summary>
        private void RenderBoardShapeOriginalSnaps(DrawingContextWrapper wrapper,
            BoardGeometryInformation boardGeometry,
            StreamGeometryWrapper geometry)
        {
            if (!wrapper.IsSnap)
            {
                return;
            }

            if (boardGeometry.OriginalOutline == null || boardGeometry.OriginalCutouts == null)
            {
                return;
            }

            geometry.SetDesignationMode(DrawingSnapDesignation.Outline);

            foreach (var contour in boardGeometry.OriginalOutline)
            {
                PolygonRenderingHelper.RenderPolySegments(geometry, contour.Segments);
            }

            geometry.SetDesignationMode(DrawingSnapDesignation.Cutout);

            foreach (var contour in boardGeometry.OriginalCutouts)
            {
                PolygonRenderingHelper.RenderPolySegments(geometry, contour.Segments);
            }
        }

        /// <summary>
        /// Draws the board outline and cutouts inside the board snap group. Without a geometry
        /// argument the method creates one, loads it from or saves it to boardGeometry.Cache, and
        /// draws it with the given styles. With a geometry argument it always appends the shape to
        /// that geometry and neither draws nor caches, leaving the draw to the caller, as the
        /// inverted-mask Pdf path does.
        /// </summary>
        private void RenderBoardShapeFlat(DrawingContextWrapper wrapper,
                                          BoardGeometryInformation boardGeometry, LineStyle lineStyle,
                                          FillStyle fillStyle, StreamGeometryWrapper geometry = null)
        {
            var useCache = geometry == null;

            using (wrapper.ProcessSnapItem(SnapConsts.BoardSnapGroupID, SnapConsts.GroupInstanceTag))
            {
                geometry = geometry ?? wrapper.CreateStreamGeometry();

                // A supplied geometry is always built from the segments, even when a cache exists;
                // a created geometry is rebuilt only when the cache is empty or unusable.
                if (!useCache || !geometry.SetGeometryData(boardGeometry.Cache))
                {
                    // In snap mode, tiny 0.01-sized ellipses mark the four corners of the outline
                    // bounds, so the corners are offered as snap points.
                    if (wrapper.IsSnap)
                    {
                        var mark = new Size(0.01, 0.01);
                        var r = boardGeometry.BoardOutlineBounds;

                        geometry.AddEllipse(r.TopLeft, mark, true);
                        geometry.AddEllipse(r.TopRight, mark, true);
                        geometry.AddEllipse(r.BottomRight, mark, true);
                        geometry.AddEllipse(r.BottomLeft, mark, true);
                    }

                    geometry.SetDesignationMode(DrawingSnapDesignation.Outline);

                    PolygonRenderingHelper.RenderPolySegments(geometry, boardGeometry.BoardOutline.Segments);

                    geometry.SetDesignationMode(DrawingSnapDesignation.Cutout);

                    foreach (var cutout in boardGeometry.Cutouts)
                    {
                        PolygonRenderingHelper.RenderPolySegments(geometry, cutout.Segments);
                    }

                    this.RenderBoardShapeOriginalSnaps(wrapper, boardGeometry, geometry);
                }

                // Only the self-created geometry is cached and drawn. The cache is written again
                // even after a successful load.
                if (useCache)
                {
                    boardGeometry.Cache = geometry.GetGeometryData();

                    geometry.Draw(lineStyle, fillStyle);
                }
            }
        }

        /// <summary>
        /// Draws the board as a rectangle of board thickness in a side view, spanning y from minus
        /// the thickness to 0. From the Back the rectangle spans the plan width starting at the
        /// left edge; from the Right it spans the plan height starting at the bounds' Bottom minus
        /// Height. Other projection sides draw no board.
        /// </summary>
        private void RenderBoardShapeOnSideView(BoardRenderingContext context,
                                                BoardAssemblyInformation data,
                                                ComponentBodyProjectionSide projectionSide)
        {
            Rect r;

            // For example, bounds with Left 10 and Width 50 and a thickness of 1.6 give the
            // rectangle (10, −1.6, 50, 1.6).
            if (projectionSide == ComponentBodyProjectionSide.Back)
            {
                r = new Rect(
                    data.BoardOutlineBounds.Left, -data.BoardThickness,
                    data.BoardOutlineBounds.Width, data.BoardThickness);
            }
            else if (projectionSide == ComponentBodyProjectionSide.Right)
            {
                r = new Rect(
                    data.BoardOutlineBounds.Bottom - data.BoardOutlineBounds.Height, -data.BoardThickness,
                    data.BoardOutlineBounds.Height, data.BoardThickness);
            }
            else
            {
                return;
            }

            var boardOutlineGeometry = context.Wrapper.CreateStreamGeometry();

            // The cache has one slot per projection side, indexed by the enum value, so Back and
            // Right keep separate rectangles.
            if (!boardOutlineGeometry.SetGeometryData(data.BoardOutlineCache[(int)projectionSide]))
            {
                boardOutlineGeometry.BeginFigure(
                    r.TopLeft, context.BoardFillStyle != null, true);

                boardOutlineGeometry.LineTo(r.TopRight);
                boardOutlineGeometry.LineTo(r.BottomRight);
                boardOutlineGeometry.LineTo(r.BottomLeft);
                boardOutlineGeometry.LineTo(r.TopLeft);

                data.BoardOutlineCache[(int)projectionSide] = boardOutlineGeometry.GetGeometryData();
            }

            using (context.Wrapper.ProcessSnapItem("BoardOutline", SnapConsts.GroupInstanceTag))
            {
                boardOutlineGeometry.Draw(context.BoardLineStyle, context.BoardFillStyle);
            }
        }

        /// <summary>
        /// Draws each contour as a closed polygon through its segment points. Each contour's Cache
        /// is filled on first use and reused afterwards. A null sequence draws nothing.
        /// </summary>
        private void RenderDrawingContours(BoardRenderingContext context,
                                           IEnumerable<DrawingContour> contours,
                                           LineStyle lineStyle, FillStyle fillStyle)
        {
            if (contours != null)
            {
                foreach (var contour in contours)
                {
                    var geometry = context.Wrapper.CreateStreamGeometry();

                    // The first segment point begins a filled, closed figure and every later point
                    // adds a line to it, so only the points of the segments are used.
                    if (!geometry.SetGeometryData(contour.Cache))
                    {
                        var first = false;

                        foreach (var segment in contour.Segments)
                        {
                            if (!first)
                            {
                                geometry.BeginFigure(segment.Point, true, true);
                                first = true;
                            }
                            else
                            {
                                geometry.LineTo(segment.Point, true, true);
                            }
                        }

                        contour.Cache = geometry.GetGeometryData();
                    }

                    geometry.Draw(lineStyle, fillStyle);
                }
            }
        }

        /// <summary>
        /// Draws one drill symbol per accepted hole, grouped by the drill table logic. The symbol
        /// for group index i comes from GetAssignedSymbol(i). Each symbol is drawn in unit space,
        /// scaled to symbol size and moved to the hole center, and every hole drawn also gets a
        /// snap point at its center.
        /// </summary>
        private void RenderDrillSymbols(IDocumentBoardData boardData, DrawingContextWrapper wrapper, Rect? clipRect,
            DrillLayerPair layerPair, double scale, ViewSide viewSide)
        {
            var logic = boardData.DrillTableLogic;

            // Holes are filtered by the layer pair when they are grouped, and the filtered groups
            // are materialized so the loop below does not rerun the filter.
            var groupedDrillData = logic.GetGroupedHoles(boardData.DrillTable.Holes)
                .Select((holes, i) => new Tuple<DrillSymbolData, IEnumerable<LayerStackBoardHole>>(
                    logic.GetAssignedSymbol(i), IsPassHole(layerPair, holes).ToArray())).ToArray();

            var invertedScale = 1.0 / scale;
            var symbolFontStyle = logic.SymbolFontStyle;
            var geometryCash = new DrillGeometryCache(this.textCachingService);

            foreach (var groupItem in groupedDrillData)
            {
                var drillSymbol = groupItem.Item1;

                Vector symbolSize;

                // Symbols use the view size when SymbolSizeUnlocked is set and the table size
                // otherwise, both divided by the view scale. A table size of 4 at scale 2 gives a
                // 2×2 symbol.
                if (logic.SymbolSizeUnlocked)
                {
                    symbolSize = new Vector(drillSymbol.ViewSymbolSize, drillSymbol.ViewSymbolSize) * invertedScale;
                }
                else
                {
                    symbolSize = new Vector(drillSymbol.TableSymbolSize, drillSymbol.TableSymbolSize) *
                                 invertedScale;
                }

                // The factor is divided by symbolSize.X to offset the symbolSize.X scale that the
                // matrix below applies to the symbol.
                var symbolLineStyle = new LineStyle(logic.SymbolLineStyle, invertedScale / symbolSize.X);

                foreach (var hole in groupItem.Item2)
                {
                    // A hole is skipped when its symbol box, centered on the hole, misses the
                    // clip; with a 2×2 symbol the box reaches 1 unit on each side of the center.
                    if (clipRect.HasValue)
                    {
                        var symbolBounds = new Rect(hole.CenterPoint - symbolSize * 0.5, symbolSize);
                        if (!symbolBounds.IntersectsWith(clipRect.Value))
                        {
                            continue;
                        }
                    }

                    var location = hole.CenterPoint.ToVector();

                    // Top views flip only Y when scaling; bottom views also mirror X, so symbols
                    // read as seen from below.
                    var matrix = Matrix.Identity;

                    if (viewSide == ViewSide.Top)
                    {
                        matrix.Scale(symbolSize.X, -symbolSize.X);
                    }
                    else
                    {
                        matrix.Scale(-symbolSize.X, -symbolSize.X);
                    }

                    // Translation comes after the scale, so the hole position itself is not
                    // scaled.
                    matrix.Translate(location.X, location.Y);

                    Transform transform = new MatrixTransform(matrix);

                    using (wrapper.PushTransform(transform))
                    {
                        geometryCash.DrawSymbol(drillSymbol.SymbolCode, new Vector(0, 0), new Vector(1, 1), wrapper,
                            symbolLineStyle, symbolFontStyle);
                    }

                    // The snap point is emitted outside the pushed transform, at the hole center
                    // in board coordinates.
                    wrapper.DrawSnapPoint(hole.CenterPoint,
                        SnapConsts.HolePrefix + hole.Designator, SnapConsts.GroupInstanceTag,
                        DrawingSnapDesignation.Hole);
                }
            }
        }

        /// <summary>
        /// Draws the plan view of a board assembly. Components on the far side are drawn first,
        /// then the board shape, then the layer stack with bounds drawn before it, then holes, and
        /// last the components on the viewed side. The layer tasks keep running while that last
        /// component pass draws through the shared wrapper, and the method waits for them at the
        /// end. With renderComponentOnly set, only the last component pass runs.
        /// </summary>
        private void RenderFlatBoardAssemblyDrawing(IAssemblyView boardView, BoardRenderingContext context,
            Rect? clipRect,
            IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings,
            HoleDisplayMode holeDisplayMode, double minHoleSize, BondWiresDisplayMode bondWiresDisplayMode,
            bool renderComponentOnly = false, BoardLayerDisplay[] showedLayers = null)
        {
            var boardData = boardView.BoardData;
            var boardAssemblyInformation = boardData.Assembly;

            var boardEdgesApproximation = this.GetBoardEdgesApproximation(boardData.BoardGeometry).ToArray();

            BoardSide frontBoardSide;
            BoardSide backBoardSide;
            BoardSide boardSideToRender2;
            bool flipViewDirection;

            // Top views use the top side as front with no flip. Bottom views swap the sides and
            // flip the view. Any other side throws.
            if (boardView.ViewSide == BoardAssemblyViewSide.Top)
            {
                frontBoardSide = BoardSide.Top;
                backBoardSide = BoardSide.Bottom;
                boardSideToRender2 = BoardSide.Top;
                flipViewDirection = false;
            }
            else if (boardView.ViewSide == BoardAssemblyViewSide.Bottom)
            {
                frontBoardSide = BoardSide.Bottom;
                backBoardSide = BoardSide.Top;
                boardSideToRender2 = BoardSide.Bottom;
                flipViewDirection = true;
            }
            else
            {
                throw new Exception();
            }

            ICollection<ComponentRenderLayer> ignorableLayers = null;
            Task[] tasks = null;

            if (!renderComponentOnly)
            {
                // The pad layer draws through a callback that renders component pads, and merged
                // regions through RenderBoardLayerRegions.
                var visibleLayers = this.GetAssemblyLayersToDisplay(boardView, showedLayers,
                    wrapper => this.renderBoardAssemblyComponentService.RenderBoardComponentsFlat(
                        boardData,
                        boardView.Document, wrapper, boardAssemblyInformation, clipRect, boardSideToRender2,
                        frontBoardSide,
                        flipViewDirection, boardView.EffectiveScaleValue, boardEdgesApproximation,
                        context.ComponentsLineStyle, context.ComponentsFillStyle,
                        boardView.ViewComponentDisplaySettings, componentDisplaySettings,
                        boardView.Rotation,
                        ComponentRenderLayer.Pads.Only()),
                    (wrapper, segments) => this.RenderBoardLayerRegions(wrapper, context.BoardLineStyle, boardView,
                        segments));

                // GetAssemblyLayersToDisplay returns a materialized list, so the repeated Any
                // calls do not rebuild the layers.
                if (visibleLayers.Any())
                {
                    // When layers are drawn, the component passes use the selection returned by
                    // Pads.Except() instead of null.
                    ignorableLayers = ComponentRenderLayer.Pads.Except();
                }

                // Render board components on layer.

                this.renderBoardAssemblyComponentService.RenderBoardComponentsFlat(
                    boardData, boardView.Document, context.Wrapper, boardAssemblyInformation, clipRect, backBoardSide,
                    frontBoardSide,
                    flipViewDirection, boardView.EffectiveScaleValue, boardEdgesApproximation,
                    context.ComponentsLineStyle, context.ComponentsFillStyle, boardView.ViewComponentDisplaySettings,
                    componentDisplaySettings,
                    boardView.Rotation, ignorableLayers);

                // The board shape is drawn after the back-side components, so the board fill
                // covers them.
                this.RenderBoardShapeFlat(context.Wrapper, boardData.BoardGeometry, context.BoardLineStyle,
                    context.BoardFillStyle);

                if (visibleLayers.Any())
                {
                    // Removes Bound from the shared selection, which the last component pass below
                    // reuses, so bounds are drawn only by the Bound-only pass that follows.
                    ignorableLayers.Remove(ComponentRenderLayer.Bound);

                    this.renderBoardAssemblyComponentService.RenderBoardComponentsFlat(
                        boardData, boardView.Document, context.Wrapper, boardAssemblyInformation, clipRect,
                        boardSideToRender2,
                        frontBoardSide,
                        flipViewDirection, boardView.EffectiveScaleValue, boardEdgesApproximation,
                        context.ComponentsLineStyle, context.ComponentsFillStyle,
                        boardView.ViewComponentDisplaySettings, componentDisplaySettings,
                        boardView.Rotation,
                        ComponentRenderLayer.Bound.Only());

                    // Bounds are drawn before the layers so the layers paint over them.
                    // Out-of-board copper is always clipped, and only mechanical layers keep named
                    // snap groups.
                    tasks = this.RenderBoardLayers(context, clipRect,
                        boardData, boardData.BoardGeometry.BoardOutline,
                        visibleLayers.ToArray(),
                        BoardFabricationViewDrawingMode.Full,
                        BoardFabricationViewPolygonFillMode.Filled,
                        context.BoardLineStyle, context.SimplifiedDrawingLineStyle, context.BoardFillStyle.Color,
                        new FillStyle(),
                        showOutOfBoardCopper: false, snapOnlyMechanical: true, bondWiresDisplayMode, null);

                    // Switches the shared wrapper back to the components layer after the layer
                    // pass, because inline layers changed its current layer.
                    context.Wrapper.SetLayer(Constants.ComponentsLayerTv7Id, false);
                }

                // Render board holes.

                if (holeDisplayMode != HoleDisplayMode.ShowNone)
                {
                    // Holes use the component line style and the board fill style.
                    this.RenderBoardHolesForAssemblyDrawing(context,
                        clipRect, boardAssemblyInformation.Holes, holeDisplayMode, minHoleSize,
                        context.ComponentsLineStyle, context.BoardFillStyle,
                        boardView.ViewSide);
                }
            }

            // Render components after layer drawing.

            this.renderBoardAssemblyComponentService.RenderBoardComponentsFlat(
                boardData, boardView.Document, context.Wrapper, boardAssemblyInformation, clipRect, boardSideToRender2,
                frontBoardSide,
                flipViewDirection, boardView.EffectiveScaleValue, boardEdgesApproximation,
                context.ComponentsLineStyle, context.ComponentsFillStyle, boardView.ViewComponentDisplaySettings,
                componentDisplaySettings,
                boardView.Rotation, ignorableLayers);

            // Wait for background threads.

            if (tasks != null && tasks.Length > 0)
            {
                // Waits for the background layer tasks, which ran alongside the holes and the last
                // component pass.
                Task.WaitAll(tasks);
            }
        }

        /// <summary>
        /// Primitives that are not part of a component, or have no designator, are always shown;
        /// others are shown only when the variant finder places that designator and footprint in
        /// the variant.
        /// </summary>
        private bool ShowPastePrimitive(VariantFinder finder, BoardPrimitiveGeometry primitive, string variant)
        {
            if (!primitive.InComponent || string.IsNullOrEmpty(primitive.ComponentDesignator))
            {
                return true;
            }

            var show = finder.IsShowInVariant(primitive.ComponentDesignator, primitive.ComponentFootprint, variant,
                out _);

            return show;
        }

        /// <summary>
        /// Builds the list of layers for a flat assembly view from the shown fabrication layers and
        /// the view's flags: silk screen, merged regions, paste, mask, pads and topology.
        /// RenderBoardLayers draws this list in reverse, so topology is painted first and the shown
        /// fabrication layers last, on top.
        /// </summary>
        private IEnumerable<BoardLayerDisplay> GetAssemblyLayersToDisplay(IAssemblyView boardView,
                                                                          BoardLayerDisplay[] showedLayers,
                                                                          Action<DrawingContextWrapper> padRender,
                                                                          Action<DrawingContextWrapper, IDictionary<uint, IEnumerable<DrawingPolySegment[]>>> regionRender)
        {
            var layers = new List<BoardLayerDisplay>();

            /////////////////////////////////////////////////////////////
            // Render all fabrication layers marked as visible.

            if (showedLayers != null)
            {
                // Only visible layers are copied, as fresh objects that keep the id and color and
                // always skip holes; the input layers are not changed.
                if (showedLayers.Any(l => l.Visible))
                {
                    layers.AddRange(showedLayers
                        .Where(l => l.Visible).Select(l =>
                            new BoardLayerDisplay(l.V7LayerId)
                            {
                                Visible = true,
                                Color = l.Color,
                                CustomFlags = BoardLayerDisplayCustomFlags.SkipHoles
                            }));
                }
            }

            /////////////////////////////////////////////////////////////
            // Render the silk screen.

            if (boardView.SilkScreenDisplayMode != SilkScreenDisplayMode.None)
            {
                // The silk layer draws only copper items, never cutouts or holes. Items that
                // belong to components are hidden unless the mode is WithComponents.
                layers.Add(new BoardLayerDisplay(boardView.ViewSide.EffectiveOverlayLayer())
                {
                    Visible = true,
                    Color = boardView.SilkScreenColor,
                    CopperItemsFilter = l => !l.InComponent || boardView.SilkScreenDisplayMode == SilkScreenDisplayMode.WithComponents,
                    CopperCutoutItemsFilter = l => false,
                    BoardHoleItemsFilter = l => false,
                });
            }

            /////////////////////////////////////////////////////////////
            // Render fabrication regions

            var visibleLayerRegions =
                boardView.BoardData.LayerStack?.Stacks.Values.GetVisibleLayerRegions(boardView.ViewSide);

            // Regions are merged per key only when the map has more than one entry; a null map or
            // a single entry stays as it is.
            if (visibleLayerRegions is { Count: > 1 })
            {
                visibleLayerRegions =
                    visibleLayerRegions.ToDictionary(p => p.Key, p => this.renderPrimitiveGeometryService.UnionDrawingPolySegments(p.Value));
            }

            // The merged-region layer is added only when a region render callback is given and
            // more than one region key exists.
            if (regionRender != null && visibleLayerRegions is { Count: > 1 })
            {
                layers.Add(new BoardLayerDisplay(Constants.AssemblyRegionsLayerTv7Id)
                           {
                               CustomRender = wrapper => regionRender(wrapper, visibleLayerRegions),
                               Visible = true
                           });
            }

            /////////////////////////////////////////////////////////////
            // Render the paste layer.

            if (boardView.ShowPaste)
            {
                // One finder is created per call and shared by the paste filter for every
                // primitive.
                var variantFinder = new VariantFinder(boardView.BoardData, boardView.Document.DocumentOptions);

                layers.Add(new BoardLayerDisplay(boardView.ViewSide.EffectivePasteLayer())
                           {
                               Visible = true,
                               Color = boardView.PasteColor,
                               CopperItemsFilter = l => this.ShowPastePrimitive(variantFinder, l, boardView.Variant),
                               CustomFlags = BoardLayerDisplayCustomFlags.SkipHoles,
                           });
            }

            /////////////////////////////////////////////////////////////
            // Render the mask layer.

            if (boardView.ShowMask)
            {
                layers.Add(new BoardLayerDisplay(boardView.ViewSide.EffectiveMaskLayer())
                {
                    Visible = true,
                    Color = boardView.MaskColor
                });
            }

            /////////////////////////////////////////////////////////////
            // Render the pads layer (pseudo actual).

            if (boardView.ShowTopology || boardView.ShowSmdPads || boardView.ShowThroughHolePads)
            {
                // Added when topology, SMD pads or through-hole pads are shown; it draws through
                // the padRender callback.
                layers.Add(new BoardLayerDisplay(Constants.AssemblyPadHoleLayerTv7Id)
                {
                    CustomRender = padRender,
                    Visible = true,
                });
            }
            
            /////////////////////////////////////////////////////////////
            // Render the assembly layer.

            if (boardView.ShowTopology)
            {
                // With at most one region key the whole topology layer is drawn. Otherwise every
                // merged region polygon gets its own layer entry, clipped to that polygon through
                // CustomOutline.
                if (visibleLayerRegions is not { Count: > 1 })
                {
                    layers.Add(new BoardLayerDisplay(boardView.ViewSide.EffectiveTopologyLayer())
                    {
                        Visible = true,
                        Color = boardView.TopologyColor
                    });
                }
                else
                {
                    // Each region key is used as a layer id, and one entry is added per polygon,
                    // so a key with three polygons adds three clipped passes of the same layer.
                    foreach (var p in visibleLayerRegions)
                    {
                        foreach (var s in p.Value)
                        {
                            layers.Add(new BoardLayerDisplay(p.Key)
                            {
                                Visible = true,
                                Color = boardView.TopologyColor,
                                CustomOutline = new DrawingContour { Segments = s }
                            });
                        }
                    }
                }
            }

            return layers;
        }

        /// <summary>
        /// Draws merged region outlines without fill under the board snap group, after dropping
        /// arcs whose two angles are equal.
        /// </summary>
        private void RenderBoardLayerRegions(DrawingContextWrapper context, LineStyle style,
                                             IAssemblyView boardView,
                                             IDictionary<uint, IEnumerable<DrawingPolySegment[]>> regions)
        {
            using (context.ProcessSnapItem(SnapConsts.BoardSnapGroupID, SnapConsts.GroupInstanceTag))
            {
                foreach (IEnumerable<DrawingPolySegment[]> r in regions.Values)
                {
                    foreach (DrawingPolySegment[] s in r)
                    {
                        var geometry = context.CreateStreamGeometry();

                        // Zero length arcs are not supported in rendering.

                        var filteredSegments = s.Where(
                            s => s.Kind != PolySegmentKind.Arc || s.Angle1 != s.Angle2).ToList();

                        PolygonRenderingHelper.RenderPolySegments(geometry, filteredSegments);
                        geometry.Draw(style, null);
                    }
                }
            }
        }

        /// <summary>
        /// Draws projection lines as separate open, unfilled figures, each segment carrying its
        /// start and end Z values. The built geometry is cached on the data object and reused. Null
        /// data or a null line list draws nothing.
        /// </summary>
        private void RenderingDrawingLines(DrawingContextWrapper wrapper,
                                           LineStyle lineStyle, ProjectionDrawingData data)
        {
            if (data?.DrawingLines != null)
            {
                var geometry = wrapper.CreateStreamGeometry();

                if (!geometry.SetGeometryData(data.DrawingLinesCache))
                {
                    foreach (var line in data.DrawingLines)
                    {
                        // Every line starts its own figure, so consecutive lines are never joined.
                        geometry.BeginFigure(line.Start, false, false, line.StartZ);
                        geometry.LineTo(line.End, true, true, line.EndZ);
                    }

                    data.DrawingLinesCache = geometry.GetGeometryData();
                }

                geometry.Draw(lineStyle, null);
            }
        }

        /// <summary>
        /// Draws the contents of a section: the projection lines unless slicing, the board cut
        /// contours with the given fill, then each component's cut contours with its own hatch.
        /// Nothing is drawn when the section has no projection data.
        /// </summary>
        private void RenderSectionInformation(IDocumentBoardData boardData,
                                              BoardRenderingContext context,
                                              BoardSectionInformation sectionInformation,
                                              bool sliceSection,
                                              FillStyle boardFillStyle,
                                              IReadOnlyDictionary<string, ComponentDisplaySettings>
                                                  componentDisplaySettings,
                                              double rotation)
        {
            if (sectionInformation?.SectionDrawing?.ProjectionData == null)
            {
                return;
            }

            // In slice mode only the cut contours are drawn.
            if (!sliceSection)
            {
                using (context.Wrapper.ProcessSnapItem(
                           SnapConsts.SectionProjection, SnapConsts.GroupInstanceTag))
                {
                    this.RenderingDrawingLines(context.Wrapper,
                        context.ComponentsLineStyle, sectionInformation.SectionDrawing.ProjectionData);
                }
            }

            this.RenderDrawingContours(context, sectionInformation.SectionDrawing.BoardSectionContours,
                context.ComponentsLineStyle, boardFillStyle);

            if (sectionInformation.SectionDrawing.ComponentSectionContours != null)
            {
                var components = this.GetComponentsByDesignators(boardData);

                foreach (var componentDesignator in
                         sectionInformation.SectionDrawing.ComponentSectionContours.Keys)
                {
                    // The hatch starts as the board fill and is replaced by the component's own
                    // hatching pattern when its settings define one.
                    var hatchStyle = boardFillStyle;

                    if (componentDisplaySettings != null &&
                        componentDisplaySettings.TryGetValue(componentDesignator, out var settings)
                        && settings.HatchingPattern != null)
                    {
                        hatchStyle = settings.HatchingPattern;
                    }

                    // Components on the bottom side get a mirrored hatch. Designators missing from
                    // the assembly keep the hatch unchanged.
                    if (components.ContainsKey(componentDesignator) &&
                        components[componentDesignator].BoardSide == BoardSide.Bottom)
                    {
                        hatchStyle = hatchStyle.Mirror();
                    }

                    // On WPF wrappers with a non-zero rotation, the hatch is cloned and its
                    // rotation reduced by the view rotation, so the shared settings object is not
                    // changed. For example, with a rotation of 30° a hatch at 45° is drawn at 15°.
                    if (context.Wrapper.IsWpf && rotation != 0.0)
                    {
                        hatchStyle = hatchStyle.Clone();

                        hatchStyle.Rotation -= rotation;
                    }

                    this.RenderDrawingContours(context,
                        sectionInformation.SectionDrawing.ComponentSectionContours[componentDesignator],
                        context.ComponentsLineStyle, hatchStyle);
                }
            }
        }

        /// <summary>
        /// Builds a live side view. Components are sorted by distance from the viewer and split at
        /// the board outline. The left part is drawn first, then the board-thickness rectangle,
        /// then the right part, so the board covers the left components and the right components
        /// cover the board.
        /// </summary>
        private void RenderSideBoardAssemblyDrawing(IDocumentBoardData boardData,
                                                    DrawingDocumentOptions documentOptions,
                                                    BoardRenderingContext context,
                                                    Rect? clipRect,
                                                    BoardAssemblyViewSide viewSide, string variant,
                                                    IReadOnlyDictionary<string, ComponentDisplaySettings>
                                                        componentDisplaySettings)
        {
            var boardAssemblyInformation = boardData.Assembly;

            // Project all components on the desired side.

            this.projectionService.GetComponentBodyProjectionOnSideView(
                viewSide, out var projectionSide, out var flipViewDirection);

            // Sorting by distance sets the paint order inside each part of the split, so nearer
            // components are drawn over farther ones.
            var sortedComponents =
                this.componentDisplayService.SortComponentsByDistanceFromViewerForSideView(
                    boardAssemblyInformation.ComponentTypes, projectionSide,
                    flipViewDirection);

            // Only the first item, the board outline, is taken; because the iterator is lazy, no
            // cutout approximation is computed.
            var boardOutline = this.GetBoardEdgesApproximation(boardData.BoardGeometry, boardOutlineOnly: true)
                .First();

            var leftComponents = new List<DrawingComponent>();
            var rightComponents = new List<DrawingComponent>();

            // Split components if they intersect with the board outline.

            this.componentDisplayService.SplitComponentsByContourForSideView(
                sortedComponents, boardOutline, projectionSide,
                flipViewDirection, leftComponents, rightComponents);

            // One finder is shared by both component passes below.
            var variantFinder = new VariantFinder(boardData, documentOptions);

            // Left side.

            this.RenderBoardComponentsOnSideView(context, clipRect, boardAssemblyInformation, leftComponents,
                projectionSide, flipViewDirection, variant,
                componentDisplaySettings, variantFinder);

            // The board rectangle sits between the two component passes, so it covers the left
            // components and is covered by the right ones.
            this.RenderBoardShapeOnSideView(context, boardAssemblyInformation, projectionSide);

            // Right side.

            this.RenderBoardComponentsOnSideView(context, clipRect, boardAssemblyInformation, rightComponents,
                projectionSide, flipViewDirection, variant, componentDisplaySettings, variantFinder);
        }
    }
}
