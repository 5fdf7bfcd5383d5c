/*
 * Draws two board views: the dissected (cross-section) view of fitted components and the flat
 * fabrication drawing of a single layer. In the dissected view, each component section is drawn
 * body by body and contour by contour. Each contour passes through a helper that pushes a
 * translation, plus a mirror when needed, around the draw. The section's snaps are gathered into
 * one snap group instance whose inflated bounds are merged into a running union passed by ref. The
 * fabrication drawing looks up the layer geometry and draws the board shape, then copper items,
 * cutout regions and board holes through RenderPrimitiveGeometry, which hands unis, arcs and
 * polygons to their own renderers with a chosen mode. For mask-inverted layers, the board shape is
 * drawn again at the end with no fill, and the collected snap instances then fill the caller's
 * snap data.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    partial class BoardRenderingService : IBoardRenderingService
    {
        #region Drawing methods

        #region Rendering of dissected board viewing components

        /// <summary>
        /// Draws every fitted component section of the variant and appends one snap group instance
        /// per section that produced snaps. When clipRect is set, a section is skipped if its
        /// component's bounds miss the clip rectangle. Each section's hatch is the per-designator
        /// HatchingPattern from componentDisplaySettings, scaled by downscale, when one exists;
        /// otherwise it is cutContourFillStyle. snapInstancesBounds grows by the union of every
        /// added group's inflated bounds.
        /// </summary>
        private void RenderDissectedBoardComponents(RenderingContext context, Rect? clipRect, DrawingDocument document, BoardSectionInformation sectionInformation, 
            double boardThickness, ComponentBodyProjectionSide projectionSide, LineStyle lineStyle, FillStyle fillStyle, FillStyle cutContourFillStyle, 
            Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, double downscale, bool flipViewDirection,
            ref Rect? snapInstancesBounds, List<DrawingSnapGroupInstance> snapInstances, string variant)
        {
            // One wrapper serves all sections, and RenderComponentSectionContour pushes and pops
            // its transforms on it for each contour.
            var wrapper = DrawingContextWrapper.Create(context, componentCompositionService);
            // The designator lookup is built only when clipping is needed; without a clip
            // rectangle it stays null and is never read, and every fitted section is drawn.
            var componentsDic = clipRect != null ? GetComponentsByDesignators(document) : null;

            // Sections whose designator IsNotFitted reports as not fitted in the given variant are
            // dropped before any drawing or snap collection.
            foreach (var section in sectionInformation.ComponentSections.Where(cs => !IsNotFitted(document, variant, cs.Designator)))
            {
                var designator = section.Designator;

                if (clipRect != null)
                {
                    // Every drawn section's designator is expected to be present in the lookup
                    // built from the document.
                    var comp = componentsDic[designator];
                    // The test uses the whole component's bounds, so a component that only partly
                    // overlaps the clip rectangle is still drawn in full.
                    if (!comp.Bounds.IntersectsWith(clipRect.Value))
                        continue;
                }

                // Snaps from all bodies and contours of this section go into this list and later
                // become a single snap group, one per designator.
                var snaps = new List<DrawingSnapPrimitive>();

                FillStyle hTmp = cutContourFillStyle;
                ComponentDisplaySettings compSett;
                if (componentDisplaySettings != null && componentDisplaySettings.TryGetValue(designator, out compSett) && compSett.HatchingPattern != null)
                    hTmp = new FillStyle(compSett.HatchingPattern, downscale);

                // The reversed hatch is only prepared for screen output, so the flips below never
                // happen for other outputs. hTmp is reset for each body, so a flip made for one
                // body does not carry into the next body of the same section.
                var opsiteHatch = context.ScreenDrawingContext == null ? null : TurnHatchedFillBackwards(hTmp);
                var sectionHatch = hTmp;
                foreach (var body in section.Bodies)
                {
                    hTmp = sectionHatch;
                    if (opsiteHatch != null)
                    {
                        // This is the same condition under which
                        // GetComponentSectionRenderTransforms mirrors a contour with
                        // ScaleTransform(1, -1), so mirrored bodies start from the reversed hatch.
                        if (section.BoardSide == BoardSide.Bottom && body.BodyType != DrawingComponentBodyType.ActualThickElement)
                            hTmp = opsiteHatch;

                        // A further reversal applies when projecting to the Right with an
                        // unflipped view, or to any other side with a flipped view. For example, a
                        // bottom-side modelled body seen from the Right with flipViewDirection
                        // false is reversed twice, once above and once here.
                        if (projectionSide == ComponentBodyProjectionSide.Right)
                        {
                            if (flipViewDirection == false)
                                hTmp = TurnHatchedFillBackwards(hTmp);
                        }
                        else
                            if (flipViewDirection == true)
                            hTmp = TurnHatchedFillBackwards(hTmp);
                    }

                    // Unflipped views draw contours from the largest OffsetAlongViewAxis down, so
                    // offsets 3, 1, 2 are drawn as 3, 2, 1, and flipped views draw 1, 2, 3. A
                    // contour drawn later lands over earlier ones. The query is deferred, so each
                    // of the two loops below sorts again.
                    var orderedContours = flipViewDirection == false ? 
                        body.Contours.OrderByDescending(x => x.OffsetAlongViewAxis) : 
                        body.Contours.OrderBy(x => x.OffsetAlongViewAxis);

                    // regular contours first, sections after - so selectable layers can be above the rest of the body
                    foreach (var contour in orderedContours)
                    {
                        if (contour.IsSection)
                            continue;

                        // Each contour is rendered on its own as a one-element array, so its
                        // geometry and snaps stay separate. The body's side and type are passed
                        // along to pick that body's transforms.
                        var geometry = GetComponentRenderedGeometry(context, out var snapsTmp, new[] { contour }, null, projectionSide, boardThickness, lineStyle, fillStyle, hTmp,
                            body.BoardSide, body.BodyType);
                        snaps.AddRange(snapsTmp);

                        RenderComponentSection(wrapper, geometry, section, projectionSide, flipViewDirection, document.BoardAssemblyInformation.BoardThickness);
                    }

                    foreach (var contour in orderedContours)
                    {
                        if (!contour.IsSection)
                            continue;

                        // Section contours are drawn twice: first with a plain white fill that
                        // covers whatever was drawn beneath, then again with the hatch on top. The
                        // snaps from both passes are added.
                        var geometry = GetComponentRenderedGeometry(context, out var snapsTmp, new[] { contour }, null, projectionSide, boardThickness, lineStyle, fillStyle, new FillStyle { Color = System.Windows.Media.Colors.White },
                            body.BoardSide, body.BodyType);
                        snaps.AddRange(snapsTmp);

                        RenderComponentSection(wrapper, geometry, section, projectionSide, flipViewDirection, document.BoardAssemblyInformation.BoardThickness);

                        geometry = GetComponentRenderedGeometry(context, out snapsTmp, new[] { contour }, null, projectionSide, boardThickness, lineStyle, fillStyle, hTmp,
                            body.BoardSide, body.BodyType);
                        snaps.AddRange(snapsTmp);

                        RenderComponentSection(wrapper, geometry, section, projectionSide, flipViewDirection, document.BoardAssemblyInformation.BoardThickness);
                    }
                }

                // A section that produced no snaps still gets drawn but adds no snap instance and
                // does not grow snapInstancesBounds.
                var bounds = snaps.Any() ? GetSnapsBounds(snaps) : (Rect?)null;

                if (bounds != null)
                {
                    // This adds a ComponentBounds rectangle snap with corners in the order
                    // top-left, top-right, bottom-right, bottom-left of the uninflated snap
                    // bounds.
                    snaps.Add(new DrawingSnapPrimitive
                        {
                            SnapType = DrawingSnapType.Rectangle,
                            SnapDesignation = DrawingSnapDesignation.ComponentBounds,
                            Points = new[] { bounds.Value.TopLeft, bounds.Value.TopRight, bounds.Value.BottomRight, bounds.Value.BottomLeft },
                        });

                    var groupBounds = bounds.Value;
                    // The inflated rectangle is used for the partitioning tree, for the instance
                    // bounds and for the running union, so all three agree.
                    groupBounds = InflateGroupBounds(groupBounds);

                    // The first group starts the union, and each later group widens it with
                    // Rect.Union.
                    if (snapInstancesBounds == null)
                        snapInstancesBounds = groupBounds;
                    else
                        snapInstancesBounds = Rect.Union(snapInstancesBounds.Value, groupBounds);

                    var snapGroup = new DrawingSnapGroup
                    {
                        SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snaps, groupBounds),
                        Snaps = snaps,
                    };

                    // Snaps are already in drawing coordinates, so the instance has zero
                    // translation, zero rotation and no view flip. The section designator serves
                    // as its Id.
                    var snapInstance = new DrawingSnapGroupInstance
                    {
                        Group = snapGroup,
                        Translation = new Vector(0, 0),
                        Rotation = 0,
                        FlipViewDirection = false,
                        Bounds = groupBounds,
                        Id = section.Designator
                    };

                    snapInstances.Add(snapInstance);
                }
            }
        }

        /// <summary>
        /// Draws each rendered geometry element of a section. For the Back projection the element
        /// order is reversed, which changes which element lands on top. Each element's transforms
        /// come from that element's own BoardSide and BodyType.
        /// </summary>
        private void RenderComponentSection(DrawingContextWrapper wrapper, IEnumerable<ComponentRenderedGeometry> geometry, BoardComponentSection componentSection, 
            ComponentBodyProjectionSide projectionSide, bool flipViewDirection, double boardThickness)
        {
            var orderedGeometry = geometry;
            var bottomSide = componentSection.BoardSide == BoardSide.Bottom;

            if (projectionSide == ComponentBodyProjectionSide.Back)
                orderedGeometry = orderedGeometry.Reverse();

            foreach (var geometryElement in orderedGeometry)
                RenderComponentSectionContour(wrapper, projectionSide, boardThickness, bottomSide, geometryElement);
        }

        /// <summary>
        /// The result is an iterator: a translation to the projected board origin, then a mirror
        /// for bottom-side bodies that are not ActualThickElement. It yields the same number of
        /// transforms every time it is enumerated with the same arguments.
        /// </summary>
        private IEnumerable<Transform> GetComponentSectionRenderTransforms(ComponentBodyProjectionSide projectionSide, double boardThickness,
            BoardSide boardSide, DrawingComponentBodyType bodyType)
        {
            // Projecting the origin (0, 0) gives the offset for this projection side, board side
            // and thickness, and every contour of the body is shifted by that offset.
            var translation = GetProjectedBoardPoint(new Point(0, 0), projectionSide, boardSide, boardThickness);

            var bottomSide = boardSide == BoardSide.Bottom;

            yield return new TranslateTransform(translation.X, translation.Y);

            // bottom contours are rendered onto the top side of the board
            // we need to flip them around the y axis so they would be matching top contours
            // also we need to handle only those contours that came from a real 3d model
            // because those contours without connected 3d model are manually crafted and are already flipped
            if (bottomSide && bodyType != DrawingComponentBodyType.ActualThickElement)
                yield return new ScaleTransform(1, -1);
        }

        /// <summary>
        /// The transform sequence is enumerated twice, once to push and once to pop. Because both
        /// passes yield the same count, the wrapper's transform stack is balanced after each
        /// contour.
        /// </summary>
        private void RenderComponentSectionContour(DrawingContextWrapper wrapper, ComponentBodyProjectionSide projectionSide, double boardThickness,
            bool componentOnBottomSide, ComponentRenderedGeometry contourGeometry)
        {
            var transforms = GetComponentSectionRenderTransforms(projectionSide, boardThickness, contourGeometry.BoardSide, contourGeometry.BodyType);
            foreach (var transform in transforms)
                wrapper.PushTransform(transform);

            // The geometry is drawn with the line and fill styles stored in the geometry itself
            // when it was built, not with styles chosen here.
            contourGeometry.Geometry.Draw(contourGeometry.LineStyle, contourGeometry.FillStyle);

            foreach (var transform in transforms)
                wrapper.PopTransform();
        }

        #endregion

        #region Rendering of fabrication board drawing

        /// <summary>
        /// Draws one fabrication layer. If the document has no geometry for layerV7Id, the method
        /// returns before drawing and leaves snapData untouched. Drawing order is board shape,
        /// copper items, cutout regions, board holes, then for mask-inverted layers an unfilled
        /// board shape on top. Snap instances come only from the board shape calls.
        /// </summary>
        public void RenderBoardFabricationDrawing(RenderingContext context, BoardSnapDataConstructionResult snapData, Rect? clipRect, DrawingDocument document, 
            uint layerV7Id, BoardFabricationViewDrawingMode drawingMode, BoardFabricationViewPolygonFillMode polygonFillMode, LineStyle boardShapeLineStyle, 
            LineStyle simplifiedDrawingLineStyle, Color fullDrawingColor, Color backgroundColor, FillStyle polygonHatchStyle)
        {
            BoardLayerPrimitivesGeometry layerPrimitivesGeometry;
            if (!document.BoardLayersGeometryInformation.GetLayerGeometry(layerV7Id, out layerPrimitivesGeometry))
                return;
            
            FillStyle boardShapeFillStyle;
            // A mask-inverted layer forces Full drawing mode and fills the board shape according
            // to polygonFillMode: fullDrawingColor when Filled, the hatch style when Hatched and
            // the background colour when Outline. Any other fill mode throws. Other layers always
            // get a background-coloured board.
            if (layerPrimitivesGeometry.Layer.MaskInverted)
            {
                // this should be true <=> this is the solder mask layer
                drawingMode = BoardFabricationViewDrawingMode.Full;
                if (polygonFillMode == BoardFabricationViewPolygonFillMode.Filled)
                    boardShapeFillStyle = new FillStyle { Color = fullDrawingColor };
                else if (polygonFillMode == BoardFabricationViewPolygonFillMode.Hatched)
                    boardShapeFillStyle = polygonHatchStyle;
                else if (polygonFillMode == BoardFabricationViewPolygonFillMode.Outline)
                    boardShapeFillStyle = new FillStyle { Color = backgroundColor };
                else
                    throw new Exception();
            }
            else
                boardShapeFillStyle = new FillStyle { Color = backgroundColor };

            // These accumulate only through RenderBoardShapeFlat, because RenderPrimitiveGeometry
            // takes no snap arguments.
            Rect? snapInstancesBounds = null;
            var snapInstances = new List<DrawingSnapGroupInstance>();
            RenderBoardShapeFlat(context, document.BoardFabricationInformation.BoardOutlineBounds, document.BoardFabricationInformation.BoardOutline, document.BoardFabricationInformation.Cutouts, boardShapeLineStyle, 
                boardShapeFillStyle, ref snapInstancesBounds, snapInstances);

            if (layerPrimitivesGeometry.Primitives != null)
            {
                // In the first pass, normal layers draw their copper items as Copper and
                // mask-inverted layers draw them as CopperCutout.
                var renderingMode = PrimitiveRenderingMode.Copper;
                if (layerPrimitivesGeometry.Layer.MaskInverted)
                    renderingMode = PrimitiveRenderingMode.CopperCutout;

                var primitives = layerPrimitivesGeometry.Primitives;
                // In Simplified mode tracks are moved to the front and the rest keep their
                // relative order, so [Pad, Track, Fill, Track] becomes [Track, Track, Pad, Fill].
                // Primitives drawn later appear over the tracks.
                if (drawingMode == BoardFabricationViewDrawingMode.Simplified)
                {
                    var tracksFirst = new List<BoardPrimitiveGeometry>();
                    tracksFirst.AddRange(primitives.Where(x => x.PrimitiveType == BoardPrimitiveType.Track));
                    tracksFirst.AddRange(primitives.Where(x => x.PrimitiveType != BoardPrimitiveType.Track));
                    primitives = tracksFirst;
                }

                // This is true only for mask-inverted layers not in Filled mode. In
                // RenderPrimitiveGeometry it forces contour rendering and the two-pass arcs, and
                // it also enables the board-hole pass below.
                var filledModeForData = layerPrimitivesGeometry.Layer.MaskInverted && polygonFillMode != BoardFabricationViewPolygonFillMode.Filled;

                // primitives
                foreach (var geom in primitives)
                {
                    foreach (var item in geom.CopperItems)
                    {
                        RenderPrimitiveGeometry(context, clipRect, geom.PrimitiveType, item, renderingMode, drawingMode,
                            polygonFillMode, simplifiedDrawingLineStyle, fullDrawingColor, backgroundColor, polygonHatchStyle, filledModeForData);
                    }
                }

                // regions (copper cut outs - regions with internal holes)
                renderingMode = PrimitiveRenderingMode.CopperCutout;
                // The modes are swapped compared with the first pass: cutout regions of normal
                // layers use CopperCutout, and those of mask-inverted layers use Copper.
                if (layerPrimitivesGeometry.Layer.MaskInverted)
                    renderingMode = PrimitiveRenderingMode.Copper;

                // Cutouts fall back to Outline only outside Full mode on layers rendered as
                // CopperCutout. Since mask-inverted layers were forced to Full, this affects
                // normal layers only; for example, a normal layer in Simplified Hatched mode gets
                // outlined cutouts.
                var regionPolygonFillMode = drawingMode != BoardFabricationViewDrawingMode.Full && renderingMode == PrimitiveRenderingMode.CopperCutout ?
                    BoardFabricationViewPolygonFillMode.Outline : polygonFillMode;
                foreach (var geom in layerPrimitivesGeometry.Primitives)
                {
                    foreach (var item in geom.CopperCutoutItems)
                    {
                        RenderPrimitiveGeometry(context, clipRect, geom.PrimitiveType, item, renderingMode, drawingMode,
                            regionPolygonFillMode, simplifiedDrawingLineStyle, fullDrawingColor, backgroundColor, polygonHatchStyle, filledModeForData);
                    }
                }

                // board holes
                if ((drawingMode == BoardFabricationViewDrawingMode.Full || filledModeForData) && !layerPrimitivesGeometry.Layer.IsSolderMask)
                {
                    // Holes are reached only in Full mode or with filledModeForData, and never on
                    // a solder mask layer. They always use the BoardHole rendering mode.
                    foreach (var geom in layerPrimitivesGeometry.Primitives)
                    {
                        foreach (var item in geom.BoardHoleItems)
                        {
                            RenderPrimitiveGeometry(context, clipRect, geom.PrimitiveType, item, PrimitiveRenderingMode.BoardHole, drawingMode,
                                polygonFillMode, simplifiedDrawingLineStyle, fullDrawingColor, backgroundColor, polygonHatchStyle, filledModeForData);
                        }
                    }
                }
            }

            // The second board shape pass uses a null fill, so it draws the outline over all
            // primitives already rendered on the mask-inverted layer.
            if (layerPrimitivesGeometry.Layer.MaskInverted)
                RenderBoardShapeFlat(context, document.BoardFabricationInformation.BoardOutlineBounds, document.BoardFabricationInformation.BoardOutline, document.BoardFabricationInformation.Cutouts, boardShapeLineStyle, null, 
                    ref snapInstancesBounds, snapInstances);

            if (snapData != null)
            {
                // With no snap instances collected, the tree is built over an empty Rect at the
                // origin, inflated like any group bounds.
                var globalBounds = snapInstancesBounds ?? new Rect();
                globalBounds = InflateGroupBounds(globalBounds);

                snapData.SnapsPartitioningTree = BuildTreeFromSnapGroupInstances(snapInstances, globalBounds);
                // The flat list holds the snaps of all instances built from the board shape calls,
                // copied into an array.
                snapData.AllSnaps = BuildSnapsFlatListFromSnapGroupInstances(snapInstances).ToArray();
            }
        }

        /// <summary>
        /// Draws one primitive item unless its bounds miss clipRect. It picks a uni rendering mode
        /// and then draws unis first, then arcs, then polygons, so polygons end up on top.
        /// </summary>
        private void RenderPrimitiveGeometry(RenderingContext context, Rect? clipRect, BoardPrimitiveType primitiveType, BoardPrimitiveGeometryItem item, PrimitiveRenderingMode mode,
            BoardFabricationViewDrawingMode drawingMode, BoardFabricationViewPolygonFillMode polygonFillMode, LineStyle simplifiedDrawingLineStyle, 
            Color fullDrawingColor, Color backgroundColor, FillStyle polygonHatchStyle, bool maskInvertedWithNonFilledBackground)
        {
            if (clipRect != null)
            {
                var itemB = GetPrimitiveGeometryItemBounds(item);
                if (!itemB.IntersectsWith(clipRect.Value))
                    return;
            }

            UniRenderingMode uniMode;
            // Full mode fills everything. Outside Full mode, tracks draw as lines and other
            // primitives draw as contours. For example, a pad in Simplified mode becomes a
            // Contour.
            if (drawingMode == BoardFabricationViewDrawingMode.Full)
                uniMode = UniRenderingMode.Filled;
            else if (primitiveType == BoardPrimitiveType.Track)
                uniMode = UniRenderingMode.Line;
            else
                uniMode = UniRenderingMode.Contour;

            // On mask-inverted layers without a filled background, every primitive type is drawn
            // as a contour.
            if (maskInvertedWithNonFilledBackground)
                uniMode = UniRenderingMode.Contour;

            // Fill primitives take their mode from polygonFillMode even in Full mode. For example,
            // Full mode with Outline still gives Contour, unless the mask flag has already forced
            // Contour.
            if (primitiveType == BoardPrimitiveType.Fill)
            {
                if (maskInvertedWithNonFilledBackground)
                    uniMode = UniRenderingMode.Contour;
                else
                {
                    switch (polygonFillMode)
                    {
                        case BoardFabricationViewPolygonFillMode.Filled:
                            uniMode = UniRenderingMode.Filled;
                            break;

                        case BoardFabricationViewPolygonFillMode.Hatched:
                            uniMode = UniRenderingMode.Hatched;
                            break;

                        case BoardFabricationViewPolygonFillMode.Outline:
                            uniMode = UniRenderingMode.Contour;
                            break;

                        default:
                            // A fill mode outside the three known values stops rendering with an
                            // exception.
                            throw new Exception();
                    }
                }
            }

            // unis have priority: we want to show traces even in full mode
            foreach (var uni in item.Unis)
                RenderPrimitiveUni(context, uni, mode, uniMode, simplifiedDrawingLineStyle, fullDrawingColor, backgroundColor, polygonHatchStyle);

            // arcs are drawn next, hopefully there are not many of them
            foreach (var arc in item.Arcs)
            {
                // we will draw the arc twice, first time with no outline, normal width, then again with outline on and 1px width
                // this way the only part that will outline the arc will be the inside part (around the normal rendering)
                if (maskInvertedWithNonFilledBackground)
                {
                    // Both passes use fixed Copper and CopperCutout modes whatever mode was passed
                    // in. Only the second pass inflates the thickness, by the simplified line
                    // thickness.
                    RenderPrimitiveArc(context, arc, PrimitiveRenderingMode.Copper, drawingMode, simplifiedDrawingLineStyle, 
                        fullDrawingColor, backgroundColor, thicknessInflationOnly:null);

                    RenderPrimitiveArc(context, arc, PrimitiveRenderingMode.CopperCutout, drawingMode, simplifiedDrawingLineStyle,
                        fullDrawingColor, backgroundColor, thicknessInflationOnly: simplifiedDrawingLineStyle.Thickness);
                }
                else
                    RenderPrimitiveArc(context, arc, mode, drawingMode, simplifiedDrawingLineStyle, fullDrawingColor, backgroundColor, thicknessInflationOnly:null);
            }

            // finally - polygons
            foreach (var poly in item.Polygons)
                RenderPrimitivePolygon(context, poly, mode, drawingMode, polygonFillMode, simplifiedDrawingLineStyle, fullDrawingColor, backgroundColor, polygonHatchStyle);
        }

        /// <summary>
        /// Draws one rounded-rectangle uni. Because &amp;&amp; binds tighter than ||, the test
        /// reads Line || (Filled &amp;&amp; Height == 2 * Radius). For example, a 10 × 2 filled uni
        /// with radius 1 becomes a line, while Hatched unis never do. The rest are drawn as a
        /// rounded rectangle centred at the origin, then rotated and translated into place.
        /// </summary>
        private void RenderPrimitiveUni(RenderingContext context, BoardGeometryUni uni, PrimitiveRenderingMode primitiveMode, UniRenderingMode uniMode, LineStyle simplifiedDrawingLineStyle, 
            Color fullDrawingColor, Color backgroundColor, FillStyle hatchFillStyle)
        {
            // render rounded rectangle uns via a line geometry - we have the function for drawing lines for uni with directions and radius
            // line geometry is also more memory efficient for memory
            if (uniMode == UniRenderingMode.Line || uniMode == UniRenderingMode.Filled && uni.Size.Height == uni.Radius * 2)
            {
                RenderUniAsLine(context, uni, primitiveMode, uniMode, simplifiedDrawingLineStyle, 
                    fullDrawingColor, backgroundColor);
                return;
            }

            var drawingContext = DrawingContextWrapper.Create(context, componentCompositionService);

            drawingContext.PushTranslateTransform(uni.Location.X, uni.Location.Y);
            // The direction vector gives the angle in degrees, so direction (0, 1) gives 90. The
            // rotation is pushed and popped only when the angle is not zero, which keeps the
            // pushes and pops matched.
            var angle = mathService.ToDegrees(Math.Atan2(uni.Direction.Y, uni.Direction.X));
            if (angle != 0)
                drawingContext.PushRotateTransform(angle);

            // The rectangle is centred on the origin, so a 10 × 4 uni becomes (-5, -2, 10, 4)
            // before the transforms place it.
            var rect = new Rect(uni.Size.Width * -0.5, uni.Size.Height * -0.5, uni.Size.Width, uni.Size.Height);

            LineStyle lineStyle = null;
            FillStyle fillStyle = null;

            var radius = uni.Radius;
            var halfOutlineInset = false;

            if (uniMode == UniRenderingMode.Filled)
                fillStyle = new FillStyle { Color = GetRenderingModeColor(primitiveMode, fullDrawingColor, backgroundColor) };
            else if (uniMode == UniRenderingMode.Hatched)
            {
                fillStyle = hatchFillStyle;
                lineStyle = simplifiedDrawingLineStyle;
                halfOutlineInset = true;
            }
            else if (uniMode == UniRenderingMode.Contour)
            {
                lineStyle = simplifiedDrawingLineStyle;
                fillStyle = new FillStyle { Color = backgroundColor };

                halfOutlineInset = true;
            }
            else
                throw new Exception();

            // Outlined modes shrink the rectangle and the corner radius by half the outline
            // thickness. With thickness 0.2 and radius 0.5, each side moves in by 0.1 and the
            // radius becomes 0.4. When the radius is not larger than the inset, for example a
            // sharp corner with radius 0, nothing is shrunk.
            if (halfOutlineInset)
            {
                var inset = simplifiedDrawingLineStyle.Thickness / 2;
                if (inset < radius)
                {
                    rect.Inflate(-inset, -inset);
                    radius -= inset;
                }
            }

            drawingContext.DrawRoundedRectangle(rect, new Size(radius, radius), lineStyle, fillStyle);

            if (angle != 0)
                drawingContext.PopTransform();
            // This pop undoes the translation pushed at the start of the method.
            drawingContext.PopTransform();
        }

        /// <summary>
        /// The uni becomes a centreline shortened by its radius at each end. Width 10 with radius 1
        /// gives local x from -4 to 4. Both points are rotated about the origin by the direction
        /// angle and then offset to the uni location.
        /// </summary>
        private void RenderUniAsLine(RenderingContext context, BoardGeometryUni uni, PrimitiveRenderingMode primitiveMode, UniRenderingMode uniMode, LineStyle simplifiedDrawingLineStyle, 
            Color fullDrawingColor, Color backgroundColor)
        {
            // we have the function for taking a rounded rectangle uni and turning it into a line (altering end points of the line by fixed offset
            // based on radius of the uni)
            var startPoint = new Point(uni.Size.Width * -0.5 + uni.Radius, 0);
            var endPoint = new Point(uni.Size.Width * 0.5 - uni.Radius, 0);
            var angle = mathService.ToDegrees(Math.Atan2(uni.Direction.Y, uni.Direction.X));
            startPoint = mathService.RotatePoint(startPoint, new Point(0, 0), angle);
            endPoint = mathService.RotatePoint(endPoint, new Point(0, 0), angle);
            startPoint.Offset(uni.Location.X, uni.Location.Y);
            endPoint.Offset(uni.Location.X, uni.Location.Y);

            LineStyle lineStyle;
            FillStyle fillStyle = null;
            // In Filled mode the stroke is as thick as twice the radius, which equals the uni
            // height on the path from RenderPrimitiveUni, and takes the colour of the rendering
            // mode. Line mode uses the simplified style with no fill.
            if (uniMode == UniRenderingMode.Filled)
            {
                lineStyle = new LineStyle
                {
                    Color = GetRenderingModeColor(primitiveMode, fullDrawingColor, backgroundColor),
                    Thickness = uni.Radius * 2
                };

                fillStyle = new FillStyle { Color = GetRenderingModeColor(primitiveMode, fullDrawingColor, backgroundColor) };
            }
            else
                lineStyle = simplifiedDrawingLineStyle;

            var geom = StreamGeometryWrapper.Create(context, componentCompositionService);
            // The figure is an open path with just two points, from startPoint to endPoint.
            geom.BeginFigure(startPoint, false, false);
            geom.LineTo(endPoint, true, false);

            geom.Draw(lineStyle, fillStyle);
        }

        /// <summary>
        /// Picks styles from the fill mode. Filled gets the rendering-mode colour with no outline.
        /// Outline gets a background fill with the simplified line. Hatched outlines the polygon
        /// and fills it with the hatch for Copper, or with the rendering-mode colour for other
        /// modes. An unknown fill mode throws.
        /// </summary>
        private void RenderPrimitivePolygon(RenderingContext context, BoardGeometryPolygon poly, PrimitiveRenderingMode mode, BoardFabricationViewDrawingMode drawingMode,
            BoardFabricationViewPolygonFillMode polygonFillMode, LineStyle simplifiedDrawingLineStyle, Color fullDrawingColor, 
            Color backgroundColor, FillStyle polygonHatchStyle)
        {
            LineStyle lineStyle = null;
            FillStyle fillStyle;
            if (polygonFillMode == BoardFabricationViewPolygonFillMode.Filled)
            {
                fillStyle = new FillStyle
                {
                    Color = GetRenderingModeColor(mode, fullDrawingColor, backgroundColor)
                };
            }
            else if (polygonFillMode == BoardFabricationViewPolygonFillMode.Outline)
            {
                fillStyle = new FillStyle
                {
                    Color = backgroundColor
                };

                lineStyle = simplifiedDrawingLineStyle;
            }
            else if (polygonFillMode == BoardFabricationViewPolygonFillMode.Hatched)
            {
                fillStyle = mode == PrimitiveRenderingMode.Copper ?
                    polygonHatchStyle : 
                    new FillStyle
                    {
                        Color = GetRenderingModeColor(mode, fullDrawingColor, backgroundColor)
                    };

                lineStyle = simplifiedDrawingLineStyle;
            }
            else
                throw new Exception();

            // All contours of the polygon go into one geometry that is drawn once with the chosen
            // styles.
            var geom = StreamGeometryWrapper.Create(context, componentCompositionService);
            foreach (var contour in poly.Contours)
            {
                // Empty contours are skipped, since First() would throw on an empty sequence.
                if (!contour.Any())
                    continue;

                // Every figure is begun with the third flag set. The second BeginFigure flag is
                // false only in Outline mode, and the first LineTo flag is false only in Filled
                // mode.
                geom.BeginFigure(contour.First(), polygonFillMode != BoardFabricationViewPolygonFillMode.Outline, true);
                foreach (var point in contour.Skip(1))
                    geom.LineTo(point, polygonFillMode != BoardFabricationViewPolygonFillMode.Filled, false);
            }

            geom.Draw(lineStyle, fillStyle);
        }

        #endregion

        #endregion
    }
}
