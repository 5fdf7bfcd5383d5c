/*
 * Draws drill symbols at board holes and the side-section drawing of a board with its components,
 * and records a snap group for each drawn item. Both RenderDrillSymbols and
 * RenderBoardSectionDrawing grow a shared ref Rect? of snap bounds and append
 * DrawingSnapGroupInstance entries to one list. The section drawing takes one of two paths. If the
 * section has no SectionDrawing, it draws the components, the dissected board outline and the
 * dissected components. Otherwise it renders the stored projection and contours and builds
 * rectangle snaps from each component's projected bounds; if snapData is given, the collected
 * groups then become a partitioning tree and a flat snap list.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using System;
using System.Windows;
using System.Linq;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using System.Collections.Generic;
using EDP;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardRenderingService : IBoardRenderingService
    {
        /// <summary>
        /// Draws one symbol per hole that passes the layer-pair filter and adds one snap group per
        /// drawn hole. A hole whose symbol box misses clipRect is neither drawn nor snapped;
        /// snapsBounds and snapInstances are accumulators shared with the caller.
        /// </summary>
        private void RenderDrillSymbols(RenderingContext context, Rect? clipRect, DrawingDocument document, DrillLayerPair layerPair, double scale, ViewSide viewSide, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapInstances)
        {
            DrillTableLogic logic = document.DrillTableLogic;
            // The index of each hole group selects its assigned symbol, so symbol assignment
            // follows the grouping order. Each group is filtered by IsPassHole for this layer pair
            // and turned into an array, so the filter runs once.
            var holes = logic.GetGroupedHoles(document.DrillTableInformation.Holes)
                .Select((group, i) => Tuple.Create(logic.GetAssignedSymbol(i), (IEnumerable<LayerStackBoardHole>)IsPassHole(layerPair, group).ToArray()))
                .ToArray();
            // Sizes are divided by the view scale so symbols keep the same size on the page; scale
            // 2 gives factor 0.5, so a symbol of size 4 becomes 2 drawing units. A scale of zero
            // gives an infinite factor.
            double inverseScaleFactor = 1 / scale;
            // Built once outside the loops and shared by every symbol drawn in this call.
            LineStyle transformedLineStyle = new LineStyle(logic.SymbolLineStyle, inverseScaleFactor);
            FontStyle originalFontStyle = logic.SymbolFontStyle;
            DrawingContextWrapper contextWrapper = DrawingContextWrapper.Create(context, componentCompositionService);
            foreach (Tuple<DrillSymbolData, IEnumerable<LayerStackBoardHole>> layerPairData in holes)
            {
                DrillSymbolData itemData = layerPairData.Item1;
                // Symbols are laid out in a square box whose side is the symbol size.
                Vector unscaledSize = new Vector(itemData.SymbolSize, itemData.SymbolSize);
                Vector scaledSize = unscaledSize * inverseScaleFactor;

                foreach (LayerStackBoardHole hole in layerPairData.Item2)
                {
                    if (clipRect != null)
                    {
                        // The box is centred on the hole: centre (10,10) with a scaled size of 2
                        // gives a 2 by 2 rect starting at (9,9).
                        Rect bounds = new Rect(hole.CenterPoint - scaledSize * 0.5, (Size)scaledSize);
                        if (!bounds.IntersectsWith(clipRect.Value))
                        {
                            continue;
                        }
                    }
                    Vector position = hole.CenterPoint.ToVector();

                    // Rotates 180 degrees about the hole centre, mirroring X on the back view.
                    // Matrix calls append in order, so the mirror sits between the two
                    // translations and the centre stays fixed. With centre (5,0) on the back view,
                    // point (6,0) goes to (1,0), (-1,0), (1,0) and back to (6,0), so only vertical
                    // offsets flip.
                    Matrix mx = Matrix.Identity;
                    mx.Translate(-position.X, -position.Y);
                    mx.Rotate(180);
                    if (viewSide == ViewSide.Back)
                    {
                        mx.Scale(-1, +1);
                    }
                    mx.Translate(position.X, position.Y);
                    MatrixTransform transform = new MatrixTransform(mx);

                    // A drawer is made per hole with that hole's transform and disposed right
                    // after its symbol is drawn; GetTextSize lets it measure symbol text.
                    using (DrawingContextWrapperDrawer drawer = new DrawingContextWrapperDrawer(contextWrapper, GetTextSize, transform))
                    {
                        DrillSymbolHelper.DrawSymbol(itemData.SymbolCode, position, scaledSize, drawer, transformedLineStyle, originalFontStyle);
                    }

                    List<DrawingSnapPrimitive> snaps = new List<DrawingSnapPrimitive>();
                    // MakeSnapsForHoleGeometry and BuildSnapGroupForHole take a DrawingBoardHole,
                    // so four fields of the layer-stack hole are copied into one. The snaps follow
                    // the hole geometry, not the drawn symbol.
                    DrawingBoardHole holeCopy = new DrawingBoardHole()
                    {
                        CenterPoint = hole.CenterPoint,
                        Designator = hole.Designator,
                        HoleSize = hole.HoleSize,
                        StateHoleType = hole.StateHoleType
                    };
                    MakeSnapsForHoleGeometry(snaps, holeCopy, true);
                    // Receives the shared bounds by reference, next to the new group.
                    DrawingSnapGroupInstance snapGroupInstance = BuildSnapGroupForHole(holeCopy, snaps, ref snapsBounds);
                    snapInstances.Add(snapGroupInstance);
                }
            }
        }

        /// <summary>
        /// Measures text through the text caching service, formatted black and left-aligned, and
        /// returns only its width and height as a vector.
        /// </summary>
        private Vector GetTextSize(String text, FontStyle fontStyle)
        {
            IFormattedText result = this.textCachingService.GetFormattedText(text, fontStyle, Colors.Black, Contracts.HorizontalAlignment.Left);

            return new Vector(result.Width, result.Height);
        }

        /// <summary>
        /// Rect is a value type, so Inflate changes only this copy. It grows each side by 1:
        /// (0,0,10,10) becomes (-1,-1,12,12).
        /// </summary>
        private Rect InflateGroupBounds(Rect bounds)
        {
            bounds.Inflate(1, 1);
            return bounds;
        }

        public void RenderBoardSectionDrawing(RenderingContext context, BoardSnapDataConstructionResult snapData, Rect? clipRect, DrawingDocument document,
            BoardSectionView sectionView, BoardSectionInformation sectionInformation, double cuttingLineOffset, BoardSectionPositioningMode positioningMode,
            bool flipViewDirection, bool sliceSection, String label, LineStyle boardLineStyle,
            FillStyle boardFillStyle, LineStyle componentsLineStyle, FillStyle componentsFillStyle,
            FillStyle cutContourFillStyle, double labelTopMargin, FontStyle labelFontStyle, Dictionary<String, ComponentDisplaySettings> componentDisplaySettings, String variant, double downscale)
        {
            VariantFinder variantFinder = new VariantFinder(document);
            ComponentBodyProjectionSide backSideProjection;
            // Horizontal sections project components onto their right side and vertical sections
            // onto their back; any other mode throws.
            switch (positioningMode)
            {
                case BoardSectionPositioningMode.Horizontal:
                    backSideProjection = ComponentBodyProjectionSide.Right;
                    break;
                case BoardSectionPositioningMode.Vertical:
                    backSideProjection = ComponentBodyProjectionSide.Back;
                    break;
                default:
                    throw new Exception();
            }
            // Components are sorted by distance from the viewer and then limited to those shown in
            // the variant. For a Back projection the flip flag is inverted, and the same inverted
            // flag is passed again further down.
            DrawingComponent[] sortedComponents = SortComponentsByDistanceFromViewerForSideView(document.BoardAssemblyInformation.ComponentTypes,
                backSideProjection, (backSideProjection == ComponentBodyProjectionSide.Back) ? !flipViewDirection : flipViewDirection).Where(c => variantFinder.IsShowInVariant(c.Designator, variant)).ToArray();
            
            List<DrawingComponent> nonDissectedComponents = new List<DrawingComponent>();
            List<DrawingComponent> dissectedComponents = new List<DrawingComponent>();

            // Only when not slicing are components split by a cutting line at the given offset,
            // reaching to double.MaxValue along the other axis. When slicing, both lists stay
            // empty.
            if (!sliceSection)
            {
                Point start, end;
                switch (positioningMode)
                {
                    case BoardSectionPositioningMode.Horizontal:
                        start = new Point(cuttingLineOffset, 0);
                        end = new Point(cuttingLineOffset, double.MaxValue);
                        break;
                    case BoardSectionPositioningMode.Vertical:
                        start = new Point(0, cuttingLineOffset);
                        end = new Point(double.MaxValue, cuttingLineOffset);
                        break;
                    default:
                        throw new Exception();
                }
                // Components that already have a section in sectionInformation are left out of the
                // split; repeated designators collapse in the set.
                HashSet<String> dissectedComponentDesignators = new HashSet<String>(sectionInformation.ComponentSections.Select(x => x.Designator));

                // The split sorts the remaining components into the non-dissected and dissected
                // lists declared above.
                SplitComponentsByContourForSideView(sortedComponents.Where(x => !dissectedComponentDesignators.Contains(x.Designator)), new Point[] { start, end }, backSideProjection, (backSideProjection == ComponentBodyProjectionSide.Back) ? !flipViewDirection : flipViewDirection, nonDissectedComponents, dissectedComponents);
            }
            
            Rect? snapsBounds = null;
            List<DrawingSnapGroupInstance> snapGroups = new List<DrawingSnapGroupInstance>();
            // With no SectionDrawing the section is built from components and board contours here;
            // otherwise the drawing stored in sectionInformation is rendered.
            if (sectionInformation.SectionDrawing == null)
            {
                if (!sliceSection)
                {
                    // Components the cutting line does not cross are drawn whole, in the sorted
                    // order, before the board outline.
                    this.RenderBoardComponentsOnSideView(document, context, clipRect, document.BoardAssemblyInformation, nonDissectedComponents, backSideProjection, (backSideProjection == ComponentBodyProjectionSide.Back) ? !flipViewDirection : flipViewDirection, componentsLineStyle, componentsFillStyle, ref snapsBounds, snapGroups, null, componentDisplaySettings, variantFinder);
                }

                DrawDissectedBoardOutline(context, sectionInformation, boardLineStyle, boardFillStyle, cutContourFillStyle, ref snapsBounds, snapGroups);

                // Cut faces of components are filled with the same style as the board's cut
                // contour.
                FillStyle cutComponent_fillStyle = cutContourFillStyle;
                this.RenderDissectedBoardComponents(context, clipRect, document, sectionInformation, 
                    document.BoardAssemblyInformation.BoardThickness, backSideProjection, componentsLineStyle, componentsFillStyle, 
                    cutComponent_fillStyle, componentDisplaySettings, downscale, flipViewDirection, ref snapsBounds, snapGroups, variant);
            }
            else
            {
                this.RenderSectionInformation(context, document, sectionInformation, sliceSection, componentsLineStyle, componentsFillStyle, cutContourFillStyle, componentDisplaySettings, downscale, ref snapsBounds, snapGroups);

                // Snaps in this path cover the non-dissected components plus every sorted
                // component with at least one section contour.
                List<DrawingComponent> componentsList = new List<DrawingComponent>();
                componentsList.AddRange(nonDissectedComponents);
                componentsList.AddRange(sortedComponents.Where(x => sectionInformation.SectionDrawing.ComponentSectionContours.ContainsKey(x.Designator) && sectionInformation.SectionDrawing.ComponentSectionContours[x.Designator].Count() > 0));
                BuildSnapsForSectionView(context, sectionView, componentsList, ref snapsBounds, snapGroups);
            }

            if (snapData != null)
            {
                // With no snaps the bounds start as the zero rect at the origin and are inflated
                // to (-1,-1,2,2).
                Rect bounds = InflateGroupBounds(snapsBounds ?? new Rect());

                snapData.SnapsPartitioningTree = BuildTreeFromSnapGroupInstances(snapGroups, bounds);
                snapData.AllSnaps = BuildSnapsFlatListFromSnapGroupInstances(snapGroups).ToArray();
            }
        }

        /// <summary>
        /// Draws each contour as a closed figure built from its segment points. The first point
        /// starts the figure and each later point adds a line to it; null contours draw nothing.
        /// </summary>
        private void RenderDrawingContours(RenderingContext context, IEnumerable<DrawingContour> contours, LineStyle lineStyle, FillStyle fillStyle)
        {
            if (contours != null)
            {
                foreach (DrawingContour contour in contours)
                {
                    StreamGeometryWrapper wrapper = StreamGeometryWrapper.Create(context, componentCompositionService);
                    bool first = false;
                    foreach (DrawingPolySegment segment in contour.Segments)
                    {
                        if (!first)
                        {
                            wrapper.BeginFigure(segment.Point, true, true);
                            first = true;
                        }
                        else
                        {
                            wrapper.LineTo(segment.Point, true, true);
                        }
                    }
                    wrapper.Draw(lineStyle, fillStyle);
                }
            }
        }

        /// <summary>
        /// Returns the component's projected body bounds in section-view coordinates, with X along
        /// the view and Y as height. The positioning mode and flip flag choose the assembly view
        /// side, which then gives the projection side.
        /// </summary>
        private Rect GetComponentProjectionBoundsForSectionView(BoardSectionView view, DrawingComponent component)
        {
            BoardSectionPositioningMode positioningMode = view.PositioningMode;
            bool flipViewDirection = view.FlipViewDirection;

            BoardAssemblyViewSide side;
            // The four branches cover both flip values for the two modes, so only another
            // positioning mode reaches the throw.
            if (positioningMode == BoardSectionPositioningMode.Horizontal && !flipViewDirection)
            {
                side = BoardAssemblyViewSide.Right;
            }
            else if (positioningMode == BoardSectionPositioningMode.Horizontal && flipViewDirection)
            {
                side = BoardAssemblyViewSide.Left;
            }
            else if (positioningMode == BoardSectionPositioningMode.Vertical && flipViewDirection)
            {
                side = BoardAssemblyViewSide.Back;
            }
            else if (positioningMode == BoardSectionPositioningMode.Vertical && !flipViewDirection)
            {
                side = BoardAssemblyViewSide.Front;
            }
            else
            {
                throw new Exception();
            }

            ComponentBodyProjectionSide projectionSide;
            bool effectiveFlip;
            GetComponentBodyProjectionOnSideView(side, out projectionSide, out effectiveFlip);

            double compHeight = component.ParentComponentType.Height;
            Rect compBodyBoundingBox = component.ParentComponentType.BodiesBoundingBox;
            double compMinZ = component.ParentComponentType.MinZ;
            double boardThickness = view.Document.BoardAssemblyInformation.BoardThickness;

            // The axis-aligned bounds of the rotated body box are used, so a 2 by 6 box rotated 90
            // degrees spans 6 by 2.
            compBodyBoundingBox = new RotateTransform(component.Rotation).TransformBounds(compBodyBoundingBox);

            Rect result = new Rect();

            // A Back projection takes the box's X extent and a Right projection its Y extent. Any
            // other projection side leaves the zero rect.
            if (component.BoardSide == BoardSide.Top)
            {
                if (projectionSide == ComponentBodyProjectionSide.Back)
                {
                    result = new Rect(compBodyBoundingBox.Left, compMinZ, compBodyBoundingBox.Width, compHeight);
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    result = new Rect(compBodyBoundingBox.Top, compMinZ, compBodyBoundingBox.Height, compHeight);
                }
            }
            else
            {
                if (projectionSide == ComponentBodyProjectionSide.Back)
                {
                    // Bottom-side bodies are placed below the board. With thickness 1.6, height 2
                    // and MinZ 0, Y runs from -3.6 to -1.6, ending at the board's underside.
                    result = new Rect(compBodyBoundingBox.Left, -boardThickness - compHeight - compMinZ, compBodyBoundingBox.Width, compHeight);
                }
                else if (projectionSide == ComponentBodyProjectionSide.Right)
                {
                    result = new Rect(compBodyBoundingBox.Top, -boardThickness - compHeight - compMinZ, compBodyBoundingBox.Height, compHeight);
                }
            }

            // Only the X of the projected location is used; the vertical placement already comes
            // from the Z values above.
            Point componentPosition = GetProjectedBoardPoint(component.Location, projectionSide, component.BoardSide, boardThickness);
            result = new TransformGroup()
            {
                Children =
                    {
                        new TranslateTransform(componentPosition.X, 0)
                    }
            }.TransformBounds(result);

            return result;
        }

        /// <summary>
        /// Adds one rectangle snap per component, from its projected bounds. Each snap gets its own
        /// group and tree, and an instance with no translation or rotation because the projection
        /// is already in drawing coordinates. The instance Id is the designator, and the shared
        /// bounds grow by a union.
        /// </summary>
        private void BuildSnapsForSectionView(RenderingContext context, BoardSectionView view, IEnumerable<DrawingComponent> components, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapGroups)
        {
            foreach (DrawingComponent component in components)
            {
                List<DrawingSnapPrimitive> snaps = new List<DrawingSnapPrimitive>();
                Rect projection = GetComponentProjectionBoundsForSectionView(view, component);
                DrawingSnapPrimitive componentBounds = new DrawingSnapPrimitive()
                {
                    SnapType = DrawingSnapType.Rectangle,
                    SnapDesignation = DrawingSnapDesignation.ComponentBounds,
                    Points = new Point[] {
                        projection.TopLeft,
                        projection.TopRight,
                        projection.BottomRight,
                        projection.BottomLeft
                    }
                };
                snaps.Add(componentBounds);
                DrawingSnapGroup snapGroup = new DrawingSnapGroup() 
                {
                    SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snaps, projection),
                    Snaps = snaps
                };
                DrawingSnapGroupInstance instance = new DrawingSnapGroupInstance()
                {
                    Group = snapGroup,
                    Translation = new Vector(0, 0),
                    Rotation = 0,
                    FlipViewDirection = false,
                    Bounds = projection,
                    Id = component.Designator
                };
                snapGroups.Add(instance);

                if (snapsBounds == null)
                {
                    snapsBounds = projection;
                }
                else
                {
                    snapsBounds = Rect.Union(snapsBounds.Value, projection);
                }
            }
        }

        /// <summary>
        /// Nothing is drawn when ProjectionData is null. The projection is drawn only when not
        /// slicing. Board and component cut contours use boardFillStyle, which the caller passes as
        /// the cut contour fill.
        /// </summary>
        private void RenderSectionInformation(RenderingContext context, DrawingDocument document, BoardSectionInformation sectionInformation, bool sliceSection, LineStyle lineStyle, FillStyle fillStyle, FillStyle boardFillStyle, Dictionary<String, ComponentDisplaySettings> componentDisplaySettings, double downscale, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snaps)
        {
            if (sectionInformation.SectionDrawing.ProjectionData != null)
            {
                if (!sliceSection)
                {
                    RenderingProjectionDrawing(context, lineStyle, fillStyle, sectionInformation.SectionDrawing.ProjectionData, ref snapsBounds, snaps, "SectionProjection");
                }
                RenderDrawingContours(context, sectionInformation.SectionDrawing.BoardSectionContours, lineStyle, boardFillStyle);

                if (sectionInformation.SectionDrawing.ComponentSectionContours != null)
                {
                    Dictionary<String, DrawingComponent> componentsByDesignators = GetComponentsByDesignators(document);
                    foreach (String designator in sectionInformation.SectionDrawing.ComponentSectionContours.Keys)
                    {
                        FillStyle fillStyleToUse = boardFillStyle;
                        ComponentDisplaySettings settings;
                        // A component with a hatching pattern in its display settings gets a fill
                        // built from that pattern and downscale; otherwise the board fill is used.
                        if (componentDisplaySettings != null && componentDisplaySettings.TryGetValue(designator, out settings))
                        {
                            if (settings.HatchingPattern != null)
                            {
                                fillStyleToUse = new FillStyle(settings.HatchingPattern, downscale);
                            }
                        }

                        if (componentsByDesignators.ContainsKey(designator) && componentsByDesignators[designator].BoardSide == BoardSide.Bottom)
                        {
                            // Bottom-side components get their hatch turned only when the context
                            // has no screen drawing context; on screen the fill is kept as chosen.
                            fillStyleToUse = context.ScreenDrawingContext == null ? fillStyleToUse : TurnHatchedFillBackwards(fillStyleToUse); 
                        }
                        RenderDrawingContours(context, sectionInformation.SectionDrawing.ComponentSectionContours[designator], lineStyle, fillStyleToUse);
                    }
                }
            }
        }

        /// <summary>
        /// True only when the component has a variation in this variant and that variation is eDNP;
        /// no variation means fitted.
        /// </summary>
        private bool IsNotFitted(DrawingDocument document, String variant, String designator)
        {
            TVariationKind variationKind;
            if (ComponentHasVariation(document, variant, designator, out variationKind))
            {
                return variationKind == TVariationKind.eDNP;
            }
            return false;
        }

        /// <summary>
        /// The board contour is drawn with outline and fill. The cut contour is first filled with
        /// the board fill and no outline, then drawn again with the cut fill and outline, so the
        /// cut fill lies over the board fill. Each rect then gets a named snap group.
        /// </summary>
        private void DrawDissectedBoardOutline(RenderingContext context, BoardSectionInformation sectionInformation, LineStyle boardLineStyle, FillStyle boardFillStyle, FillStyle cutContourFillStyle, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapInstances)
        {
            DrawingContextWrapper contextWrapper = DrawingContextWrapper.Create(context, componentCompositionService);

            contextWrapper.DrawRectangle(sectionInformation.BoardContour, boardLineStyle, boardFillStyle);
            contextWrapper.DrawRectangle(sectionInformation.BoardCutContour, null, boardFillStyle);
            contextWrapper.DrawRectangle(sectionInformation.BoardCutContour, boardLineStyle, cutContourFillStyle);

            MakeSnapsForRect(sectionInformation.BoardContour, "Board Contour", ref snapsBounds, snapInstances);
            MakeSnapsForRect(sectionInformation.BoardCutContour, "Board Cut Contour", ref snapsBounds, snapInstances);
        }

        private FillStyle TurnHatchedFillBackwards(FillStyle fill)
        {
            // Fills without a hatching pattern are returned as the same instance. Hatched fills
            // are cloned, so the caller's style is not changed.
            if (fill.Pattern != HatchingPattern.None)
            {
                FillStyle result = fill.Clone();
                // Works out to minus the rotation minus 90, so a hatch at 45 degrees becomes -135
                // degrees.
                result.Rotation = result.Rotation - 2 * result.Rotation - 90;
                return result;
            }
            return fill;
        }

        private Dictionary<String, DrawingComponent> GetComponentsByDesignators(DrawingDocument document)
        {
            Dictionary<String, DrawingComponent> result = new Dictionary<String, DrawingComponent>();
            foreach (DrawingComponentType type in document.BoardAssemblyInformation.ComponentTypes)
            {
                foreach (DrawingComponent component in type.Components)
                {
                    // Dictionary.Add throws if two components share a designator, so designators
                    // must be unique across all component types.
                    result.Add(component.Designator, component);
                }
            }
            return result;
        }
    }
}
