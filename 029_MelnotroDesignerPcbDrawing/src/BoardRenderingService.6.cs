/*
 * Turns component contours, detail lines and copper bounding boxes into stream geometries and snap
 * primitives for a flat board view. MakeComponentTypeGeometries walks component types by height
 * and filters the visible components. It builds each type's geometry once per (type, geometry
 * source) key through AddComponentTypeGeometry, recording the snap group the first time a key is
 * built. RenderBoardComponentsFlat then passes those geometries, the shared snap dictionary and
 * any BOM grouping on to RenderComponentTypeGeometries. MakeSnapsForContour is the common snap
 * builder: it walks a closed contour of line and arc segments, starting from the end of the last
 * segment, and emits point, line and arc snaps, optionally through a transform.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.DataStructures;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Pair = System.Tuple<Melnotro.Designer.PcbDrawing.Contracts.DrawingComponentType, System.Collections.Generic.List<Melnotro.Designer.PcbDrawing.BoardRenderingService.ComponentGeometry>>;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardRenderingService : IBoardRenderingService
    {
        /// <summary>
        /// Builds one geometry per projected contour and one per detail line, all tagged with the
        /// given board side and body type. Section contours get sectionFillStyle and the others get
        /// fillStyle. Only contours produce snaps, and only those snaps pass through the section
        /// render transforms.
        /// </summary>
        [NotNull]
        private IEnumerable<ComponentRenderedGeometry> GetComponentRenderedGeometry([CanBeNull] RenderingContext context,
            out IEnumerable<DrawingSnapPrimitive> snapData, [NotNull] IEnumerable<DrawingProjectedContour> contours,
            [CanBeNull] IEnumerable<DrawingLine> detailLines, ComponentBodyProjectionSide projectionSide, double boardThickness,
            LineStyle lineStyle, FillStyle fillStyle, FillStyle sectionFillStyle, BoardSide boardSide,
            DrawingComponentBodyType bodyType)
        {
            var geometryList = new List<ComponentRenderedGeometry>();
            var snapDataList = new List<DrawingSnapPrimitive>();

            var renderTransforms = GetComponentSectionRenderTransforms(projectionSide, boardThickness, boardSide, bodyType);

            GeneralTransformGroup transformGroup = new GeneralTransformGroup();
            // The transforms are added in reverse because a GeneralTransformGroup applies its
            // children in order, so the last transform returned by
            // GetComponentSectionRenderTransforms is the first one applied to each snap point.
            foreach (Transform renderTransform in renderTransforms.Reverse())
            {
                transformGroup.Children.Add(renderTransform);
            }

            foreach (DrawingProjectedContour contour in contours)
            {
                FillStyle currentGeometryFillStyle = contour.IsSection ? sectionFillStyle : fillStyle;
                LineStyle currentGeometryLineStyle = lineStyle;

                var geometry = StreamGeometryWrapper.Create(context, componentCompositionService);

                // Snap points go through transformGroup here, while RenderPolySegments below draws
                // the segments as they are.
                MakeSnapsForContour(snapDataList, contour.Segments, transformGroup);

                polygonRenderingHelper.RenderPolySegments(geometry, contour.Segments);

                geometryList.Add(new ComponentRenderedGeometry
                {
                    BoardSide = boardSide,
                    BodyType = bodyType,
                    Geometry = geometry,
                    IsSection = contour.IsSection,
                    LineStyle = currentGeometryLineStyle,
                    FillStyle = currentGeometryFillStyle,
                });
            }

            // Detail lines are optional. Each becomes its own two-point geometry with the
            // non-section styles and adds no snaps.
            if (detailLines != null)
            {
                foreach (var detailLine in detailLines)
                {
                    var geometry = StreamGeometryWrapper.Create(context, componentCompositionService);
                    geometry.BeginFigure(detailLine.Start, true, false);
                    geometry.LineTo(detailLine.End, true, true);

                    geometryList.Add(new ComponentRenderedGeometry
                    {
                        BoardSide = boardSide,
                        BodyType = bodyType,
                        Geometry = geometry,
                        IsSection = false,
                        LineStyle = lineStyle,
                        FillStyle = fillStyle
                    });
                }
            }

            snapData = snapDataList;
            return geometryList;
        }

        /// <summary>
        /// Appends snap primitives for one closed contour to snapDataList, passing each through
        /// transform when one is given. A line segment adds a point snap at its vertex and a line
        /// snap from the previous end. An arc segment adds a line snap from the previous end to its
        /// start, an arc snap, point snaps at both ends and, with includeArcCenters, one at the
        /// center. Example: a square of line segments A, B, C, D yields eight snaps, starting with
        /// point A and line D–A.
        /// </summary>
        private void MakeSnapsForContour(
            [NotNull] List<DrawingSnapPrimitive> snapDataList,
            [NotNull] IEnumerable<DrawingPolySegment> contour,
            [CanBeNull] GeneralTransform transform = null,
            bool includeArcCenters = false)
        {
            Point? prevPoint = null;
            int segmentIndex = 0;
            foreach (DrawingPolySegment drawingPolySegment in contour)
            {
                // On the first segment, prevPoint is seeded from the end of the contour's last
                // segment, so the closing edge back to the start also becomes a line snap.
                // LastOrDefault enumerates the contour a second time for this.
                if (segmentIndex == 0)
                {
                    var lastSegment = contour.LastOrDefault();
                    if (lastSegment != null)
                    {
                        if (lastSegment.Kind == PolySegmentKind.Line)
                        {
                            prevPoint = lastSegment.Point;
                        }
                        else if (lastSegment.Kind == PolySegmentKind.Arc)
                        {
                            // For a last segment that is an arc, its end is p2 as computed by
                            // GetArcPoints.
                            Point p1, p2, midPoint;
                            polygonRenderingHelper.GetArcPoints(lastSegment.Point, lastSegment.Center,
                                lastSegment.Angle1, lastSegment.Angle2, lastSegment.Radius,
                                out p1, out p2, out midPoint);

                            prevPoint = p2;
                        }
                        else
                        {
                            // Only Line and Arc kinds are handled; any other kind of last segment
                            // throws.
                            throw new Exception();
                        }
                    }
                    else
                    {
                        // Reached only when the last element is null. The first segment's own
                        // point is then used as the previous end.
                        prevPoint = drawingPolySegment.Point;
                    }
                }

                if (drawingPolySegment.Kind == PolySegmentKind.Arc)
                {
                    Debug.Assert(prevPoint != null, "prevPoint != null");

                    Point p1, p2, midPoint;
                    polygonRenderingHelper.GetArcPoints(drawingPolySegment.Point, drawingPolySegment.Center,
                        drawingPolySegment.Angle1, drawingPolySegment.Angle2, drawingPolySegment.Radius,
                        out p1, out p2, out midPoint);

                    // This line snap covers the straight edge from the previous end to the start
                    // of the arc.
                    var beforeArcPoint = new DrawingSnapPrimitive()
                    {
                        SnapType = DrawingSnapType.Line,
                        Points = new[] {prevPoint.Value, p1},
                    };

                    DrawingSnapPrimitive for1 = beforeArcPoint;
                    if (transform != null)
                    {
                        for1 = drawingSnappingService.TransformSnap(beforeArcPoint, p => transform.Transform(p));
                    }
                    snapDataList.Add(for1);

                    // prevPoint moves to the arc end so the next segment's line snap starts there.
                    prevPoint = p2;

                    var arc = new DrawingSnapPrimitive
                    {
                        Arc = new DrawingSnapPrimitiveArc
                        {
                            Center = drawingPolySegment.Center,
                            StartPoint = p1,
                            EndPoint = p2,
                            MiddlePoint = midPoint,
                            Radius = mathService.Distance(p1, drawingPolySegment.Center),
                        },
                        SnapType = DrawingSnapType.Arc
                    };

                    DrawingSnapPrimitive for2 = arc;
                    if (transform != null)
                    {
                        for2 = drawingSnappingService.TransformSnap(arc, p => transform.Transform(p));
                    }
                    snapDataList.Add(for2);

                    var startPoint = new DrawingSnapPrimitive
                    {
                        SnapType = DrawingSnapType.Point,
                        Points = new[] {p1}
                    };

                    DrawingSnapPrimitive for3 = startPoint;
                    if (transform != null)
                    {
                        for3 = drawingSnappingService.TransformSnap(startPoint, p => transform.Transform(p));
                    }
                    snapDataList.Add(for3);

                    var endPoint = new DrawingSnapPrimitive
                    {
                        SnapType = DrawingSnapType.Point,
                        Points = new[] {p2}
                    };

                    DrawingSnapPrimitive for4 = endPoint;
                    if (transform != null)
                    {
                        for4 = drawingSnappingService.TransformSnap(endPoint, p => transform.Transform(p));
                    }
                    snapDataList.Add(for4);

                    if (includeArcCenters)
                    {
                        var arcCenter = new DrawingSnapPrimitive()
                        {
                            SnapType = DrawingSnapType.Point,
                            Points = new[] {drawingPolySegment.Center}
                        };

                        var arcCenterTransformed = arcCenter;
                        if (transform != null)
                            arcCenterTransformed = drawingSnappingService.TransformSnap(arcCenter, p => transform.Transform(p));
                        snapDataList.Add(arcCenterTransformed);
                    }
                }
                else
                {
                    // A line segment's Point is its vertex. The line snap below runs from the
                    // previous end to it, and that vertex then becomes the previous end.
                    var point = new DrawingSnapPrimitive
                    {
                        SnapType = DrawingSnapType.Point,
                        Points = new[] {drawingPolySegment.Point}
                    };

                    var pointTransformed = point;
                    if (transform != null)
                        pointTransformed = drawingSnappingService.TransformSnap(point, p => transform.Transform(p));
                    snapDataList.Add(pointTransformed);


                    var linePoint = new DrawingSnapPrimitive
                    {
                        SnapType = DrawingSnapType.Line,
                        Points = new[] {prevPoint.Value, drawingPolySegment.Point}
                    };

                    var linePointTransformed = linePoint;
                    if (transform != null)
                        linePointTransformed = drawingSnappingService.TransformSnap(linePoint,
                            p => transform.Transform(p));
                    snapDataList.Add(linePointTransformed);

                    prevPoint = drawingPolySegment.Point;
                }
                segmentIndex++;
            }
        }

        /// <summary>
        /// Builds untransformed top-side geometries from the type's contours, together with a snap
        /// group. The group holds the contour snaps plus a ComponentBounds rectangle, indexed by a
        /// partitioning tree. When the contours yield no snaps, snapGroup is null and the
        /// rectangle, computed from GetComponentTypeBoundsForSnap, is not kept anywhere.
        /// </summary>
        [NotNull]
        private IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometryFromContours(
            [CanBeNull] RenderingContext context, out DrawingSnapGroup snapGroup,
            [NotNull] DrawingComponentType componentType, [NotNull] IEnumerable<DrawingContourWithThickness> contours,
            LineStyle lineStyle,
            FillStyle fillStyle)
        {
            var snapDataList = new List<DrawingSnapPrimitive>();
            var geometryList = new List<ComponentRenderedGeometry>();
            foreach (var contour in contours)
            {
                MakeSnapsForContour(snapDataList, contour.Segments);

                var geometry = StreamGeometryWrapper.Create(context, componentCompositionService);
                polygonRenderingHelper.RenderPolySegments(geometry, contour.Segments);

                geometryList.Add(new ComponentRenderedGeometry
                {
                    BoardSide = BoardSide.Top,
                    Geometry = geometry,
                    LineStyle = lineStyle,
                    FillStyle = fillStyle
                });
            }

            // Bounds are taken before the rectangle is added, so the rectangle spans exactly the
            // contour snaps.
            var snapBounds = !snapDataList.Any() ? null : (Rect?) GetSnapsBounds(snapDataList);
            Rect bounds = snapBounds ?? GetComponentTypeBoundsForSnap(componentType);

            snapDataList.Add(new DrawingSnapPrimitive
            {
                SnapType = DrawingSnapType.Rectangle,
                SnapDesignation = DrawingSnapDesignation.ComponentBounds,
                Points = new Point[]
                {
                    bounds.TopLeft,
                    bounds.TopRight,
                    bounds.BottomRight,
                    bounds.BottomLeft,
                }
            });

            if (snapBounds != null)
            {
                var inflatedBounds = snapBounds.Value;
                // The tree is built over inflated bounds, while the ComponentBounds rectangle
                // keeps the uninflated ones.
                inflatedBounds = InflateGroupBounds(inflatedBounds);

                snapGroup = new DrawingSnapGroup
                {
                    SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snapDataList, inflatedBounds), Snaps = snapDataList
                };
            }
            else
            {
                snapGroup = null;
            }

            return geometryList;
        }

        /// <summary>
        /// Uses the type's TopCopperBoundingBox as a contour of four line corners.
        /// MakeSnapsForContour emits eight snaps for it: four corners and four edges, the first
        /// edge being the closing one from the bottom-left corner. snapDataList is therefore never
        /// empty here, and a snap group is always built.
        /// </summary>
        [NotNull]
        private IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometryFromCopperBoundingBox(
            [CanBeNull] RenderingContext context, out DrawingSnapGroup snapGroup,
            [NotNull] DrawingComponentType componentType, LineStyle lineStyle,
            FillStyle fillStyle)
        {
            var snapDataList = new List<DrawingSnapPrimitive>();
            var geometryList = new List<ComponentRenderedGeometry>();
            Rect copperBoundingBox = componentType.TopCopperBoundingBox;
            var segments = new List<DrawingPolySegment>
            {
                new DrawingPolySegment {Kind = PolySegmentKind.Line, Point = copperBoundingBox.TopLeft,},
                new DrawingPolySegment {Kind = PolySegmentKind.Line, Point = copperBoundingBox.TopRight,},
                new DrawingPolySegment {Kind = PolySegmentKind.Line, Point = copperBoundingBox.BottomRight,},
                new DrawingPolySegment {Kind = PolySegmentKind.Line, Point = copperBoundingBox.BottomLeft,}
            };
            MakeSnapsForContour(snapDataList, segments);

            var geometry = StreamGeometryWrapper.Create(context, componentCompositionService);
            polygonRenderingHelper.RenderPolySegments(geometry, segments);

            geometryList.Add(new ComponentRenderedGeometry
            {
                BoardSide = BoardSide.Top,
                Geometry = geometry,
                LineStyle = lineStyle,
                FillStyle = fillStyle
            });

            Rect? snapBounds = !snapDataList.Any() ? null : (Rect?) GetSnapsBounds(snapDataList);
            Rect bounds = snapBounds ?? GetComponentTypeBoundsForSnap(componentType);

            snapDataList.Add(new DrawingSnapPrimitive
            {
                SnapType = DrawingSnapType.Rectangle,
                SnapDesignation = DrawingSnapDesignation.ComponentBounds,
                Points = new Point[]
                {
                    bounds.TopLeft,
                    bounds.TopRight,
                    bounds.BottomRight,
                    bounds.BottomLeft,
                }
            });

            if (snapBounds != null)
            {
                var inflatedBounds = snapBounds.Value;
                inflatedBounds = InflateGroupBounds(inflatedBounds);

                snapGroup = new DrawingSnapGroup
                {
                    SnapsPartitioningTree = BuildTreeFromPrimitiveSnaps(snapDataList, inflatedBounds),
                    Snaps = snapDataList
                };
            }
            else
            {
                snapGroup = null;
            }

            return geometryList;
        }

        /// <summary>
        /// Builds geometries for the visible components, then renders them. componentTypesSnaps is
        /// filled by MakeComponentTypeGeometries and read by RenderComponentTypeGeometries, so the
        /// two calls must stay in this order.
        /// </summary>
        private void RenderBoardComponentsFlat([CanBeNull] DrawingDocument document, [CanBeNull] RenderingContext context,
            [NotNull] BoardAssemblyInformation boardAssemblyInformation, Rect? clipRect,
            BoardSide boardSideToRender, BoardSide frontBoardSide, bool flipViewDirection, double scale,
            IEnumerable<IEnumerable<Point>> boardEdges, LineStyle lineStyle, FillStyle fillStyle,
            ViewComponentDisplaySettings viewComponentDisplaySettings,
            Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, ref Rect? snapsBounds,
            List<DrawingSnapGroupInstance> snaps)
        {
            var componentTypesSnaps = new Dictionary<GeometryKey, DrawingSnapGroup>();

            IEnumerable<IEnumerable<BoardComponent>> groupedComponents = null;
            // BOM grouping is computed only when captions come from BOM items and the document has
            // BOM information; otherwise groupedComponents stays null. ToList evaluates the
            // grouping once.
            if (viewComponentDisplaySettings.ComponentCaptionSource == ComponentCaptionSource.BomItem)
            {
                if (document?.BillOfMaterialsInformation != null)
                {
                    var logic = document.BillOfMaterialsLogic;
                    groupedComponents = BillOfMaterialsLogic.GetGroupedComponents(logic.ActiveSource,
                        logic.GroupPattern, logic.ActiveSchematicAccessor).ToList();
                }
            }

            var drawingContextWrapper = DrawingContextWrapper.Create(context, componentCompositionService);

            var componentTypeGeometries = MakeComponentTypeGeometries(context, boardAssemblyInformation, clipRect,
                boardSideToRender, frontBoardSide, flipViewDirection, boardEdges, lineStyle, fillStyle,
                componentDisplaySettings, componentTypesSnaps);

            RenderComponentTypeGeometries(drawingContextWrapper, document, frontBoardSide, flipViewDirection, scale,
                lineStyle, viewComponentDisplaySettings, componentDisplaySettings, ref snapsBounds, snaps,
                componentTypeGeometries, componentTypesSnaps, groupedComponents);
        }


        /// <summary>
        /// Returns one pair per component type that has visible components, each listing its
        /// components with their primary and background geometries. typesGeometryCache is shared
        /// across all types, so components with the same GeometryKey share one geometry array.
        /// componentTypesSnaps gains an entry only the first time a key is built.
        /// </summary>
        [NotNull]
        private List<Pair> MakeComponentTypeGeometries(
            [CanBeNull] RenderingContext context,
            [NotNull] BoardAssemblyInformation boardAssemblyInformation,
            Rect? clipRect,
            BoardSide boardSideToRender, BoardSide frontBoardSide, bool flipViewDirection,
            IEnumerable<IEnumerable<Point>> boardEdges, LineStyle lineStyle, FillStyle fillStyle,
            [NotNull] Dictionary<string, ComponentDisplaySettings> componentDisplaySettings,
            [NotNull] Dictionary<GeometryKey, DrawingSnapGroup> componentTypesSnaps)
        {
            var typesGeometryCache = new Dictionary<GeometryKey, IEnumerable<ComponentRenderedGeometry>>();
            var result = new List<Pair>();
            // Types are ordered by ascending Height, and the result list keeps that order.
            foreach (var componentType in boardAssemblyInformation.ComponentTypes.OrderBy(componentType => componentType.Height).ToArray())
            {
                var components = componentType.Components
                    .Where(c => IsComponentToDisplay(c, clipRect, boardSideToRender, frontBoardSide, boardEdges))
                    .ToArray();
                // A type with no visible components adds no pair and builds no geometry.
                if (components.Any())
                {
                    var componentsGeometries = new List<ComponentGeometry>();
                    foreach (var component in components)
                    {
                        var componentDisplaySettingsForComponent =
                            GetComponentDisplaySettingsForComponent(component, componentDisplaySettings);
                        var drawingComponentType = componentType;

                        // The primary key pairs the type with the component's own geometry source
                        // setting, so components of one type with different settings get separate
                        // cached geometries.
                        var key = new GeometryKey(drawingComponentType,
                            componentDisplaySettingsForComponent.ComponentGeometrySource);

                        IEnumerable<ComponentRenderedGeometry> componentTypeGeometry;
                        DrawingSnapGroup typeSnapGroup;
                        if (AddComponentTypeGeometry(context, flipViewDirection, lineStyle, fillStyle, key,
                            typesGeometryCache, out componentTypeGeometry, out typeSnapGroup))
                        {
                            componentTypesSnaps.Add(key, typeSnapGroup);
                        }

                        // The background key uses the source mapped by
                        // GetEffectiveGeometrySourceForBackground. For example, if the effective
                        // source is SilkScreen, the background key is (type,
                        // BodyProjectionSimple).
                        var keyBackground = new GeometryKey(drawingComponentType,
                            GetEffectiveGeometrySourceForBackground(drawingComponentType,
                                componentDisplaySettingsForComponent.ComponentGeometrySource));

                        // The snap group of the background geometry is recorded when its key is
                        // first built, so a later component using that key as primary finds it.
                        if (AddComponentTypeGeometry(context, flipViewDirection, lineStyle, fillStyle, keyBackground,
                            typesGeometryCache, out componentTypeGeometry, out typeSnapGroup))
                        {
                            componentTypesSnaps.Add(keyBackground, typeSnapGroup);
                        }

                        // Both indexer lookups succeed because each AddComponentTypeGeometry call
                        // above leaves its key in the cache, whether it built the geometry or
                        // found it there.
                        componentsGeometries.Add(new ComponentGeometry(component, key, typesGeometryCache[key],
                            typesGeometryCache[keyBackground]));
                    }

                    result.Add(System.Tuple.Create(componentType, componentsGeometries));
                }
            }

            return result;
        }

        /// <summary>
        /// Maps the effective geometry source to the one used for a background. SilkScreen and
        /// AssemblyDrawing become BodyProjectionSimple, Default, BodyProjection,
        /// BodyProjectionSimple and BoundingBox pass through unchanged, and any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ComponentGeometrySource GetEffectiveGeometrySourceForBackground(
            DrawingComponentType componentType, ComponentGeometrySource geometrySource)
        {
            var effectiveSource = GetEffectiveComponentGeometrySource(componentType, geometrySource);

            switch (effectiveSource)
            {
                default:
                    throw new ArgumentOutOfRangeException(nameof(effectiveSource), effectiveSource, null);
                case ComponentGeometrySource.Default:
                case ComponentGeometrySource.BodyProjection:
                case ComponentGeometrySource.BodyProjectionSimple:
                case ComponentGeometrySource.BoundingBox:
                    return effectiveSource;
                case ComponentGeometrySource.SilkScreen:
                    return ComponentGeometrySource.BodyProjectionSimple;
                case ComponentGeometrySource.AssemblyDrawing:
                    return ComponentGeometrySource.BodyProjectionSimple;
            }
        }

        /// <summary>
        /// Returns true only when the key was not yet cached, after building and caching its
        /// geometry. The caller adds to componentTypesSnaps only in that case, which keeps
        /// Dictionary.Add from seeing a duplicate key. On a cache hit, the cached geometry is
        /// returned and the snap group is null.
        /// </summary>
        private bool AddComponentTypeGeometry(RenderingContext context, bool flipViewDirection,
            LineStyle lineStyle, FillStyle fillStyle, GeometryKey key,
            Dictionary<GeometryKey, IEnumerable<ComponentRenderedGeometry>> componentGeometries,
            out IEnumerable<ComponentRenderedGeometry> componentTypeGeometry,
            out DrawingSnapGroup drawingSnapGroup)
        {
            if (componentGeometries.TryGetValue(key, out componentTypeGeometry))
            {
                drawingSnapGroup = null;
                return false;
            }

            // Geometry is always built for the top projection side and top board side with zero
            // numeric arguments, whatever side is being rendered. flipViewDirection is not part of
            // the key, but it is constant within one MakeComponentTypeGeometries call, whose cache
            // is local. ToArray stores a materialized array, so later reads do not rebuild it.
            componentTypeGeometry = MakeComponentTypeGeometry(context, out drawingSnapGroup,
                key.DrawingComponentType, ComponentBodyProjectionSide.Top, flipViewDirection, 0, 0, 0, BoardSide.Top,
                lineStyle, fillStyle, key.GeometrySource).ToArray();
            componentGeometries.Add(key, componentTypeGeometry);

            return true;
        }


        /// <summary>
        /// A component outside clipRect is rejected first. When the front side is rendered, only
        /// components mounted on that side pass. When the other side is rendered, a component
        /// passes if its bounds intersect any board edge polyline, whichever side it is on, and
        /// none pass when boardEdges is empty.
        /// </summary>
        [Pure]
        private bool IsComponentToDisplay(DrawingComponent component, [CanBeNull] Rect? clipRect,
            BoardSide boardSideToRender, BoardSide frontBoardSide,
            [NotNull] IEnumerable<IEnumerable<Point>> boardEdges)
        {
            if (clipRect != null && !component.Bounds.IntersectsWith(clipRect.Value))
                return false;

            return boardSideToRender == frontBoardSide
                ? component.BoardSide == boardSideToRender
                : boardEdges.Any(edge => geometryService.TestIfRectangleIntersectsPolyline(component.Bounds, edge));
        }
    }
}
