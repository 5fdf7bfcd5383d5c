/*
 * Draws board-assembly components in layered passes and records snap groups for them, then handles
 * the side view: choosing components, ordering them for drawing, splitting them around the board
 * contour and drawing their projected bodies. RenderComponentTypeGeometries flattens
 * component-type/geometry pairs, groups them by display designator and runs six passes over each
 * group. Each drawing pass calls GetPreDrawingParameters to resolve display settings and variant
 * visibility. Snap instances go into a caller-owned list, and a running union of their bounds is
 * returned through a ref parameter. BuildSnapsFlatListFromSnapGroupInstances later expands those
 * instances into snap primitives.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using EDP;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardRenderingService : IBoardRenderingService
    {
        #region BoardAssembly

        /// <summary>
        /// Draws every component geometry in designator groups. Within a group, the pass order sets
        /// the stacking order: background, pads, non-fitted mesh, image, snap registration,
        /// parameters. Across groups, a later group's background can cover an earlier group's
        /// content.
        /// </summary>
        private void RenderComponentTypeGeometries(DrawingContextWrapper wrapper, DrawingDocument document,
            BoardSide frontBoardSide, bool flipViewDirection, double scale, LineStyle lineStyle, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, ref Rect? snapsBounds,
            List<DrawingSnapGroupInstance> snaps,
            List<Tuple<DrawingComponentType, List<ComponentGeometry>>> componentTypes,
            Dictionary<GeometryKey, DrawingSnapGroup> componentTypesSnaps,
            IEnumerable<IEnumerable<BoardComponent>> bomGroups)
        {
            // Each (type, geometries) tuple is flattened to one (type, geometry) pair per geometry
            // and grouped by DisplayDesignator, keeping first-seen order. Example: type A with R1
            // and R2 plus type B with R1 gives groups R1 {A,B} and R2 {A}. ToArray fixes the
            // groups, so the six passes reuse them instead of re-running the query.
            var geometryOrder = componentTypes
                .SelectMany(tuple => tuple.Item2.Select(geometry => Tuple.Create(tuple.Item1, geometry)))
                .ToArray()
                .GroupBy(tuple => tuple.Item2.Component.DisplayDesignator).ToArray();

            // One finder is shared by every pass and component, so variant lookups all see the
            // same document.
            var variantFinder = new VariantFinder(document);

            foreach (var group in geometryOrder)
            {
                foreach (var componentData in group)
                {
                    RenderBoardAssemblyComponentBackground(wrapper, document, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, componentData, variantFinder);
                }

                foreach (var componentData in group)
                {
                    RenderBoardAssemblyComponentPads(wrapper, document, flipViewDirection, lineStyle, viewComponentDisplaySettings, componentDisplaySettings, componentData, variantFinder);
                }

                foreach (var componentData in group)
                {
                    RenderBoardAssemblyComponentVariant(wrapper, document, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, componentData, variantFinder);
                }

                foreach (var componentData in group)
                {
                    RenderBoardAssemblyComponentImage(wrapper, document, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, componentData, variantFinder);
                }

                foreach (var componentData in group)
                {
                    // This pass draws nothing; it only appends snap instances and grows
                    // snapsBounds.
                    BoardAssemblyComponentRegisterSnap(flipViewDirection, ref snapsBounds, snaps, componentTypesSnaps, componentData);
                }

                foreach (var componentData in group)
                {
                    // Parameters are drawn last in the group, so they sit above bodies and images.
                    RenderComponentParameters(wrapper, document, frontBoardSide, flipViewDirection, scale, viewComponentDisplaySettings, componentDisplaySettings, bomGroups, componentData.Item2.Component, variantFinder);
                }
            }
        }

        /// <summary>
        /// Registers a snap instance only when the geometry's snap key has a group in
        /// componentTypesSnaps. The instance takes its translation, rotation and bounds from the
        /// component and uses the designator as Id.
        /// </summary>
        private void BoardAssemblyComponentRegisterSnap(bool flipViewDirection, ref Rect? snapsBounds,
            List<DrawingSnapGroupInstance> snaps, Dictionary<GeometryKey, DrawingSnapGroup> componentTypesSnaps,
            Tuple<DrawingComponentType, ComponentGeometry> componentData)
        {
            var component = componentData.Item2.Component;

            var snapGroupKey = componentData.Item2.SnapGroupKey;
            DrawingSnapGroup snapGroup;
            // On a missing key, TryGetValue leaves snapGroup null and the component gets no snap.
            componentTypesSnaps.TryGetValue(snapGroupKey, out snapGroup);

            if (snapGroup != null)
            {
                snaps.Add(new DrawingSnapGroupInstance
                {
                    Group = snapGroup,
                    Translation = (Vector)component.Location,
                    Rotation = component.Rotation,
                    FlipViewDirection = flipViewDirection,
                    Bounds = component.Bounds,
                    Id = component.Designator
                });

                // The first registered instance seeds the bounds, and each later one is unioned
                // in. Example: (0,0,10,10) then (20,0,5,5) gives (0,0,25,10).
                if (!snapsBounds.HasValue)
                {
                    snapsBounds = component.Bounds;
                }
                else
                {
                    snapsBounds = Rect.Union(snapsBounds.Value, component.Bounds);
                }
            }
        }

        /// <summary>
        /// Draws the mesh box for a component that is not fitted in the current variant. This
        /// happens only when GetPreDrawingParameters sets drawNonFittedMesh. It uses the background
        /// geometry with bounding-box source, a transparent colour and the document's hatching
        /// style.
        /// </summary>
        private void RenderBoardAssemblyComponentVariant(DrawingContextWrapper wrapper, DrawingDocument document, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, Tuple<DrawingComponentType, ComponentGeometry> componentData, VariantFinder variantFinder)
        {
            var componentGeometries = componentData.Item2;

            GeometryKey snapGroupKey;
            IEnumerable<ComponentRenderedGeometry> geometries, backgroundGeometries;
            ComponentDisplaySettings displaySettings;
            bool drawBody;
            bool drawNonFittedMesh;
            var component = GetPreDrawingParameters(document, viewComponentDisplaySettings, componentDisplaySettings, componentGeometries, variantFinder, out snapGroupKey, out geometries, out backgroundGeometries, out displaySettings, out drawBody, out drawNonFittedMesh);

            if (drawNonFittedMesh)
            {
                RenderBoardComponentFlat(wrapper, backgroundGeometries, component, flipViewDirection,
                    ComponentGeometrySource.BoundingBox, Colors.Transparent, displaySettings.ReferenceMarkerDisplayMode, drawBody, true, document.DocumentOptions.NonFittedComponentHatchingStyle);
            }
        }

        /// <summary>
        /// Draws the component's main geometry using the source and colour from its resolved
        /// display settings. The drawBody flag still decides whether the body is drawn.
        /// </summary>
        private void RenderBoardAssemblyComponentImage(DrawingContextWrapper wrapper, DrawingDocument document, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, Tuple<DrawingComponentType, ComponentGeometry> componentData, VariantFinder variantFinder)
        {
            var componentGeometries = componentData.Item2;

            GeometryKey snapGroupKey;
            IEnumerable<ComponentRenderedGeometry> geometries, backgroundGeometries;
            ComponentDisplaySettings displaySettings;
            bool drawBody;
            bool drawNonFittedMesh;
            var component = GetPreDrawingParameters(document, viewComponentDisplaySettings, componentDisplaySettings, componentGeometries, variantFinder, out snapGroupKey, out geometries, out backgroundGeometries, out displaySettings, out drawBody, out drawNonFittedMesh);

            RenderBoardComponentFlat(wrapper, geometries, component, flipViewDirection, displaySettings.ComponentGeometrySource, displaySettings.Color, displaySettings.ReferenceMarkerDisplayMode, drawBody, false, document.DocumentOptions.NonFittedComponentHatchingStyle);
        }

        /// <summary>
        /// Draws pads from the resolved display settings; the other out values are computed but not
        /// used here.
        /// </summary>
        private void RenderBoardAssemblyComponentPads(DrawingContextWrapper wrapper, DrawingDocument document, bool flipViewDirection, LineStyle lineStyle, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, Tuple<DrawingComponentType, ComponentGeometry> componentData, VariantFinder variantFinder)
        {
            var componentGeometries = componentData.Item2;

            GeometryKey snapGroupKey;
            IEnumerable<ComponentRenderedGeometry> geometries, backgroundGeometries;
            ComponentDisplaySettings displaySettings;
            bool drawBody;
            bool drawNonFittedMesh;
            var component = GetPreDrawingParameters(document, viewComponentDisplaySettings, componentDisplaySettings, componentGeometries, variantFinder, out snapGroupKey, out geometries, out backgroundGeometries, out displaySettings, out drawBody, out drawNonFittedMesh);

            RenderComponentPadsForAssemblyFlat(wrapper, component, flipViewDirection, lineStyle, displaySettings, viewComponentDisplaySettings);
        }

        /// <summary>
        /// Draws the background geometry as a transparent bounding box with the trailing true
        /// argument. It runs first in each group, so everything else in the group lands over it.
        /// </summary>
        private void RenderBoardAssemblyComponentBackground(DrawingContextWrapper wrapper, DrawingDocument document, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, Tuple<DrawingComponentType, ComponentGeometry> componentData, VariantFinder variantFinder)
        {
            var componentGeometries = componentData.Item2;

            GeometryKey snapGroupKey;
            IEnumerable<ComponentRenderedGeometry> geometries, backgroundGeometries;
            ComponentDisplaySettings displaySettings;
            bool drawBody;
            bool drawNonFittedMesh;
            var component = GetPreDrawingParameters(document, viewComponentDisplaySettings, componentDisplaySettings, componentGeometries, variantFinder, out snapGroupKey, out geometries, out backgroundGeometries, out displaySettings, out drawBody, out drawNonFittedMesh);

            RenderBoardComponentFlat(wrapper, componentGeometries.BackgroundGeometry, component, flipViewDirection,
                ComponentGeometrySource.BoundingBox, Colors.Transparent, displaySettings.ReferenceMarkerDisplayMode, drawBody, false, document.DocumentOptions.NonFittedComponentHatchingStyle, true);
        }

        /// <summary>
        /// Unpacks a component geometry and resolves how to draw it. The geometry key and the two
        /// geometry sets come straight from componentGeometries. The flags combine the component's
        /// ShowComponent setting, the view's variant and the document's
        /// NonFittedComponentDisplayMode.
        /// </summary>
        private DrawingComponent GetPreDrawingParameters(DrawingDocument document, ViewComponentDisplaySettings viewComponentDisplaySettings, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, ComponentGeometry componentGeometries, VariantFinder variantFinder, out GeometryKey snapGroupKey,
            out IEnumerable<ComponentRenderedGeometry> geometries, out IEnumerable<ComponentRenderedGeometry> backgroundGeometries, out ComponentDisplaySettings displaySettings, out bool drawBody, out bool drawNonFittedMesh)
        {
            var component = componentGeometries.Component;
            snapGroupKey = componentGeometries.SnapGroupKey;
            geometries = componentGeometries.Geometry;
            backgroundGeometries = componentGeometries.BackgroundGeometry;

            displaySettings = GetComponentDisplaySettingsForComponent(component, componentDisplaySettings);

            drawBody = displaySettings.ShowComponent;
            var variationFilterContainsDesignator =
                variantFinder.IsShowInVariant(component.Designator, viewComponentDisplaySettings.Variant);
            // The mesh flag is set only when the mode is MeshBox and the designator is not shown
            // in the view's variant.
            drawNonFittedMesh = document.DocumentOptions.NonFittedComponentDisplayMode == NonFittedComponentDisplayMode.MeshBox && !variationFilterContainsDesignator;
            // The body is kept when ShowComponent is true and either the component is in the
            // variant or the mode is not Skip. Example: mode Skip and not in the variant gives no
            // body and no mesh. Mode MeshBox and not in the variant gives both the body and the
            // mesh.
            drawBody = drawBody && (variationFilterContainsDesignator || document.DocumentOptions.NonFittedComponentDisplayMode != NonFittedComponentDisplayMode.Skip);
            return component;

        }
        
        /// <summary>
        /// Looks up the variation kind for a designator in a named variant. Returns true with that
        /// kind for the first variant and first variation that match. Returns false when there are
        /// no variants, no variant with that name, or no variation for the designator.
        /// </summary>
        private bool ComponentHasVariation(DrawingDocument document, string variantName, string designator, out TVariationKind variationKind)
        {
            // A default value keeps the out parameter assigned on every false return.
            variationKind = new TVariationKind();
            if (document.BoardAssemblyInformation.Variants == null || !document.BoardAssemblyInformation.Variants.Any())
            {
                return false;
            }

            var variant = document.BoardAssemblyInformation.Variants.FirstOrDefault(v => v.Name == variantName);
            if (variant == null)
            {
                return false;
            }

            var variation = variant.ComponentVariations.FirstOrDefault(cv => cv.Designator == designator);
            if (variation == null)
            {
                return false;
            }

            variationKind = variation.VariationKind;
            return true;
        }
        #endregion BoardAssembly


        #region Snaps


        /// <summary>
        /// Lazy iterator that yields one instantiated primitive per snap of each instance's group,
        /// in list order. The same transform cache is passed to InstantiateSnap for all instances.
        /// Nothing runs until the result is enumerated, and the snaps list must not change during
        /// enumeration, or List enumeration throws.
        /// </summary>
        private IEnumerable<DrawingSnapPrimitive> BuildSnapsFlatListFromSnapGroupInstances(List<DrawingSnapGroupInstance> snaps)
        {
            var groupTransformCache = new Dictionary<DrawingSnapGroupInstance, GeneralTransform>();
            foreach (var instance in snaps)
            {
                var instanceTransform = new TransformGroup();
                instanceTransform.Children.Add(new TranslateTransform(instance.Translation.X, instance.Translation.Y));
                instanceTransform.Children.Add(new RotateTransform(instance.Rotation));
                foreach (var snap in instance.Group.Snaps)
                {
                    yield return drawingSnappingService.InstantiateSnap(instance, snap, groupTransformCache);
                }
            }
        }


        #endregion Snaps

        #region Side View


        /// <summary>
        /// Yields, lazily, the components of every type that has at least one body; types with no
        /// bodies add nothing to the side view.
        /// </summary>
        private IEnumerable<DrawingComponent> EnumerateAllComponentsForSideView(IEnumerable<DrawingComponentType> componentTypes)
        {
            foreach (var t in componentTypes)
            {
                if (t.Bodies.Any())
                {
                    foreach (var component in t.Components)
                    {
                        yield return component;
                    }
                }
            }
        }


        /// <summary>
        /// Orders components from farthest to nearest relative to the camera direction used in
        /// SplitComponentsByContourForSideView, so nearer bodies are drawn over farther ones. Right
        /// unflipped (camera at +X) sorts ascending by right edge; flipped, it sorts descending by
        /// left edge. Back unflipped (camera at -Y) sorts descending by Top; flipped, it sorts
        /// ascending by Bottom.
        /// </summary>
        private IEnumerable<DrawingComponent> SortComponentsByDistanceFromViewerForSideView(IEnumerable<DrawingComponentType> componentTypes, ComponentBodyProjectionSide projectionSide, bool flipViewDirection)
        {
            var allComponents = EnumerateAllComponentsForSideView(componentTypes);
            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Right:
                    return flipViewDirection
                        ? allComponents.OrderByDescending(x => x.Bounds.Left)
                        : allComponents.OrderBy(x => x.Bounds.Right);

                case ComponentBodyProjectionSide.Back:
                    return flipViewDirection
                        ? allComponents.OrderBy(x => x.Bounds.Bottom)
                        : allComponents.OrderByDescending(x => x.Bounds.Top);
            }

            // Any other projection side throws at once; this method is not an iterator, so the
            // throw is not deferred.
            throw new Exception();
        }

        /// <summary>
        /// Places an eye point on the camera side at twice the box's larger dimension from its
        /// centre and returns the two corners nearest to it. Example: box (0,0,4,2) with vector
        /// (1,0) has centre (2,1) and eye (10,1). TopRight and BottomRight are each at distance²
        /// 37, against 101 for the left corners, so the right edge is returned.
        /// </summary>
        private IEnumerable<Point> GetBoundingBoxPointsClosestToCamera(Rect boundingBox, Vector vectorToCamera)
        {
            var boundingBoxCenter = mathService.GetRectangleCenter(boundingBox);
            var eye = boundingBoxCenter + vectorToCamera * Math.Max(boundingBox.Width, boundingBox.Height) * 2d;
            return new[]
                   {
                       boundingBox.TopLeft,
                       boundingBox.BottomLeft,
                       boundingBox.TopRight,
                       boundingBox.BottomRight
                   }.OrderBy(x => (x - eye).LengthSquared).Take(2);
        }

        /// <summary>
        /// Sorts each component into one of the two lists. From each of its two camera-facing
        /// corners a ray is cast toward the camera. If any ray hits any contour edge, the board
        /// outline lies between the component and the viewer, and the component goes to the behind
        /// list; otherwise it goes to the front list.
        /// </summary>
        private void SplitComponentsByContourForSideView(IEnumerable<DrawingComponent> components,
                                                         IEnumerable<Point> contour, ComponentBodyProjectionSide projectionSide, bool flipViewDirection,
                                                         ICollection<DrawingComponent> componentsBehindBoardOutline,
                                                         ICollection<DrawingComponent> componentsInFrontOfBoardOutline)
        {
            var vectorToCamera = new Vector();
            // Right views look from +X, and Back views look from -Y, which is up in WPF's
            // downward-Y space. Any other side throws.
            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Right:
                    vectorToCamera = new Vector(1d, 0d);
                    break;

                case ComponentBodyProjectionSide.Back:
                    vectorToCamera = new Vector(0d, -1d);
                    break;

                default:
                    throw new Exception();
            }

            // Flipping the view moves the camera to the opposite side, so the ray direction is
            // negated.
            if (flipViewDirection)
            {
                vectorToCamera = -vectorToCamera;
            }

            foreach (var component in components)
            {
                var componentBoundaryPointsClosestToCamera = GetBoundingBoxPointsClosestToCamera(component.Bounds, vectorToCamera).ToArray();
                var doesIntersectContour = false;
                // Starting from the last point makes the first edge the closing segment from last
                // to first, so the contour is treated as closed. An empty contour makes Last
                // throw.
                var previousLocation = contour.Last();
                foreach (var location in contour)
                {
                    var edge = new Tuple<Point, Point>(previousLocation, location);
                    foreach (var candidatePoint in componentBoundaryPointsClosestToCamera)
                    {
                        var ray = new Ray(candidatePoint, vectorToCamera);
                        var intersection = mathService.GetRayToLineSegmentIntersection(ray, edge.Item2, edge.Item1);
                        if (intersection.HasValue)
                        {
                            doesIntersectContour = true;
                            break;
                        }
                    }
                    // One hit is enough to classify the component, so the remaining edges are
                    // skipped.
                    if (doesIntersectContour)
                    {
                        break;
                    }
                    previousLocation = location;
                }

                if (doesIntersectContour)
                {
                    componentsBehindBoardOutline.Add(component);
                }
                else
                {
                    componentsInFrontOfBoardOutline.Add(component);
                }
            }
        }

        
        /// <summary>
        /// Draws each component's projected body for the side view and registers its snap group.
        /// Components outside clipRect, and components whose display settings hide them, are
        /// skipped. The projected geometry is built once per (type, rotation, board side) and
        /// reused. Drawing and snap registration also require that no view settings are given or
        /// that the variant shows the designator.
        /// </summary>
        private void RenderBoardComponentsOnSideView(DrawingDocument document, RenderingContext context, Rect? clipRect,
                                                     BoardAssemblyInformation assemblyInformation,
                                                     IEnumerable<DrawingComponent> components,
                                                     ComponentBodyProjectionSide projectionSide,
                                                     bool flipViewDirection, LineStyle lineStyle,
                                                     FillStyle fillStyle, ref Rect? snapsBounds,
                                                     List<DrawingSnapGroupInstance> snaps, ViewComponentDisplaySettings viewComponentDisplaySettings,
                                                     Dictionary<string, ComponentDisplaySettings> componentDisplaySettings,
                                                     VariantFinder variantFinder)
        {
            // Both caches are local to one call and filled together under the same key.
            var componentTypesRenderedGeometries = new Dictionary<Tuple<DrawingComponentType, double, BoardSide>, IEnumerable<ComponentRenderedGeometry>>();
            var componentTypesSnaps = new Dictionary<Tuple<DrawingComponentType, double, BoardSide>, DrawingSnapGroup>();
            var wrapper = DrawingContextWrapper.Create(context, componentCompositionService);
            foreach (var component in components)
            {
                // A null clipRect disables clipping, so every component is considered.
                if (clipRect.HasValue)
                {
                    if (!component.Bounds.IntersectsWith(clipRect.Value))
                    {
                        continue;
                    }
                }

                if (GetComponentDisplaySettingsForComponent(component, componentDisplaySettings).ShowComponent)
                {
                    var componentType = component.ParentComponentType;
                    // The key uses the component's own rotation and side, so top and bottom copies
                    // of a type at the same angle get separate cache entries.
                    var componentRenderingKey = new Tuple<DrawingComponentType, double, BoardSide>(componentType, component.Rotation, component.BoardSide);
                    IEnumerable<ComponentRenderedGeometry> geometry;
                    if (!componentTypesRenderedGeometries.TryGetValue(componentRenderingKey, out geometry))
                    {
                        var z = 0d;
                        var rotation = component.Rotation;
                        // Bottom-side components are built with z set to 180 and the rotation
                        // negated. Example: a bottom component at 90 is built with z 180 and
                        // rotation -90.
                        if (component.BoardSide == BoardSide.Bottom)
                        {
                            z = 180d;
                            rotation = -rotation;
                        }
                        DrawingSnapGroup snapGroup;
                        // ToArray materialises the geometry once, so each reuse from the cache
                        // does not re-run MakeComponentTypeGeometry.
                        geometry = MakeComponentTypeGeometry(context, out snapGroup,
                                                                       componentType, projectionSide, flipViewDirection,
                                                                       assemblyInformation.BoardThickness, z, rotation, component.BoardSide, lineStyle, fillStyle, ComponentGeometrySource.Default).ToArray();
                        componentTypesRenderedGeometries.Add(componentRenderingKey, geometry);
                        // The snap group may be null and is stored anyway; the null check below
                        // handles it.
                        componentTypesSnaps.Add(componentRenderingKey, snapGroup);
                    }

                    // With null view settings the variant check is skipped, so every shown
                    // component is drawn.
                    if (viewComponentDisplaySettings == null || variantFinder.IsShowInVariant(component.Designator, viewComponentDisplaySettings.Variant))
                    {
                        RenderBoardComponentOnSideView(wrapper, geometry, component, projectionSide,
                                                       flipViewDirection,
                                                       assemblyInformation.BoardThickness);

                        // The key is always present because both caches were filled together
                        // above.
                        var snapGroup = componentTypesSnaps[componentRenderingKey];
                        if (snapGroup != null)
                        {
                            // Snap bounds use the component's projection onto the view rather than
                            // its board bounds.
                            var componentProjectionBounds = GetComponentProjectionBoundsForSideView(component, projectionSide,
                                                                                                    assemblyInformation.BoardThickness);
                            var snapGroupLocation = GetProjectedBoardPoint(component.Location, projectionSide,
                                                                           component.BoardSide,
                                                                           assemblyInformation.BoardThickness);
                            // Unlike the board-assembly snaps, this instance is placed at the
                            // projected point with zero rotation and no flip.
                            var snapGroupInstance = new DrawingSnapGroupInstance
                            {
                                Group = snapGroup,
                                Translation = (Vector)snapGroupLocation,
                                Rotation = 0,
                                FlipViewDirection = false,
                                Bounds = componentProjectionBounds,
                                Id = component.Designator
                            };

                            snaps.Add(snapGroupInstance);
                            // The bounds are seeded and unioned in the same way as in
                            // BoardAssemblyComponentRegisterSnap.
                            if (!snapsBounds.HasValue)
                            {
                                snapsBounds = snapGroupInstance.Bounds;
                            }
                            else
                            {
                                snapsBounds = Rect.Union(snapsBounds.Value, snapGroupInstance.Bounds);
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
