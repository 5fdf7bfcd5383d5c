/*
 * Draws assembly-view board content and builds the snap data that goes with each drawn object. The
 * content covers overlay silkscreen primitives that are not part of a component, drill holes, the
 * flat board outline with its cutouts, and per-component-type geometry. For holes and the outline,
 * snap primitives are gathered into a list and their bounds are measured. They are then indexed in
 * a quad tree inside a DrawingSnapGroup and wrapped in a DrawingSnapGroupInstance with no
 * translation or rotation, which is added to the caller's list. A ref Rect? carries the running
 * union of all instance bounds across calls, and the small bounds helpers for arcs, unis and
 * polygons let holes be culled against the clip rectangle before drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using PCB;
using QuadTreeLib;
using WinCopyPaste.Proxies;
using Constants = Melnotro.Designer.PcbDrawing.Constants;
using DrawingBoardHoleType = Melnotro.Designer.PcbDrawing.Contracts.DrawingBoardHoleType;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardRenderingService : IBoardRenderingService
    {
        /// <summary>
        /// Draws the overlay layer of the viewed side into the bounds clip, skipping every
        /// primitive flagged InComponent; each copper item of the rest is rendered in Copper mode
        /// with full detail and filled polygons, using the components line style color as stroke
        /// and white as the second color.
        /// </summary>
        private void RenderBoardAssemblySilkScreen(RenderingContext context, DrawingContextWrapper wrapper, Rect? clipRect, DrawingDocument document, BoardAssemblyViewSide viewSide, LineStyle componentsLineStyle,
            FillStyle componentsFillStyle, StreamGeometryWrapper boundsClip)
        {
            // Top maps to the top overlay layer; any other view side value maps to the bottom
            // overlay layer.
            uint silkScreenLayerTv7Id = (viewSide == BoardAssemblyViewSide.Top) ? Constants.TopOverlayLayerTv7Id : Constants.BottomOverlayLayerTv7Id;
            
            // Nothing is drawn without a clip geometry, without layer geometry information, or
            // when the chosen overlay layer has no geometry.
            if (boundsClip == null || document.BoardLayersGeometryInformation == null
                || !document.BoardLayersGeometryInformation.HasLayerGeometry(silkScreenLayerTv7Id))
                return;
            
            if (document.BoardLayersGeometryInformation.GetLayerGeometry(silkScreenLayerTv7Id,
                out var board_layer_primitives_geometry))
            {
                // The clip pushed here stays in force for every primitive drawn below and is
                // removed by the PopClip at the end of this block, so the two calls must stay
                // paired.
                wrapper.PushClip(boundsClip);
                foreach (var primitiveGeometry in board_layer_primitives_geometry.Primitives
                    .Where(primitiveGeometry => !primitiveGeometry.InComponent))
                {
                    foreach (var geometryItem in primitiveGeometry.CopperItems)
                    {
                        RenderPrimitiveGeometry(context, clipRect, primitiveGeometry.PrimitiveType, geometryItem, PrimitiveRenderingMode.Copper, BoardFabricationViewDrawingMode.Full,
                            BoardFabricationViewPolygonFillMode.Filled, componentsLineStyle, componentsLineStyle.Color, Colors.White, componentsFillStyle);
                    }
                }

                wrapper.PopClip();
            }
        }

        /// <summary>
        /// Adds the snaps for one hole to snapDataList. A round hole, unless centerOnly is set,
        /// gets a full-circle arc snap followed by a center point snap; other hole types, or
        /// centerOnly, get only the center point snap.
        /// </summary>
        private void MakeSnapsForHoleGeometry(List<DrawingSnapPrimitive> snapDataList, DrawingBoardHole hole, bool centerOnly = false)
        {
            if (!centerOnly && hole.StateHoleType == TExtendedHoleType.eRound)
            {
                // no filled geometry for round hole -> add snap of arc
                double halfSize = hole.HoleSize / 2.0;
                Point holeCenter = hole.CenterPoint;


                // Start, end and middle all sit at the same point on the +X side of the circle,
                // which describes a closed circle. For example, a hole of size 0.8 centred at
                // (10,5) gives radius 0.4 and all three points at (10.4,5).
                Vector snapOffset = new Vector(1, 0) * halfSize;
                Point startPoint = holeCenter + snapOffset;
                Point endPoint = holeCenter + snapOffset;
                Point middlePoint = holeCenter + snapOffset;
                double radius = halfSize;
                var arcSnapData = new DrawingSnapPrimitive
                {
                    Arc = new DrawingSnapPrimitiveArc
                    {
                        Center = holeCenter,
                        StartPoint = startPoint,
                        EndPoint = endPoint,
                        MiddlePoint = middlePoint,
                        Radius = radius,
                    },
                    SnapType = DrawingSnapType.Arc,
                };
                snapDataList.Add(arcSnapData);
            }

            DrawingSnapPrimitive centerSnap = new DrawingSnapPrimitive
            {
                SnapType = DrawingSnapType.Point,
                Points = new Point[] { hole.CenterPoint }
            };
            snapDataList.Add(centerSnap);
        }

        /// <summary>
        /// Returns the union of the bounds of every arc, uni and polygon in the item. The first
        /// shape found replaces the default rect instead of being unioned with it, so the result is
        /// not stretched to include the origin. An item with no shapes returns the zero-size rect
        /// at (0,0).
        /// </summary>
        private Rect GetPrimitiveGeometryItemBounds(BoardPrimitiveGeometryItem geometryItem)
        {
            // One flag is shared by all three loops, so whichever shape type comes first seeds the
            // bounds.
            bool firstTime = true;
            Rect bounds = new Rect();
            foreach (var arc in geometryItem.Arcs)
            {
                Rect arcBounds = GetBoardGeometryArcBounds(arc);
                if (firstTime)
                {
                    bounds = arcBounds;
                    firstTime = false;

                }
                else
                {
                    bounds.Union(arcBounds);
                }

            }

            foreach (var uni in geometryItem.Unis)
            {
                Rect uniBounds = GetBoardGeometryUniBounds(uni);
                if (firstTime)
                {
                    bounds = uniBounds;
                    firstTime = false;
                }
                else
                {
                    bounds.Union(uniBounds);
                }
            }

            foreach (var polygon in geometryItem.Polygons)
            {
                Rect polygonBounds = GetBoardGeometryPolygonBounds(polygon);
                if (firstTime)
                {
                    bounds = polygonBounds;
                    firstTime = false;
                }
                else
                {
                    bounds.Union(polygonBounds);
                }
            }

            return bounds;
        }

        /// <summary>
        /// Uses the full circle's square whatever the arc's sweep, which gives a box that never
        /// underestimates the arc. For example, center (2,3) with radius 1 gives the box from (1,2)
        /// to (3,4).
        /// </summary>
        private Rect GetBoardGeometryArcBounds(BoardGeometryArc arc)
        {
            Point center = arc.Center;
            Vector vecRadius = new Vector(arc.Radius, arc.Radius);
            return new Rect(center - vecRadius, center + vecRadius);
        }

        /// <summary>
        /// Takes the two opposite corners of the uni's size box centred on the origin and turns
        /// both by the direction angle about the origin. It then builds the rect spanning them and
        /// moves it to the uni's location. For example, size (4,2), direction (1,0) and location
        /// (10,10) give angle 0, corners (-2,-1) and (2,1), and the final rect (8,9) to (12,11).
        /// </summary>
        private Rect GetBoardGeometryUniBounds(BoardGeometryUni uni)
        {
            var halfSize = (Vector) uni.Size * 0.5;

            var top_left = (Point) (-halfSize);
            var bottom_right = (Point) halfSize;

            // Atan2 yields the direction angle in radians, which is passed through
            // mathService.ToDegrees before the two RotatePoint calls below.
            double angle = mathService.ToDegrees(Math.Atan2(uni.Direction.Y, uni.Direction.X));

            top_left = mathService.RotatePoint(top_left, new Point(), angle);
            bottom_right = mathService.RotatePoint(bottom_right, new Point(), angle);

            var uni_rect = new Rect(top_left, bottom_right);
            uni_rect.Offset((Vector) uni.Location);

            return uni_rect;
        }

        /// <summary>
        /// Unions a zero-size rect at every point of every contour, so the result is the
        /// axis-aligned box of all vertices. A polygon with no points returns the zero-size rect at
        /// (0,0).
        /// </summary>
        private Rect GetBoardGeometryPolygonBounds(BoardGeometryPolygon polygon)
        {
            Rect bounds = new Rect();
            bool firstTime = true;
            foreach (var contour in polygon.Contours)
            {
                foreach (var polyPoint in contour)
                {
                    if (firstTime)
                    {
                        bounds = new Rect(polyPoint, new Size());
                        firstTime = false;
                    }
                    else
                    {
                        bounds.Union(new Rect(polyPoint, new Size()));
                    }
                }
            }

            return bounds;
        }

        /// <summary>
        /// Draws each hole that passes the display-mode filters and builds one snap group instance
        /// per drawn hole, extending snapsBounds with each one. For example, with minHoleSize 0.3,
        /// a 0.2 hole is skipped in MinimumDiameter mode and drawn in the other modes.
        /// </summary>
        private void RenderBoardHolesForAssemblyDrawing(RenderingContext context, Rect? clipRect, IEnumerable<DrawingBoardHole> holes, HoleDisplayMode holeDisplayMode,
            double minHoleSize, LineStyle holeLineStyle, FillStyle holeFillStyle, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapInstances)
        {
            foreach (var hole in holes)
            {
                if (holeDisplayMode == HoleDisplayMode.MinimumDiameter && hole.HoleSize < minHoleSize)
                {
                    continue;
                }

                BoardPrimitiveType holePrimitiveType;
                switch (hole.HoleType)
                {
                    case DrawingBoardHoleType.Pad: holePrimitiveType = BoardPrimitiveType.Pad; break;
                    case DrawingBoardHoleType.Via:
                    {
                        if (holeDisplayMode == HoleDisplayMode.ShowOnlyPads)
                            continue;
                        holePrimitiveType = BoardPrimitiveType.Via;
                        break;
                    }
                    // Any hole type other than Pad or Via raises an exception and stops the whole
                    // loop.
                    default: throw new Exception();
                }

                List<DrawingSnapPrimitive> holeSnaps = new List<DrawingSnapPrimitive>();
                foreach (var geometryItem in hole.Geometry)
                {
                    // With a clip rectangle, a geometry item whose bounds miss it is not drawn;
                    // with a null clip every item is drawn.
                    if (clipRect != null)
                    {
                        var itemBounds = GetPrimitiveGeometryItemBounds(geometryItem);
                        if (!itemBounds.IntersectsWith(clipRect.Value))
                            continue;
                    }

                    // Null is passed as the clip because culling against clipRect has already been
                    // done just above; holes are drawn in Simplified mode with a black stroke and
                    // the fill style color.
                    RenderPrimitiveGeometry(context, null, holePrimitiveType, geometryItem, PrimitiveRenderingMode.Copper, BoardFabricationViewDrawingMode.Simplified,
                        BoardFabricationViewPolygonFillMode.Filled, holeLineStyle, Colors.Black, holeFillStyle.Color, holeFillStyle);
                }

                // Snaps are built after the drawing loop and do not depend on culling, so a hole
                // whose geometry was all culled still gets its snap instance.
                MakeSnapsForHoleGeometry(holeSnaps, hole);
                var snapInstance = BuildSnapGroupForHole(hole, holeSnaps, ref snapsBounds);
                snapInstances.Add(snapInstance);
            }
        }

        /// <summary>
        /// Relies on snapDataList being non-empty, because currentInstanceBounds.Value is read
        /// unconditionally; MakeSnapsForHoleGeometry always adds at least the center snap. The
        /// instance uses zero translation and rotation, and its Id is "Hole: " followed by the
        /// designator.
        /// </summary>
        private DrawingSnapGroupInstance BuildSnapGroupForHole(DrawingBoardHole hole, List<DrawingSnapPrimitive> snapDataList, ref Rect? snapsBounds)
        {
            Rect? currentInstanceBounds = !snapDataList.Any() ? (Rect?) null : GetSnapsBounds(snapDataList);

            // The first instance seeds the running bounds; every later one is unioned into them.
            if (!snapsBounds.HasValue)
            {
                snapsBounds = currentInstanceBounds;
            }
            else
            {
                snapsBounds = Rect.Union(snapsBounds.Value, currentInstanceBounds.Value);
            }

            var snapGroup = new DrawingSnapGroup
            {
                SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snapDataList, currentInstanceBounds.Value),
                Snaps = snapDataList,
            };

            var snapInstance = new DrawingSnapGroupInstance
            {
                Group = snapGroup,
                Translation = new Vector(),
                Rotation = 0.0,
                FlipViewDirection = false,
                Bounds = currentInstanceBounds.Value,
                Id = "Hole: " + hole.Designator
            };

            return snapInstance;
        }

        /// <summary>
        /// returns polygonal approximation of board 
        /// </summary>
        /// <param name="board"></param>
        /// <param name="boardOutlineOnly"> if True return only board outline polygon, otherwise returns
        /// board with cut outs </param>
        /// <returns></returns>
        private IEnumerable<IEnumerable<Point>> GetBoardEdgesApproximation(BoardAssemblyInformation board,
            bool boardOutlineOnly = false)
        {
            // The outer outline is always yielded first, and when cutouts are requested each one
            // follows in order. Each contour is turned into an array as it is yielded, but the
            // sequence itself is lazy, so the geometry service is called only while a caller
            // enumerates.
            yield return geometryService.GetContourPolylineApproximationForIntersectionTest(board.BoardOutline.Segments).ToArray();
            if (!boardOutlineOnly)
            {
                foreach (var cutout in board.Cutouts)
                {
                    yield return geometryService.GetContourPolylineApproximationForIntersectionTest(cutout.Segments).ToArray();
                }
            }
        }

        /// <summary>
        /// Builds one stream geometry holding the outline and every cutout, collects contour snaps
        /// for each, and draws it once. It then registers a single snap group instance with the Id
        /// "Board Outline".
        /// </summary>
        private void RenderBoardShapeFlat(RenderingContext context, Rect boardBounds, DrawingContour boardOutline, IEnumerable<DrawingContour> cutouts, LineStyle lineStyle,
            FillStyle fillStyle, ref Rect? snapsBounds, List<DrawingSnapGroupInstance> snapInstances)
        {
            StreamGeometryWrapper streamGeometryWrapper = StreamGeometryWrapper.Create(context, componentCompositionService);

            List<DrawingSnapPrimitive> snapsDataList = new List<DrawingSnapPrimitive>();

            polygonRenderingHelper.RenderPolySegments(streamGeometryWrapper, boardOutline.Segments, true);
            MakeSnapsForContour(snapsDataList, boardOutline.Segments, null, true);

            foreach (var cutout in cutouts)
            {
                polygonRenderingHelper.RenderPolySegments(streamGeometryWrapper, cutout.Segments, true);

                MakeSnapsForContour(snapsDataList, cutout.Segments, null, true);
            }

            // Instance bounds start from the inflated board bounds and grow to cover each snap's
            // bounds, so the quad tree root built below contains every snap.
            var currentInstanceBounds = boardBounds;
            currentInstanceBounds = InflateGroupBounds(currentInstanceBounds);
            foreach (var snap_data in snapsDataList)
            {
                currentInstanceBounds = Rect.Union(snap_data.Bounds, currentInstanceBounds);
            }

            if (!snapsBounds.HasValue)
            {
                snapsBounds = currentInstanceBounds;
            }
            else
            {
                snapsBounds = Rect.Union(snapsBounds.Value, currentInstanceBounds);
            }

            // Drawn only after all contours have been added, so the outline and cutouts are drawn
            // as a single geometry.
            streamGeometryWrapper.Draw(lineStyle, fillStyle);

            var snapGroup = new DrawingSnapGroup
            {
                SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snapsDataList, currentInstanceBounds),
                Snaps = snapsDataList,
            };

            var snapInstance = new DrawingSnapGroupInstance
            {
                Group = snapGroup,
                Translation = new Vector(),
                Rotation = 0.0,
                FlipViewDirection = false,
                Bounds = currentInstanceBounds,
                Id = "Board Outline"
            };

            snapInstances.Add(snapInstance);
        }

        /// <summary>
        /// Picks the geometry source for a component type. Default falls back from body projections
        /// to silkscreen contours to the copper bounding box, so it always reaches a builder. Each
        /// specific source tries only its own data and, when that data is missing or empty, falls
        /// through to an empty list.
        /// </summary>
        private IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometry(RenderingContext context, out DrawingSnapGroup snapGroup,
            DrawingComponentType componentType, ComponentBodyProjectionSide projectionSide, bool flipViewDirection, double boardThickness, double componentRotationX,
            double componentRotationZ, BoardSide componentBoardSide, LineStyle lineStyle, FillStyle fillStyle, ComponentGeometrySource componentGeometrySource)
        {
            // The out parameter has to be set on every path, including the break paths that return
            // the empty list, so it starts at its default here.
            snapGroup = default(DrawingSnapGroup);

            switch (componentGeometrySource)
            {
                case ComponentGeometrySource.Default:
                {
                    if (componentType.Bodies != null && componentType.Bodies.Any())
                        return MakeComponentTypeGeometryFromBodyProjections(context, out snapGroup, componentType,
                            projectionSide,
                            flipViewDirection, boardThickness, componentBoardSide, componentRotationX, componentRotationZ, lineStyle, fillStyle);

                    if (componentType.Silkscreen != null && componentType.Silkscreen.Any())
                        return MakeComponentTypeGeometryFromContours(
                            context, out snapGroup, componentType, componentType.Silkscreen, lineStyle, fillStyle);

                    return MakeComponentTypeGeometryFromCopperBoundingBox(
                        context, out snapGroup, componentType, lineStyle, fillStyle);
                }

                case ComponentGeometrySource.BodyProjection:
                {
                    if (componentType.Bodies != null && componentType.Bodies.Any())
                        return MakeComponentTypeGeometryFromBodyProjections(context, out snapGroup, componentType,
                            projectionSide,
                            flipViewDirection, boardThickness, componentBoardSide, componentRotationX, componentRotationZ, lineStyle, fillStyle);

                    break;
                }
                // Same as BodyProjection except simpleMode is true, which drops the detail drawing
                // lines.
                case ComponentGeometrySource.BodyProjectionSimple:
                {
                    if (componentType.Bodies != null && componentType.Bodies.Any())
                        return MakeComponentTypeGeometryFromBodyProjections(context, out snapGroup, componentType,
                            projectionSide,
                            flipViewDirection, boardThickness, componentBoardSide, componentRotationX, componentRotationZ, lineStyle, fillStyle, simpleMode: true);

                    break;
                }

                case ComponentGeometrySource.SilkScreen:
                {
                    if (componentType.Silkscreen != null && componentType.Silkscreen.Any())
                        return MakeComponentTypeGeometryFromContours(
                            context, out snapGroup, componentType, componentType.Silkscreen, lineStyle, fillStyle);

                    break;
                }
                // Always builds from the copper bounding box, with no check on the type's data.
                case ComponentGeometrySource.BoundingBox:
                {
                    return MakeComponentTypeGeometryFromCopperBoundingBox(
                        context, out snapGroup, componentType, lineStyle, fillStyle);
                }

                case ComponentGeometrySource.AssemblyDrawing:
                {
                    if (componentType.AssemblyDrawing != null && componentType.AssemblyDrawing.Any())
                        return MakeComponentTypeGeometryFromContours(context, out snapGroup, componentType, componentType.AssemblyDrawing, lineStyle, fillStyle);

                    break;
                }
            }

            // Reached when the chosen source has no data or the source value has no case above;
            // snapGroup keeps its default.
            return new List<ComponentRenderedGeometry>();
        }

        /// <summary>
        /// Top returns the top drawing whatever the rotations or flip. Right and Back pick from a
        /// list of projections, chosen by flip and by whether the alternative list exists, and
        /// match on exact equality of both rotation angles. When no entry matches, FirstOrDefault
        /// returns null, and any other side throws.
        /// </summary>
        private ComponentBodyProjection GetBodyAssemblyDrawing(DrawingComponentBody body, ComponentBodyProjectionSide projectionSide,
            BoardSide componentBoardSide, bool flipViewDirection, double componentRotationX, double componentRotationZ)
        {
            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Top:
                    return body.AssemblyDrawingTop;
                case ComponentBodyProjectionSide.Right:
                    // When flipped, the left-side drawings are used if present; otherwise, or when
                    // not flipped, the right-side list is searched.
                    if (flipViewDirection && body.AssemblyDrawingsLeft != null)
                        return body.AssemblyDrawingsLeft.FirstOrDefault(x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);
                    else
                        return body.AssemblyDrawingsRight.FirstOrDefault(x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);
                case ComponentBodyProjectionSide.Back:
                    // When not flipped, the front drawings are used if present; otherwise, or when
                    // flipped, the back list is searched.
                    if (!flipViewDirection && body.AssemblyDrawingsFront != null)
                        return body.AssemblyDrawingsFront.FirstOrDefault(x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);
                    else
                        return body.AssemblyDrawingsBack.FirstOrDefault(x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);
            }

            throw new Exception();
        }

        /// <summary>
        /// Gathers rendered geometry and snaps from each body that has a matching projection, then
        /// appends one ComponentBounds rectangle snap. A snap group is built only when the bodies
        /// produced snaps; otherwise snapGroup is null and the appended rectangle snap is not kept
        /// anywhere.
        /// </summary>
        private IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometryFromBodyProjections(RenderingContext context, out DrawingSnapGroup snapGroup,
            DrawingComponentType componentType, ComponentBodyProjectionSide projectionSide, bool flipViewDirection, double boardThickness, BoardSide componentBoardSide,
            double componentRotationX, double componentRotationZ, LineStyle lineStyle, FillStyle fillStyle, bool simpleMode=false)
        {
            var componentRenderedGeometry = new List<ComponentRenderedGeometry>();
            var snapsDataList = new List<DrawingSnapPrimitive>();
            foreach (var body in componentType.Bodies)
            {
                var bodyAssemblyDrawing = GetBodyAssemblyDrawing(body, projectionSide, componentBoardSide, flipViewDirection, componentRotationX, componentRotationZ);
                if (bodyAssemblyDrawing != null)
                {
                    // In simple mode, null detail lines are passed so only the projected contours
                    // are produced.
                    IEnumerable<DrawingLine> detailDrawingLines = simpleMode ? null : bodyAssemblyDrawing.DetailDrawingLines;
                    // Contours go out in ascending order of OffsetAlongViewAxis, or in descending
                    // order when the view direction is flipped.
                    IOrderedEnumerable<DrawingProjectedContour> bodyContours = flipViewDirection
                        ? bodyAssemblyDrawing.Contours.OrderByDescending(x => x.OffsetAlongViewAxis)
                        : bodyAssemblyDrawing.Contours.OrderBy(x => x.OffsetAlongViewAxis);
                    IEnumerable<DrawingSnapPrimitive> contanersSnapsDataList;
                    foreach (var componentRenderedGeometries in GetComponentRenderedGeometry(context,
                        out contanersSnapsDataList, bodyContours,
                        detailDrawingLines,
                        projectionSide, boardThickness, lineStyle, fillStyle,
                        null, componentBoardSide: body.BoardSide, bodyType: body.BodyType))
                    {
                        componentRenderedGeometry.Add(componentRenderedGeometries);
                    }

                    snapsDataList.AddRange(contanersSnapsDataList);
                }
            }

            Rect? snapsBounds = !snapsDataList.Any() ? (Rect?) null : GetSnapsBounds(snapsDataList);
            // When the bodies gave no snaps, the rectangle falls back to the union of the type's
            // bounding boxes. The fallback argument is evaluated on every call, even when
            // snapsBounds has a value.
            Rect componentBounds = snapsBounds.GetValueOrDefault(GetComponentTypeBoundsForSnap(componentType));
            snapsDataList.Add(new DrawingSnapPrimitive
            {
                SnapType = DrawingSnapType.Rectangle,
                SnapDesignation = DrawingSnapDesignation.ComponentBounds,
                Points = new Point[] { componentBounds.TopLeft, componentBounds.TopRight, componentBounds.BottomRight, componentBounds.BottomLeft }
            });

            // The group bounds come from the body snaps, and the appended rectangle equals those
            // bounds, so after inflation the tree root covers every snap in the list.
            if (snapsBounds.HasValue)
            {
                Rect group_bounds = snapsBounds.Value;
                group_bounds = InflateGroupBounds(group_bounds);
                snapGroup = new DrawingSnapGroup
                {
                    SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snapsDataList, group_bounds),
                    Snaps = snapsDataList,
                };
            }
            else
            {
                snapGroup = null;
            }

            return componentRenderedGeometry;
        }

        /// <summary>
        /// Unions each snap's Bounds through the geometry service; callers check that the list is
        /// non-empty before calling.
        /// </summary>
        private Rect GetSnapsBounds(IEnumerable<DrawingSnapPrimitive> snaps)
        {
            return geometryService.UnionNonEmptyRectangles(snaps.Select((x) => x.Bounds));
        }

        /// <summary>
        /// Unions the bodies, silkscreen, assembly drawing and top copper bounding boxes through
        /// the same non-empty union used for snaps.
        /// </summary>
        private Rect GetComponentTypeBoundsForSnap(DrawingComponentType componentType)
        {
            return geometryService.UnionNonEmptyRectangles(new Rect[]
            {
                componentType.BodiesBoundingBox, 
                componentType.SilkscreenBoundingBox,
                componentType.AssemblyDrawingBoundingBox,
                componentType.TopCopperBoundingBox
            });
        }

        /// <summary>
        /// Builds a quad tree rooted at the board bounds and inserts every instance in enumeration
        /// order.
        /// </summary>
        private QuadTreeLib.QuadTree<DrawingSnapGroupInstance> BuildTreeFromSnapGroupInstances(IEnumerable<DrawingSnapGroupInstance> instances, Rect boardBounds)
        {
            var tree = new QuadTreeLib.QuadTree<DrawingSnapGroupInstance>(boardBounds);
            foreach (var instance in instances)
            {
                tree.Insert(instance);
            }

            return tree;
        }

        /// <summary>
        /// Builds a quad tree rooted at groupBounds; callers in this class pass bounds built as a
        /// union over the snaps themselves, inflated in some cases, so every inserted snap lies
        /// inside the root.
        /// </summary>
        private QuadTreeLib.QuadTree<DrawingSnapPrimitive> BuildTreeFromPrimitiveSnaps(IEnumerable<DrawingSnapPrimitive> snaps, Rect groupBounds)
        {
            var tree = new QuadTreeLib.QuadTree<DrawingSnapPrimitive>(groupBounds);
            foreach (var snap in snaps)
            {
                tree.Insert(snap);
            }

            return tree;
        }

        /// <summary>
        /// Reads the public properties of Colors by reflection, picks one with the shared rnd
        /// generator at an index from zero up to but not including the property count, and reads it
        /// statically by passing a null target.
        /// </summary>
        private Color RandomColor()
        {
            var fields = typeof(Colors).GetProperties();
            var item = rnd.Next(fields.Length);
            return (Color) fields[item].GetValue(null, null);
        }
    }
}
