/*
 * Builds renderable geometry for the components on a PCB drawing and decides which components
 * appear and how. MakeComponentTypeGeometries filters the board's components by clip rectangle,
 * board side and board edge. It groups them by type, ordered by height, and pairs each component
 * with a normal and a background geometry. Those geometries are built once per type and geometry
 * source in a dictionary shared across the query. Geometry comes from body projections, silkscreen
 * or assembly contours, or the type's top copper bounding contour, and stream geometry data is
 * cached back onto the contour it came from. Display settings fall back to one static default.
 * Side views sort components and split them against the board outline by casting rays toward the
 * camera.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Primitives;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    /// <summary>
    /// Exported to MEF under its concrete type; the two imported fields are filled by composition,
    /// not by the constructor.
    /// </summary>
    [Export(typeof(ComponentDisplayService))]
    internal class ComponentDisplayService
    {
        /// <summary>
        /// Only needed by IsComponentToDisplay, for the board-edge intersection test when rendering
        /// the side that is not the front side.
        /// </summary>
        [Import] private IGeometryService geometryService;
        /// <summary>
        /// GetPreDrawingParameters compares settings to this instance by reference to tell "no
        /// settings of its own" from real settings. Lookups must return exactly this object for
        /// unknown designators; a new object from GetDefaultComponentDisplaySettings would not
        /// compare equal.
        /// </summary>
        private static readonly ComponentDisplaySettings defaultComponentDisplaySettings = GetDefaultComponentDisplaySettings();

        [Import]
        private ProjectionService projectionService = new ProjectionService();

        public ComponentDisplayService()
        {
        }

        /// <summary>
        /// Returns a new object on every call, with designator and component hidden and
        /// ComponentGeometrySource left at whatever ComponentDisplaySettings sets itself. It is
        /// therefore never reference-equal to the cached static default.
        /// </summary>
        public static ComponentDisplaySettings GetDefaultComponentDisplaySettings()
        {
            return new ComponentDisplaySettings("", "")
            {
                Color = Colors.Black,
                DesignatorLocation = DesignatorLocation.CenterFit,
                FontStyle = new Contracts.FontStyle
                {
                    FamilyName = "Arial",
                    Size = 2,
                    Decorations = FontDecorationFlags.None
                },
                HatchingPattern = RenderingDefaults.DefaultHatchFill.Clone(),
                ShowDesignator = false,
                ShowComponent = false,
                TextOrientation = TextOrientation.Horizontal
            };
        }

        /// <summary>
        /// Returns true only when the key was missing and geometry was built and stored. On a hit
        /// it returns false and hands back the stored sequence through the out parameter. New
        /// geometry always uses the Top projection, zero board thickness and zero rotations.
        /// ToArray materialises it so the dictionary holds a finished sequence.
        /// </summary>
        private bool AddComponentTypeGeometry(DrawingContextWrapper wrapper, bool flipViewDirection, LineStyle lineStyle,
            FillStyle fillStyle, GeometryKey key, IDictionary<GeometryKey, IEnumerable<ComponentRenderedGeometry>> componentGeometries, out IEnumerable<ComponentRenderedGeometry> componentTypeGeometry)
        {
            if (componentGeometries.TryGetValue(key, out componentTypeGeometry))
                return false;

            componentTypeGeometry = MakeComponentTypeGeometry(wrapper, key.DrawingComponentType, ComponentBodyProjectionSide.Top, flipViewDirection, 0, 0.0, 0.0, lineStyle, fillStyle, key.GeometrySource).ToArray();
            componentGeometries.Add(key, componentTypeGeometry);

            return true;
        }

        /// <summary>
        /// Lazily yields the components of body-bearing types only, because side views are drawn
        /// from body projections.
        /// </summary>
        private IEnumerable<DrawingComponent> EnumerateAllComponentsForSideView(IEnumerable<DrawingComponentType> componentTypes)
        {
            foreach (var componentType in componentTypes)
            {
                if (!componentType.HasBody)
                    continue;

                foreach (var component in componentType.Components)
                    yield return component;
            }
        }

        /// <summary>
        /// Picks the stored projection for one body. Top ignores the flip flag and both rotations.
        /// Right and Back look for the projection whose rotations equal the normalised arguments
        /// exactly.
        /// </summary>
        private ComponentBodyProjection GetBodyAssemblyDrawing(DrawingComponentBody body,
            ComponentBodyProjectionSide projectionSide, bool flipViewDirection, double componentRotationX, double componentRotationZ)
        {
            // Normalising both angles before the exact equality checks below lets callers pass
            // rotations outside the stored range.
            componentRotationX = ArcGeometryHelper.NormalizeAngle(componentRotationX, 360.0);
            componentRotationZ = ArcGeometryHelper.NormalizeAngle(componentRotationZ, 360.0);

            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Top:
                    return body.AssemblyDrawingTop;

                // A flipped right view looks from the left, so left projections are preferred when
                // the body has them; otherwise it falls back to the right ones. It returns null
                // when no rotation matches.
                case ComponentBodyProjectionSide.Right:
                    if (flipViewDirection && body.AssemblyDrawingsLeft != null)
                        return body.AssemblyDrawingsLeft.FirstOrDefault(
                            x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);

                    return body.AssemblyDrawingsRight.FirstOrDefault(
                        x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);

                // The flag is read the other way round here: an unflipped back view uses the front
                // projections when present, and the back projections otherwise.
                case ComponentBodyProjectionSide.Back:
                    if (!flipViewDirection && body.AssemblyDrawingsFront != null)
                        return body.AssemblyDrawingsFront.FirstOrDefault(
                            x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);

                    return body.AssemblyDrawingsBack.FirstOrDefault(
                        x => x.ComponentRotationZ == componentRotationZ && x.ComponentRotationX == componentRotationX);

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Returns the two corners on the face of the box that points toward the camera. The eye
        /// sits twice the box's larger side away from the centre, along vectorToCamera. The corners
        /// are then ranked by squared distance to the eye. Example: a box from (0,0) to (10,4) with
        /// vector (1,0) has its centre at (5,2) and its eye at (25,2). The right corners are 15
        /// away and the left ones 25, so TopRight and BottomRight are chosen.
        /// </summary>
        private IEnumerable<Point> GetBoundingBoxPointsClosestToCamera(Rect boundingBox, Vector vectorToCamera)
        {
            var boundingBoxCenter = MathService.GetRectangleCenter(boundingBox);
            
            // Position the 'eye' a multiple of the width of the bounding box away from
            // the bounding box, in the direction of the camera (as specified by
            // 'vectorToCamera').
            var eye = boundingBoxCenter + (vectorToCamera * Math.Max(boundingBox.Width, boundingBox.Height) * 2.0);

            var selectedBoundingBoxPoints = new[]
                                            {
                                                boundingBox.TopLeft,
                                                boundingBox.BottomLeft,
                                                boundingBox.TopRight,
                                                boundingBox.BottomRight
                                            }.OrderBy(x => (x - eye).LengthSquared).Take(2);

            return selectedBoundingBoxPoints;
        }

        /// <summary>
        /// Looks up settings by designator. A missing designator yields the shared static default,
        /// which the reference check in GetPreDrawingParameters relies on.
        /// </summary>
        public ComponentDisplaySettings GetComponentDisplaySettingsForComponent(DrawingComponent component,
            IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings)
        {
            var designator = component.Designator;

            if (componentDisplaySettings.ContainsKey(designator))
                return componentDisplaySettings[designator];
            return defaultComponentDisplaySettings;
        }

        /// <summary>
        /// Makes one entry per contour, in the order given, using cached stream data when
        /// SetGeometryData accepts it. If the projection has detail lines, contour outlines are
        /// left unstroked and one extra unfilled, stroked entry for those lines is appended. A null
        /// body (simple mode) keeps the contour outlines stroked and adds no detail entry.
        /// </summary>
        public List<ComponentRenderedGeometry> GetComponentRenderedGeometry(DrawingContextWrapper wrapper, IEnumerable<DrawingProjectedContour> contours, ComponentBodyProjection body,
            LineStyle lineStyle,
            FillStyle fillStyle, FillStyle sectionFillStyle, BoardSide boardSide, DrawingComponentBodyType bodyType)
        {
            var list = new List<ComponentRenderedGeometry>();
            foreach (var contour in contours)
            {
                var componentRenderedGeometry = new ComponentRenderedGeometry();

                // Body-projection callers pass null for sectionFillStyle, so section contours come
                // out unfilled there.
                var effectiveFillStyle = contour.IsSection ? sectionFillStyle : fillStyle;

                var componentLineStyle = lineStyle;

                var renderingData = wrapper.CreateStreamGeometry();
                // A false return means there was no usable cached data. In that case the segments
                // are rendered and the result is written back to contour.Cache, so later calls on
                // the same contour skip the rendering.
                if (!renderingData.SetGeometryData(contour.Cache))
                {
                    PolygonRenderingHelper.RenderPolySegments(renderingData, contour.Segments, true);
                    contour.Cache = renderingData.GetGeometryData();
                }

                componentRenderedGeometry.BoardSide = boardSide;
                componentRenderedGeometry.BodyType = bodyType;
                componentRenderedGeometry.Geometry = renderingData;
                componentRenderedGeometry.IsSection = contour.IsSection;
                // When detail lines will be drawn they replace the outlines, so the contour keeps
                // only its fill.
                componentRenderedGeometry.LineStyle = body?.DetailDrawingLines == null ? componentLineStyle : null;
                componentRenderedGeometry.FillStyle = effectiveFillStyle;
                list.Add(componentRenderedGeometry);
            }

            if (body?.DetailDrawingLines != null)
            {
                var renderingData = wrapper.CreateStreamGeometry();
                // Same cache scheme as for contours, kept on the projection in DetailLinesCache.
                if (!renderingData.SetGeometryData(body.DetailLinesCache))
                {
                    foreach (var line in body.DetailDrawingLines)
                    {
                        // Each detail line is its own figure: a move to its start, then one
                        // segment to its end.
                        renderingData.BeginFigure(line.Start);
                        renderingData.LineTo(line.End);
                    }

                    body.DetailLinesCache = renderingData.GetGeometryData();
                }

                var componentRenderedGeometry = new ComponentRenderedGeometry();
                componentRenderedGeometry.BoardSide = boardSide;
                componentRenderedGeometry.BodyType = bodyType;
                componentRenderedGeometry.Geometry = renderingData;
                componentRenderedGeometry.IsSection = false;
                componentRenderedGeometry.LineStyle = lineStyle;
                componentRenderedGeometry.FillStyle = null;
                list.Add(componentRenderedGeometry);
            }

            return list;
        }

        /// <summary>
        ///     This function determines the effective componentGeometrySource based on which data has been provided by the caller.
        ///     It is expected that all implementations of IComponentService will read the object model to determine which is
        ///     available,
        ///     and will provide that data via the DrawingComponentType. In such a case, Default should not be passed into this
        ///     function.
        /// </summary>
        /// <param name="componentType">
        ///     Used only to test some of the specifier conditions to determine which is the most
        ///     appropriate geometry source
        /// </param>
        /// <param name="componentGeometrySource"></param>
        /// <returns></returns>
        public ComponentGeometrySource GetEffectiveComponentGeometrySource(DrawingComponentType componentType, ComponentGeometrySource componentGeometrySource)
        {
            // Default resolves in the order body, silkscreen, bounding box. Any other value is
            // returned unchanged, even if the type lacks that data; MakeComponentTypeGeometry then
            // yields an empty list for it.
            if (componentGeometrySource == ComponentGeometrySource.Default)
            {
                if (componentType.HasBody)
                    return ComponentGeometrySource.BodyProjection;

                if (componentType.HasSilkscreen)
                    return ComponentGeometrySource.SilkScreen;

                return ComponentGeometrySource.BoundingBox;
            }

            return componentGeometrySource;
        }

        /// <summary>
        /// The background geometry is reduced to two choices. Every source but BoundingBox becomes
        /// BodyProjectionSimple when the type has a body, and BoundingBox when it has none.
        /// Example: SilkScreen on a type with a body gives BodyProjectionSimple. Values outside the
        /// enum throw.
        /// </summary>
        private ComponentGeometrySource GetEffectiveGeometrySourceForBackground(DrawingComponentType componentType, ComponentGeometrySource geometrySource)
        {
            var effectiveSource = GetEffectiveComponentGeometrySource(componentType, geometrySource);
            switch (effectiveSource)
            {
                case ComponentGeometrySource.Default:
                case ComponentGeometrySource.BodyProjection:
                case ComponentGeometrySource.BodyProjectionSimple:
                case ComponentGeometrySource.SilkScreen:
                case ComponentGeometrySource.AssemblyDrawing:
                    effectiveSource = componentType.HasBody ? ComponentGeometrySource.BodyProjectionSimple : ComponentGeometrySource.BoundingBox;
                    return effectiveSource;

                case ComponentGeometrySource.BoundingBox:
                    return effectiveSource;

                default:
                    throw new ArgumentOutOfRangeException(nameof(effectiveSource), effectiveSource, null);
            }
        }

        /// <summary>
        /// Resolves a component's settings and derives whether its body is drawn and how its
        /// non-fitted form is shown.
        /// </summary>
        public ComponentDisplaySettings GetPreDrawingParameters(DrawingDocumentOptions documentOptions,
            ViewComponentDisplaySettings viewComponentDisplaySettings,
            IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings,
            ComponentGeometry componentGeometries, VariantFinder variantFinder,
            out bool drawBody,
            out NonFittedComponentDisplayMode drawNonFittedMesh
            )
        {
            var drawingComponent = componentGeometries.Component;

            var settings = GetComponentDisplaySettingsForComponent(drawingComponent, componentDisplaySettings);

            // Reference comparison: true only when the dictionary held an entry for this
            // designator.
            var hasSettings = settings != defaultComponentDisplaySettings;
            // With HideComponentsWithoutSettings on, a component without its own settings is not
            // shown.
            var showSettings = !viewComponentDisplaySettings.HideComponentsWithoutSettings || hasSettings;

            var activeVariant = viewComponentDisplaySettings.Variant.GetActualVariant(documentOptions);
                
            // The variant lookup uses the designator, the parent type's display name and the
            // active variant's name. It also reports through wasVariantFound whether the variant
            // data decided the answer.
            var showInActiveVariant = variantFinder.IsShowInVariant(drawingComponent.Designator,
                drawingComponent.ParentComponentType.DisplayName, activeVariant.Name, out var wasVariantFound);

            // The document's non-fitted mode applies only when the settings allow showing, the
            // component is not shown in the variant and no variant entry was found. Every other
            // combination gives Hide.
            if (showSettings && !showInActiveVariant && !wasVariantFound)
                drawNonFittedMesh = documentOptions.NonFittedComponentDisplayMode;
            else
                drawNonFittedMesh = NonFittedComponentDisplayMode.Hide;

            // Example: a component falling back to the default settings has ShowComponent false,
            // so drawBody is false whatever the variant says.
            drawBody = showSettings && settings.ShowComponent
                       && (showInActiveVariant || drawNonFittedMesh != NonFittedComponentDisplayMode.Hide);

            return settings;
        }

        /// <summary>
        ///     This determines which components are relevant to drawing based on:
        ///     - whether to render the component or the non-fitted background when relevant
        ///     - clipping to subdrawing
        ///     Note that that the order of these conditions may need to be important to reduce
        ///     checks after expensive checks.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="clipRect"></param>
        /// <param name="boardSideToRender"></param>
        /// <param name="frontBoardSide"></param>
        /// <returns></returns>
        private bool IsComponentToDisplay(DrawingComponent component, Rect? clipRect,
            BoardSide boardSideToRender, BoardSide frontBoardSide,
            IEnumerable<IEnumerable<Point>> boardEdges, bool padsLayer)
        {
            // The clip test comes first, so the remaining checks only run for components inside
            // the clip area.
            if (clipRect.HasValue && !component.Bounds.IntersectsWith(clipRect.Value))
                return false;

            // On the pads layer every component inside the clip is kept, whatever its side.
            if (padsLayer)
                return true;

            // When the front side is the one rendered, only components mounted on it are kept.
            if (boardSideToRender == frontBoardSide)
                return component.BoardSide == boardSideToRender;

            // For the other side, a component is kept if its bounds cross any board-edge polyline.
            // The answer is stored on the component, and once set it is returned for any later
            // call, whatever boardEdges is passed then.
            if (!component.BoundsIntersectsBoardEdge.HasValue)
                component.BoundsIntersectsBoardEdge =
                    boardEdges.Any(edge => geometryService.TestIfRectangleIntersectsPolyline(component.Bounds, edge));


            return component.BoundsIntersectsBoardEdge.Value;
        }

        /// <summary>
        ///     Takes a list of DrawingComponentType (each of which has a list of DrawingComponent) and makes geometry
        ///     that applies to the component types.
        /// </summary>
        /// <param name="wrapper"></param>
        /// <param name="boardAssemblyInformation"></param>
        /// <param name="boardSideToRender"></param>
        /// <param name="frontBoardSide"></param>
        /// <param name="flipViewDirection"></param>
        /// <param name="lineStyle"></param>
        /// <param name="fillStyle"></param>
        /// <param name="componentDisplaySettings"></param>
        /// <returns></returns>
        public KeyValuePair<DrawingComponentType, IReadOnlyList<ComponentGeometry>>[] MakeComponentTypeGeometries(DrawingContextWrapper wrapper,
            BoardAssemblyInformation boardAssemblyInformation, Rect? clipRect, BoardSide boardSideToRender,
            BoardSide frontBoardSide, bool flipViewDirection, IEnumerable<IEnumerable<Point>> boardEdges,
            LineStyle lineStyle, FillStyle fillStyle, IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings, bool padsLayer)
        {
            // Shared by every component in this call, so geometry for one type and geometry source
            // is built only once. Components that share a key receive the same stored sequence.
            var componentGeometries = new Dictionary<GeometryKey, IEnumerable<ComponentRenderedGeometry>>();

            return boardAssemblyInformation.ComponentTypes
                .SelectMany(componentType => componentType.Components.Select(component => new {componentType, component}))
                .Where(pair => IsComponentToDisplay(pair.component, clipRect, boardSideToRender, frontBoardSide, boardEdges, padsLayer))
                .GroupBy(pair => pair.componentType, pair => pair.component)
                .OrderBy(group => group.Key.Height)
                .Select(group => new KeyValuePair<DrawingComponentType, IReadOnlyList<ComponentGeometry>>(group.Key,
                    group.Select(component =>
                        {
                            var effectiveDisplaySettings = GetComponentDisplaySettingsForComponent(component, componentDisplaySettings);
                            IEnumerable<ComponentRenderedGeometry> ignorableOut;

                            // The settings' source is used as the key unresolved. A Default source
                            // therefore goes through the Default branch of
                            // MakeComponentTypeGeometry rather than through
                            // GetEffectiveComponentGeometrySource.
                            var normalKey = new GeometryKey(group.Key, effectiveDisplaySettings.ComponentGeometrySource);
                            AddComponentTypeGeometry(wrapper, flipViewDirection, lineStyle, fillStyle, normalKey, componentGeometries, out ignorableOut);

                            var backgroundKey = new GeometryKey(group.Key, GetEffectiveGeometrySourceForBackground(group.Key, effectiveDisplaySettings.ComponentGeometrySource));
                            AddComponentTypeGeometry(wrapper, flipViewDirection, lineStyle, fillStyle, backgroundKey, componentGeometries, out ignorableOut);

                            // Both keys are present here because the two calls above added them if
                            // they were missing. ToList and ToArray force the query to run during
                            // this call.
                            return new ComponentGeometry(component, normalKey, componentGeometries[normalKey], componentGeometries[backgroundKey]);
                        })
                        .ToList()))
                .ToArray();
        }

        /// <summary>
        /// Dispatches on the source. Default follows the same body, silkscreen, bounding box order
        /// as GetEffectiveComponentGeometrySource. Body, silkscreen and assembly sources fall
        /// through to an empty list when the type lacks that data. BoundingBox has no availability
        /// check.
        /// </summary>
        public IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometry(DrawingContextWrapper wrapper,
            DrawingComponentType componentType,
            ComponentBodyProjectionSide projectionSide, bool flipViewDirection, double boardThickness,
            double componentRotationX, double componentRotationZ, LineStyle lineStyle,
            FillStyle fillStyle, ComponentGeometrySource componentGeometrySource)
        {
            switch (componentGeometrySource)
            {
                case ComponentGeometrySource.Default:
                    if (componentType.HasBody)
                        return MakeComponentTypeGeometryFromBodyProjections(wrapper, componentType, projectionSide, flipViewDirection, boardThickness,
                            componentRotationX, componentRotationZ, lineStyle, fillStyle);

                    if (componentType.HasSilkscreen)
                        return MakeComponentTypeGeometryFromContours(wrapper, componentType, componentType.Silkscreen, lineStyle, fillStyle);

                    return MakeComponentTypeGeometryFromCopperBoundingBox(wrapper, componentType, lineStyle, fillStyle);

                case ComponentGeometrySource.BodyProjection:
                    if (componentType.HasBody)
                        return MakeComponentTypeGeometryFromBodyProjections(wrapper, componentType, projectionSide, flipViewDirection, boardThickness,
                            componentRotationX, componentRotationZ, lineStyle, fillStyle);

                    break;

                case ComponentGeometrySource.BodyProjectionSimple:
                    if (componentType.HasBody)
                        return MakeComponentTypeGeometryFromBodyProjections(wrapper, componentType, projectionSide, flipViewDirection, boardThickness,
                            componentRotationX, componentRotationZ, lineStyle, fillStyle, true);

                    break;

                case ComponentGeometrySource.SilkScreen:
                    if (componentType.HasSilkscreen)
                        return MakeComponentTypeGeometryFromContours(wrapper, componentType, componentType.Silkscreen, lineStyle, fillStyle);

                    break;

                case ComponentGeometrySource.BoundingBox:
                    return MakeComponentTypeGeometryFromCopperBoundingBox(wrapper, componentType, lineStyle, fillStyle);

                case ComponentGeometrySource.AssemblyDrawing:
                    if (componentType.HasAssemblyDrawing)
                        return MakeComponentTypeGeometryFromContours(wrapper, componentType, componentType.AssemblyDrawing, lineStyle, fillStyle);

                    break;
            }

            return new List<ComponentRenderedGeometry>();
        }

        /// <summary>
        /// Collects geometry from every body's projection for the requested side and rotation,
        /// skipping bodies with no matching projection.
        /// </summary>
        private IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometryFromBodyProjections(DrawingContextWrapper wrapper,
            DrawingComponentType componentType,
            ComponentBodyProjectionSide projectionSide, bool flipViewDirection, double boardThickness,
            double componentRotationX, double componentRotationZ, LineStyle lineStyle,
            FillStyle fillStyle, bool simpleMode = false)
        {
            var list = new List<ComponentRenderedGeometry>();
            foreach (var body in componentType.Bodies)
            {
                var bodyAssemblyDrawing = GetBodyAssemblyDrawing(body, projectionSide, flipViewDirection, componentRotationX, componentRotationZ);

                if (bodyAssemblyDrawing != null)
                {
                    // Contours are ordered by OffsetAlongViewAxis, with the order reversed for a
                    // flipped view.
                    var orderedContours = flipViewDirection
                        ? bodyAssemblyDrawing.Contours.OrderByDescending(x => x.OffsetAlongViewAxis)
                        : bodyAssemblyDrawing.Contours.OrderBy(x => x.OffsetAlongViewAxis);

                    // Simple mode passes a null projection, which drops detail lines and strokes
                    // the contour outlines instead. Section contours get no fill.
                    var componentRenderedGeometry = GetComponentRenderedGeometry(wrapper, orderedContours, simpleMode ? null : bodyAssemblyDrawing,
                        lineStyle, fillStyle, null, body.BoardSide, body.BodyType);

                    foreach (var renderedGeometry in componentRenderedGeometry)
                        list.Add(renderedGeometry);
                }
            }

            return list;
        }

        /// <summary>
        /// Builds one entry per silkscreen or assembly contour, each tagged Top with BodyType left
        /// unset.
        /// </summary>
        private IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometryFromContours(DrawingContextWrapper wrapper,
            DrawingComponentType componentType,
            IEnumerable<DrawingContourWithThickness> contours, LineStyle lineStyle, FillStyle fillStyle)
        {
            var list = new List<ComponentRenderedGeometry>();
            foreach (var contour in contours)
            {
                // Counting enumerates the segments once. A contour with a single segment gets no
                // fill and is rendered with false as the last argument to RenderPolySegments.
                var countSegments = contour.Segments.Count();

                var preparedFillStyle = countSegments > 1 ? fillStyle : null;

                var componentRenderedGeometry = new ComponentRenderedGeometry();

                var renderingData = wrapper.CreateStreamGeometry();
                // Same cache scheme: rendered segments are written back to contour.Cache for
                // reuse.
                if (!renderingData.SetGeometryData(contour.Cache))
                {
                    PolygonRenderingHelper.RenderPolySegments(renderingData, contour.Segments, countSegments > 1);
                    contour.Cache = renderingData.GetGeometryData();
                }

                componentRenderedGeometry.BoardSide = BoardSide.Top;
                componentRenderedGeometry.Geometry = renderingData;
                componentRenderedGeometry.LineStyle = lineStyle;
                componentRenderedGeometry.FillStyle = preparedFillStyle;
                list.Add(componentRenderedGeometry);
            }

            return list;
        }

        /// <summary>
        ///     Data for storing the bounding box in the PCB file is not always available.
        /// </summary>
        /// <param name="wrapper"></param>
        /// <param name="componentType"></param>
        /// <param name="lineStyle"></param>
        /// <param name="fillStyle"></param>
        /// <returns></returns>
        private IEnumerable<ComponentRenderedGeometry> MakeComponentTypeGeometryFromCopperBoundingBox(DrawingContextWrapper wrapper, DrawingComponentType componentType,
            LineStyle lineStyle, FillStyle fillStyle)
        {
            // Uses the type's top copper bounding contour, with the same cache write-back, and
            // returns a single filled, stroked entry tagged Top.
            var renderingData = wrapper.CreateStreamGeometry();
            if (!renderingData.SetGeometryData(componentType.TopCopperBoundingContour.Cache))
            {
                PolygonRenderingHelper.RenderPolySegments(renderingData, componentType.TopCopperBoundingContour.Segments, true);
                componentType.TopCopperBoundingContour.Cache = renderingData.GetGeometryData();
            }

            var list = new List<ComponentRenderedGeometry>
            {
                new ComponentRenderedGeometry()
                {
                    BoardSide = BoardSide.Top,
                    Geometry = renderingData,
                    LineStyle = lineStyle,
                    FillStyle = fillStyle
                }
            };
            return list;
        }

        /// <summary>
        /// Orders body-bearing components for a side view by one bounds edge. Right uses ascending
        /// Right, or descending Left when flipped. Back uses descending Top, or ascending Bottom
        /// when flipped. Any other side throws when this is called, while the ordering itself stays
        /// lazy.
        /// </summary>
        public IEnumerable<DrawingComponent> SortComponentsByDistanceFromViewerForSideView(IEnumerable<DrawingComponentType> componentTypes,
            ComponentBodyProjectionSide projectionSide, bool flipViewDirection)
        {
            var orderedAll = EnumerateAllComponentsForSideView(componentTypes);

            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Right:
                    if (flipViewDirection)
                        return orderedAll.OrderByDescending(x => x.Bounds.Left);
                    return orderedAll.OrderBy(x => x.Bounds.Right);

                case ComponentBodyProjectionSide.Back:
                    if (flipViewDirection)
                        return orderedAll.OrderBy(x => x.Bounds.Bottom);
                    return orderedAll.OrderByDescending(x => x.Bounds.Top);

                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Splits components by whether a ray toward the camera from either camera-facing corner
        /// crosses the outline contour. If it does, the component goes into the behind collection,
        /// otherwise into the in-front one.
        /// </summary>
        public void SplitComponentsByContourForSideView(IEnumerable<DrawingComponent> components, IEnumerable<Point> contour,
            ComponentBodyProjectionSide projectionSide, bool flipViewDirection, ICollection<DrawingComponent> componentsBehindBoardOutline,
            ICollection<DrawingComponent> componentsInFrontOfBoardOutline)
        {
            Vector vectorToCamera;

            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Right:
                    // The right view looks along negative X and the back view along positive Y;
                    // flipping negates the vector to the camera.
                    vectorToCamera = new Vector(1, 0);
                    break;

                case ComponentBodyProjectionSide.Back:
                    vectorToCamera = new Vector(0, -1);
                    break;

                default:
                    throw new Exception();
            }

            if (flipViewDirection)
                vectorToCamera = -vectorToCamera;

            foreach (var component in components)
            {
                var boundingBoxPoints = GetBoundingBoxPointsClosestToCamera(component.Bounds, vectorToCamera).ToArray();

                var intersects = false;

                // Starting from the last point makes the first edge run from the last point to the
                // first, closing the outline. Last throws if the contour is empty.
                var lastPoint = contour.Last();
                foreach (var currentPoint in contour)
                {
                    foreach (var point in boundingBoxPoints)
                    {
                        // One hit from either corner on any edge is enough; both loops stop at the
                        // first intersection.
                        var intersection = MathService.GetRayToLineSegmentIntersection(new Ray(point, vectorToCamera), currentPoint, lastPoint);

                        if (intersection.HasValue)
                        {
                            intersects = true;
                            break;
                        }
                    }

                    if (intersects)
                        break;

                    lastPoint = currentPoint;
                }

                if (intersects)
                    componentsBehindBoardOutline.Add(component);
                else
                    componentsInFrontOfBoardOutline.Add(component);
            }
        }
    }
}
