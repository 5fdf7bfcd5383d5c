/*
 * Draws the components of a circuit board onto a DrawingContextWrapper for flat assembly views.
 * RenderBoardComponentsFlat asks ComponentDisplayService for per-type geometries and, when
 * captions come from the bill of materials, loads BOM groups. It then hands off to
 * RenderComponentTypeGeometries, which resolves drawing settings once per geometry. That method
 * paints each designator's components layer by layer: background, pads, non-fitted hatching, body,
 * non-fitted cross and parameter text. Body, pad and first-pin drawing push translate, rotate and
 * mirror transforms onto the wrapper and pop them before returning, and a pad-bounds cache is the
 * only state kept between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using DevExpress.Xpf.Core.Native;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    [SuppressMessage("ReSharper", "CommentTypo")]
    [Export(typeof(RenderBoardAssemblyComponentService))]
    internal class RenderBoardAssemblyComponentService
    {
        /// <summary>
        /// Imported by MEF; supplies component-type geometries, per-component pre-drawing
        /// parameters and display settings.
        /// </summary>
        [Import]
        private ComponentDisplayService componentDisplayService;

        /// <summary>
        /// Imported by MEF; measures and draws board primitives (unis, polygons, arcs) for pads.
        /// </summary>
        [Import]
        private RenderPrimitiveGeometryService renderPrimitiveGeometryService;

        /// <summary>
        /// Imported by MEF; draws parameter captions and the non-fitted text.
        /// </summary>
        [Import]
        private RenderParametersService renderParametersService;

        /// <summary>
        /// Size limit for firstPinBoundCache: once it holds more than this many entries, the next
        /// lookup empties it wholesale instead of evicting single pads.
        /// </summary>
        private const int MaxFirstPinBoundCachePairCount = 100000;

        /// <summary>
        /// Starting stroke width for the non-fitted cross; DrawCross halves it for narrow bodies.
        /// </summary>
        private const double DefaultCrossThickness = 3d;

        /// <summary>
        /// Bounds of first-pin pads, kept across render calls on this instance and keyed by the
        /// pad's own equality, so repeated frames skip re-measuring every primitive.
        /// </summary>
        private readonly Dictionary<DrawingBoardPad, Rect> firstPinBoundCache =
            new Dictionary<DrawingBoardPad, Rect>();

        /// <summary>
        /// Only the background pass gets the geometry's own fill; every other pass gets null, so
        /// bodies are drawn as outlines over what is beneath them.
        /// </summary>
        private Contracts.FillStyle GetEffectiveFillStyle(ComponentRenderedGeometry contourGeometry, bool background)
        {
            Contracts.FillStyle result = null;
            if (background)
            {
                result = contourGeometry.FillStyle;
            }

            return result;
        }

        /// <summary>
        /// Returns the union of the bounds of every uni, polygon and arc across all of the pad's
        /// geometries, in the pad's local frame.
        /// </summary>
        private Rect GetFirstPinBoundRect(DrawingBoardPad firstPin)
        {
            // Clearing happens before the lookup, so the pad is recomputed and re-added in this
            // same call and a value is still returned after a flush.
            if (firstPinBoundCache.Count > MaxFirstPinBoundCachePairCount)
                firstPinBoundCache.Clear();

            if (!firstPinBoundCache.ContainsKey(firstPin))
            {
                // Sentinels that the first primitive's bounds replace through Min and Max. If the
                // pad has no primitives they remain, and Rect(Point, Point) orders the corners,
                // giving a rect from int.MinValue to int.MaxValue on both axes.
                double left = int.MaxValue;
                double top = int.MaxValue;
                double right = int.MinValue;
                double bottom = int.MinValue;
                // A RotateTransform with its default angle of zero, so uni bounds are measured
                // unrotated; the component's rotation is pushed on the wrapper later by
                // RenderBoardComponentFlat.
                var rotation = new RotateTransform();
                // Bounds accumulate over every geometry of the pad, not only the first one.
                foreach (var pad in firstPin.Geometry)
                {
                    foreach (var uni in pad.Unis)
                    {
                        var bounds = renderPrimitiveGeometryService.GetBoardGeometryUniBounds(rotation, uni);
                        left = Math.Min(bounds.Left, left);
                        top = Math.Min(bounds.Top, top);
                        right = Math.Max(bounds.Right, right);
                        bottom = Math.Max(bounds.Bottom, bottom);
                    }

                    foreach (var polygon in pad.Polygons)
                    {
                        var bounds = renderPrimitiveGeometryService.GetBoardGeometryPolygonBounds(polygon);
                        left = Math.Min(bounds.Left, left);
                        top = Math.Min(bounds.Top, top);
                        right = Math.Max(bounds.Right, right);
                        bottom = Math.Max(bounds.Bottom, bottom);
                    }

                    foreach (var arc in pad.Arcs)
                    {
                        var bounds = renderPrimitiveGeometryService.GetBoardGeometryArcBounds(arc);
                        left = Math.Min(bounds.Left, left);
                        top = Math.Min(bounds.Top, top);
                        right = Math.Max(bounds.Right, right);
                        bottom = Math.Max(bounds.Bottom, bottom);
                    }
                }

                // Example: a uni spanning (0,0)-(2,1) and an arc spanning (-1,0.5)-(1,3) give left
                // -1, top 0, right 2, bottom 3.
                firstPinBoundCache.Add(firstPin, new Rect(new Point(left, top), new Point(right, bottom)));
            }

            return firstPinBoundCache[firstPin];
        }

        /// <summary>
        /// Entry point. Draws the components for the given side into wrapper; a null layers
        /// collection means every layer, otherwise only the listed layers are drawn.
        /// </summary>
        public void RenderBoardComponentsFlat(IDocumentBoardData boardData,
                                              DrawingDocument document,
                                              DrawingContextWrapper wrapper,
                                              BoardAssemblyInformation boardAssemblyInformation, Rect? clipRect,
                                              BoardSide boardSideToRender, BoardSide frontBoardSide,
                                              bool flipViewDirection, double scale,
                                              IEnumerable<IEnumerable<Point>> boardEdges,
                                              LineStyle lineStyle, FillStyle fillStyle,
                                              ViewComponentDisplaySettings viewComponentDisplaySettings,
                                              IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings,
                                              OrthogonalRotation viewRotation,
                                              ICollection<ComponentRenderLayer> layers)
        {
            // The final flag is true only when the first listed layer is Pads; with layers null,
            // the lifted comparison of null against Pads yields false.
            var componentTypes = componentDisplayService.MakeComponentTypeGeometries(wrapper,
                                                                                     boardAssemblyInformation, clipRect,
                                                                                     boardSideToRender, frontBoardSide,
                                                                                     flipViewDirection, boardEdges,
                                                                                     lineStyle, fillStyle,
                                                                                     componentDisplaySettings,
                                                                                     layers?.FirstOrDefault() ==
                                                                                     ComponentRenderLayer.Pads);
            // BOM groups are needed only when captions come from BOM items; otherwise they stay
            // null and RenderComponentTypeGeometries substitutes an empty array.
            BomGroup[] groups = null;
            if (viewComponentDisplaySettings.ComponentCaptionSource == ComponentCaptionSource.BomItem &&
                boardData.BillOfMaterials != null)
            {
                BillOfMaterialsLogic bomLogic = boardData.BillOfMaterialsLogic;
                // Resolves the view's variant against the document options; its name selects the
                // BOM grouping.
                var actualVariant = viewComponentDisplaySettings.Variant.GetActualVariant(document.DocumentOptions);
                groups = bomLogic.GetBoardGroupedComponents(document, actualVariant.Name).ToArray();
            }

            RenderComponentTypeGeometries(wrapper, boardData, document.DocumentOptions,
                                          frontBoardSide, flipViewDirection, scale, lineStyle,
                                          viewComponentDisplaySettings, componentDisplaySettings,
                                          componentTypes, groups, viewRotation, layers);
        }

        /// <summary>
        /// Draws a dot on a component's first pin. It is called only from RenderBoardComponentFlat
        /// after the component's translate and rotate transforms are pushed, so the pad-local
        /// bounds land on the placed pad.
        /// </summary>
        private void RenderComponentFirstPin(DrawingContextWrapper wrapper,
                                             bool componentOnBottomSide,
                                             DrawingBoardPad firstPin,
                                             ReferenceMarkerDisplayMode displayMode)
        {
            // The vertical mirror is applied to a bottom-side part, as its pads are, so the marker
            // lands on its pad. Pushing and popping happen in the same condition, so the transform
            // stack stays balanced even on the early return.
            if (componentOnBottomSide)
            {
                wrapper.PushScaleTransform(1, -1);
            }

            try
            {
                // Any mode other than None and InsideContour throws, so a new marker mode needs
                // its own case here.
                switch (displayMode)
                {
                    case ReferenceMarkerDisplayMode.None:
                        return;
                    case ReferenceMarkerDisplayMode.InsideContour:
                        var boundRect = GetFirstPinBoundRect(firstPin);
                        var point = boundRect.GetRectangleCenter();
                        // A zero-length line with round caps renders as a filled dot whose
                        // diameter equals the thickness. The thickness is capped at 1.5 and shrunk
                        // to the pad's smaller side, e.g. a 1.0 by 0.6 pad gets a 0.6 dot and a 3
                        // by 2 pad a 1.5 dot.
                        wrapper.DrawLine(point, point, new LineStyle
                        {
                            Thickness = Math.Min(1.5, Math.Min(boundRect.Width, boundRect.Height)),
                            Color = Colors.Black
                        }, PenLineCap.Round, PenLineCap.Round);
                        break;
                    default:
                        throw new Exception();
                }
            }
            finally
            {
                if (componentOnBottomSide)
                {
                    wrapper.PopTransform();
                }
            }
        }

        /// <summary>
        /// Draws pad geometry in component-local coordinates; the caller has already translated and
        /// rotated to the component.
        /// </summary>
        private void RenderComponentPadsForAssemblyDrawing(DrawingContextWrapper wrapper,
                                                           bool componentOnBottomSide,
                                                           IEnumerable<DrawingBoardPad> pads, LineStyle lineStyle,
                                                           ComponentDisplaySettings componentDisplaySettings,
                                                           ViewComponentDisplaySettings viewComponentDisplaySettings)
        {
            // Bottom-side parts are mirrored vertically so their pads match the mirrored body
            // drawn by RenderBoardComponentFlatBody.
            var columnScale = componentOnBottomSide ? new Vector(1, -1) : new Vector(1, 1);
            // The using scope ends the mirror when RenderPads returns or throws.
            using (wrapper.PushScaleTransform(columnScale))
            {
                RenderPads(wrapper, pads, lineStyle, componentDisplaySettings, viewComponentDisplaySettings);
            }
        }

        /// <summary>
        /// Draws every geometry of one pad as copper with the given outline and fill; the fill
        /// colour serves both colour slots of the rendering style.
        /// </summary>
        public void RenderPad(DrawingContextWrapper wrapper, DrawingBoardPad pad,
                              LineStyle lineStyle, FillStyle fill)
        {
            // Simplified drawing with filled polygons and no mask, so pads appear as solid shapes.
            var geometryRenderingStyle =
                new PrimitiveGeometryRenderingStyle(PrimitiveRenderingMode.Copper,
                                                    BoardFabricationViewDrawingMode.Simplified,
                                                    BoardFabricationViewPolygonFillMode.Filled,
                                                    lineStyle, fill.Color, fill.Color, fill, false,
                                                    MaskRenderingStrategy.None);
            foreach (var geom in pad.Geometry)
            {
                renderPrimitiveGeometryService.RenderPrimitiveGeometry(wrapper, null, BoardPrimitiveType.Pad,
                                                                       geom, geometryRenderingStyle);
            }
        }

        /// <summary>
        /// Filters pads by type against the view switches, picks their colour, then delegates each
        /// to RenderPad.
        /// </summary>
        private void RenderPads(DrawingContextWrapper wrapper, IEnumerable<DrawingBoardPad> pads,
                                LineStyle lineStyle, ComponentDisplaySettings componentDisplaySettings,
                                ViewComponentDisplaySettings viewComponentDisplaySettings)
        {
            foreach (var pad in pads)
            {
                // && binds tighter than ||, so a pad is drawn when its own type's switch is on, or
                // for any type when ShowTopology is set. Example: an SMD pad with ShowSmdPads off
                // still draws if ShowTopology is on.
                if (pad.PadType == PadType.Smd && viewComponentDisplaySettings.ShowSmdPads ||
                    pad.PadType == PadType.ThroughHole && viewComponentDisplaySettings.ShowThroughHolePads ||
                    viewComponentDisplaySettings.ShowTopology)
                {
                    // The component colour is the fallback for pad types other than Smd and
                    // ThroughHole; those two take the view-wide colours.
                    var padsColor = componentDisplaySettings.Color;
                    switch (pad.PadType)
                    {
                        case PadType.Smd:
                            padsColor = viewComponentDisplaySettings.SmdPadsColor;
                            break;
                        case PadType.ThroughHole:
                            padsColor = viewComponentDisplaySettings.ThroughHolePadsColor;
                            break;
                    }

                    var fill = new FillStyle { Color = padsColor, Pattern = FillPattern.Solid };
                    // Outline thickness comes from the caller's line style and colour from the pad
                    // colour, so outline and fill match.
                    var padLineStyle = new LineStyle { Color = padsColor, Thickness = lineStyle.Thickness };
                    RenderPad(wrapper, pad, padLineStyle, fill);
                }
            }
        }

        /// <summary>
        /// Moves the wrapper to the component's location and rotation before drawing its pads,
        /// since pad geometry is stored relative to the component.
        /// </summary>
        private void RenderComponentPadsForAssemblyFlat(DrawingContextWrapper wrapper,
                                                        DrawingComponent component,
                                                        bool flipViewDirection,
                                                        LineStyle padsLineStyle,
                                                        ComponentDisplaySettings componentDisplaySettings,
                                                        ViewComponentDisplaySettings viewComponentDisplaySettings)
        {
            var translation = component.Location;
            var rotation = component.Rotation;
            using (wrapper.PushTranslateTransform(translation))
            using (wrapper.PushRotateTransform(rotation))
            {
                var onBottomSide = component.BoardSide == BoardSide.Bottom;

                var type = component.ParentComponentType;

                // XOR picks the pad set facing the viewer: a bottom part seen unflipped, or a top
                // part seen flipped, uses BottomLayerPads; the other two combinations use
                // TopLayerPads. This matches the selection in RenderBoardComponentFlat.
                var pads = onBottomSide ^ flipViewDirection ? type.BottomLayerPads : type.TopLayerPads;
                RenderComponentPadsForAssemblyDrawing(wrapper, onBottomSide, pads, padsLineStyle,
                                                      componentDisplaySettings, viewComponentDisplaySettings);
            }
        }

        /// <summary>
        /// Draws the flattened geometries grouped by display designator, emitting the requested
        /// layers in a fixed order within each group. All layers of one designator finish before
        /// the next designator starts, so later designators paint over earlier ones.
        /// </summary>
        private void RenderComponentTypeGeometries(DrawingContextWrapper wrapper,
                                                   IDocumentBoardData boardData,
                                                   DrawingDocumentOptions documentOptions,
                                                   BoardSide frontBoardSide,
                                                   bool flipViewDirection, double scale,
                                                   LineStyle lineStyle,
                                                   ViewComponentDisplaySettings viewComponentDisplaySettings,
                                                   IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings,
                                                   KeyValuePair<DrawingComponentType, IReadOnlyList<ComponentGeometry>>[] componentTypes,
                                                   BomGroup[] bomGroups, OrthogonalRotation viewRotation,
                                                   ICollection<ComponentRenderLayer> layers)
        {
            // The view's rotation as a number; it is later added to each component's rotation for
            // hatch alignment.
            var viewRotationValue = viewRotation.GetViewRotationValue();
            // One VariantFinder is shared by all settings lookups and parameter rendering in this
            // call.
            var variantFinder = new VariantFinder(boardData, documentOptions);
            // Flattens each type's geometry list into (type, geometry) pairs so every geometry can
            // be grouped and looked up on its own.
            var flatComponentGeometries =
                componentTypes.SelectMany(t => t.Value.Select(geometry => new
                                                                               KeyValuePair<DrawingComponentType,
                                                                                   ComponentGeometry>(t.Key, geometry)))
                              .ToArray();
            // Pre-drawing parameters are resolved once per distinct geometry. Distinct comes
            // before ToDictionary, so a geometry listed in more than one pair does not raise a
            // duplicate-key error.
            var settings = flatComponentGeometries.Select(c => c.Value).Distinct().ToDictionary(k => k, v =>
            {
                var displaySettings = componentDisplayService.GetPreDrawingParameters(documentOptions,
                                                                                      viewComponentDisplaySettings,
                                                                                      componentDisplaySettings, v,
                                                                                      variantFinder,
                                                                                      out var drawBody,
                                                                                      out var drawNonFittedMesh);
                return new RenderComponentTypeSettings(displaySettings, drawBody, drawNonFittedMesh);
            });


            // Parameter rendering receives a non-null sequence even when no BOM groups were
            // loaded.
            bomGroups ??= Array.Empty<BomGroup>();

            // Components sharing a DisplayDesignator are drawn as one unit through all the passes
            // below.
            foreach (var group in flatComponentGeometries.GroupBy(t => t.Value.Component.DisplayDesignator))
            {
                var geometries = group.ToArray();

                // The Bound layer is the background pass, which draws filled shapes with
                // transparent outlines before the pads.
                var allDraws = (layers == null || layers.Contains(ComponentRenderLayer.Bound));

                var needPad = layers == null || layers.Contains(ComponentRenderLayer.Pads);

                var needNonFittedMesh = layers == null || layers.Contains(ComponentRenderLayer.NonFittedMesh);
                // Background pass: a component whose non-fitted mode is not Hide uses its
                // background geometry. The mesh mode passed is Hide and background is true, so
                // only the geometry's own fill shows, with line colours turned transparent.
                if (allDraws)
                {
                    foreach (var t in geometries)
                    {
                        var setting = settings[t.Value];
                        var item = t.Value;
                        if (setting.DrawBody)
                        {
                            RenderBoardComponentFlat(wrapper,
                                                     setting.DrawNonFittedMesh != NonFittedComponentDisplayMode.Hide
                                                         ? item.BackgroundGeometry
                                                         : item.Geometry,
                                                     item.Component,
                                                     flipViewDirection,
                                                     Colors.Transparent,
                                                     setting.DisplaySettings.ReferenceMarkerDisplayMode,
                                                     setting.DrawBody,
                                                     NonFittedComponentDisplayMode.Hide,
                                                     documentOptions.NonFittedComponentHatchingStyle, true, viewRotationValue);
                        }
                    }
                }

                // Pads pass: a component without a body is skipped only when
                // HideComponentsWithoutSettings is set.
                if (needPad)
                {
                    foreach (var t in geometries)
                    {
                        var setting = settings[t.Value];
                        var item = t.Value;
                        if (!viewComponentDisplaySettings.HideComponentsWithoutSettings || setting.DrawBody)
                        {
                            RenderComponentPadsForAssemblyFlat(wrapper,
                                                               item.Component,
                                                               flipViewDirection, lineStyle,
                                                               setting.DisplaySettings,
                                                               viewComponentDisplaySettings);
                        }
                    }
                }

                // The document-wide mode gates the pass, and each component must also have MeshBox
                // as its own mode.
                if (documentOptions.NonFittedComponentDisplayMode == NonFittedComponentDisplayMode.MeshBox)
                {
                    if (needNonFittedMesh)
                    {
                        foreach (var t in geometries)
                        {
                            var setting = settings[t.Value];
                            var item = t.Value;
                            if (setting.DrawNonFittedMesh == NonFittedComponentDisplayMode.MeshBox)
                            {
                                // Draws the background geometry hatched with the document's
                                // non-fitted pattern. If drawBody is false, only the first-pin
                                // marker can appear, because RenderBoardComponentFlat skips the
                                // body.
                                RenderBoardComponentFlat(wrapper,
                                                         item.BackgroundGeometry,
                                                         item.Component,
                                                         flipViewDirection,
                                                         Colors.Transparent,
                                                         setting.DisplaySettings.ReferenceMarkerDisplayMode,
                                                         setting.DrawBody,
                                                         setting.DrawNonFittedMesh,
                                                         documentOptions.NonFittedComponentHatchingStyle,
                                                         false,
                                                         viewRotationValue);
                            }
                        }
                    }
                }

                // Body pass: the outline in the component's colour, wrapped in a snap item tagged
                // with the designator so snapping can target the component bounds.
                if (layers == null || layers.Contains(ComponentRenderLayer.Body))
                {
                    foreach (var t in geometries)
                    {
                        var setting = settings[t.Value];
                        var item = t.Value;
                        if (setting.DrawBody)
                        {
                            using (wrapper.ProcessSnapItem(item.Component.Designator, SnapConsts.GroupInstanceTag,
                                                           DrawingSnapDesignation.ComponentBounds,
                                                           SnapRenderingMode.Full))
                            {
                                RenderBoardComponentFlat(wrapper,
                                                         item.Geometry, item.Component, flipViewDirection,
                                                         setting.DisplaySettings.Color,
                                                         setting.DisplaySettings.ReferenceMarkerDisplayMode,
                                                         setting.DrawBody,
                                                         NonFittedComponentDisplayMode.Hide,
                                                         documentOptions.NonFittedComponentHatchingStyle, false,
                                     viewRotationValue);
                            }
                        }
                    }
                }

                // The cross pass runs after the body so the cross sits on top of it; both the
                // document mode and the component's own mode must be Cross.
                if (documentOptions.NonFittedComponentDisplayMode == NonFittedComponentDisplayMode.Cross)
                {
                    if (needNonFittedMesh)
                    {
                        foreach (var t in geometries)
                        {
                            var setting = settings[t.Value];
                            var item = t.Value;

                            if (setting.DrawNonFittedMesh == NonFittedComponentDisplayMode.Cross)
                            {
                                RenderBoardComponentFlat(wrapper, item.BackgroundGeometry, item.Component,
                                                         flipViewDirection, Colors.Transparent,
                                                         setting.DisplaySettings.ReferenceMarkerDisplayMode,
                                                         setting.DrawBody,
                                                         setting.DrawNonFittedMesh,
                                                         documentOptions.NonFittedComponentHatchingStyle, false,
                                                         viewRotationValue);
                            }
                        }
                    }
                }

                // The parameters pass runs last, so captions overlay everything drawn for the
                // designator.
                if (layers == null || layers.Contains(ComponentRenderLayer.Parameters))
                {
                    foreach (var t in geometries)
                    {
                        var setting = settings[t.Value];
                        if (setting.DrawBody)
                        {
                            RenderComponentParameters(wrapper, documentOptions, frontBoardSide, flipViewDirection, scale,
                                                      viewComponentDisplaySettings,
                                                      componentDisplaySettings, bomGroups, t.Value.Component, variantFinder, viewRotation, setting.DrawNonFittedMesh);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one component's body and first-pin marker under its translate and rotate
        /// transforms, plus a snap point in snap mode. rotation is the view rotation, combined with
        /// the component's own rotation for hatching.
        /// </summary>
        private void RenderBoardComponentFlat(DrawingContextWrapper wrapper,
                                              IEnumerable<ComponentRenderedGeometry> componentGeometries,
                                              DrawingComponent component,
                                              bool flipViewDirection,
                                              Color lineComponentColor,
                                              ReferenceMarkerDisplayMode displayMode,
                                              bool drawBody, NonFittedComponentDisplayMode drawNotFittedMesh,
                                              FillStyle nonFittedHatchedPattern, bool background, double rotation)
        {
            var translation = component.Location;
            var onBottomSide = component.BoardSide == BoardSide.Bottom;
            IEnumerable<DrawingBoardPad> pads;
            var type = component.ParentComponentType;
            // Same choice as the XOR in RenderComponentPadsForAssemblyFlat, written as nested
            // conditions.
            if (onBottomSide)
            {
                pads = flipViewDirection ? type.TopLayerPads : type.BottomLayerPads;
            }
            else
            {
                pads = flipViewDirection ? type.BottomLayerPads : type.TopLayerPads;
            }

            DrawingBoardPad firstPin = null;
            // The first pin is looked up only when a marker will be drawn; a pad named "1" wins,
            // otherwise "A1" in any letter case.
            if (displayMode != ReferenceMarkerDisplayMode.None)
            {
                // "1" is matched exactly with ==; only the "A1" fallback ignores case.
                firstPin = pads.FirstOrDefault(p => p.Designator == "1");
                if (firstPin == null)
                {
                    firstPin = pads.FirstOrDefault(p =>
                                                       string.Compare(p.Designator, "A1",
                                                                      StringComparison.OrdinalIgnoreCase) == 0);
                }
            }

            // With no body and no first pin found there is nothing to draw, not even the snap
            // point.
            if (!drawBody && firstPin == null)
            {
                return;
            }

            IEnumerable<ComponentRenderedGeometry> effectiveGeometries = componentGeometries;
            using (wrapper.PushTranslateTransform(translation.X, translation.Y))
            {
                using (wrapper.PushRotateTransform(component.Rotation))
                {
                    if (drawBody)
                    {
                        RenderBoardComponentFlatBody(wrapper, component, lineComponentColor,
                                                     drawNotFittedMesh, nonFittedHatchedPattern, background,
                                                     effectiveGeometries, onBottomSide, rotation + component.Rotation);
                    }

                    if (firstPin != null)
                    {
                        RenderComponentFirstPin(wrapper, onBottomSide, firstPin, displayMode);
                    }

                    // The snap point at (0,0) lands on the component's location, because
                    // translation and rotation are already pushed.
                    if (wrapper.IsSnap)
                    {
                        wrapper.DrawSnapPoint(new Point(), SnapConsts.ComponentReference, null, DrawingSnapDesignation.ComponentReference);
                    }
                }
            }
        }

        /// <summary>
        /// Draws red diagonals across the component type's body bounding box, mirrored for
        /// bottom-side parts.
        /// </summary>
        private void DrawCross(DrawingContextWrapper wrapper, DrawingComponent component, bool onBottomSide)
        {
            using (wrapper.PushScaleTransform(1, onBottomSide ? -1 : 1))
            {
                var boundingBox = component.ParentComponentType.BodiesBoundingBox;
                var style = new LineStyle
                {
                    Thickness = DefaultCrossThickness, Color = Colors.Red,

                };
                // Halves the stroke until the box is at least three strokes wide. For width 4: 3
                // gives 9, 1.5 gives 4.5, 0.75 gives 2.25, so 0.75 is used.
                while (boundingBox.Width < style.Thickness * 3)
                    style.Thickness /= 2;
                wrapper.DrawLine(boundingBox.TopLeft, boundingBox.BottomRight, style, PenLineCap.Round, PenLineCap.Round);
                wrapper.DrawLine(boundingBox.TopRight, boundingBox.BottomLeft, style, PenLineCap.Round, PenLineCap.Round);
            }
        }

        /// <summary>
        /// In Cross mode only the cross is drawn; otherwise each rendered geometry is stroked and
        /// filled as the mode and pass require.
        /// </summary>
        private void RenderBoardComponentFlatBody(DrawingContextWrapper wrapper,
                                                  DrawingComponent component,
                                                  Color lineComponentColor,
                                                  NonFittedComponentDisplayMode drawNotFittedMesh,
                                                  FillStyle nonFittedHatchedPattern,
                                                  bool background,
                                                  IEnumerable<ComponentRenderedGeometry> effectiveGeometries,
                                                  bool onBottomSide, double rotation)
        {
            if (drawNotFittedMesh == NonFittedComponentDisplayMode.Cross)
            {
                DrawCross(wrapper, component, onBottomSide);
            }
            else
            {
                foreach (var geometry in effectiveGeometries)
                {
                    // A geometry is mirrored when its side differs from the component's, meaning
                    // bottom geometry on a top part or top geometry on a bottom part.
                    var layer = geometry.BoardSide == BoardSide.Bottom;
                    if (onBottomSide)
                    {
                        layer = !layer;
                    }

                    using (wrapper.PushScaleTransform(1, layer ? -1 : 1))
                    {
                        // The geometry's own line style is kept when it is null or already in the
                        // requested colour. Otherwise a new style carries the requested colour,
                        // e.g. Transparent in the background pass, with the original dash and
                        // thickness.
                        var lineStyle = geometry.LineStyle == null ||
                                        lineComponentColor.Equals(geometry.LineStyle.Color)
                                            ? geometry.LineStyle
                                            : new LineStyle
                                            {
                                                Color = lineComponentColor,
                                                DashPattern = geometry.LineStyle.DashPattern,
                                                Thickness = geometry.LineStyle.Thickness
                                            };

                        FillStyle nonFittedPattern = null;
                        // MeshBox hatches with the document pattern instead of the geometry's own
                        // fill.
                        if (drawNotFittedMesh == NonFittedComponentDisplayMode.MeshBox)
                        {
                            nonFittedPattern = nonFittedHatchedPattern;
                            // On WPF output the angle is changed on the object returned by Clone.
                            // Adding 90 minus the combined rotation offsets the pattern per
                            // component, e.g. view 90 and component 45 give rotation 135 and an
                            // offset of -45 degrees.
                            if (wrapper.IsWpf)
                            {
                                nonFittedPattern = nonFittedPattern.Clone();
                                nonFittedPattern.Rotation += 90 - rotation;
                            }
                        }

                        // Geometries outside MeshBox mode get a fill only in the background pass.
                        var fillStyle = drawNotFittedMesh == NonFittedComponentDisplayMode.MeshBox
                                            ? nonFittedPattern
                                            : GetEffectiveFillStyle(geometry, background);
                        geometry.Geometry.Draw(lineStyle, fillStyle);
                    }
                }
            }
        }

        /// <summary>
        /// Draws captions only for components on the front side; components on the other side get
        /// no text.
        /// </summary>
        private void RenderComponentParameters(DrawingContextWrapper wrapper,
                                               DrawingDocumentOptions documentOptions, BoardSide frontBoardSide,
                                               bool flipViewDirection, double scale,
                                               ViewComponentDisplaySettings viewComponentDisplaySettings,
                                               IReadOnlyDictionary<string, ComponentDisplaySettings> componentDisplaySettings,
                                               IEnumerable<BomGroup> bomGroups, DrawingComponent component,
                                               VariantFinder variantFinder, OrthogonalRotation viewRotation, NonFittedComponentDisplayMode drawNotFittedMesh)
        {
            if (component.BoardSide != frontBoardSide)
            {
                return;
            }

            // Display settings are looked up per component here, not taken from the per-geometry
            // settings computed in RenderComponentTypeGeometries.
            var displaySettings = componentDisplayService.GetComponentDisplaySettingsForComponent(component,
                                                                                                   componentDisplaySettings);

            foreach (var parameter in displaySettings.AllVisibleParameters)
            {
                renderParametersService.RenderComponentParameter(parameter, documentOptions, wrapper,
                                                                 component, flipViewDirection, scale,
                                                                 viewComponentDisplaySettings, displaySettings,
                                                                 bomGroups, viewRotation);
            }

            // Non-fitted components get the document's non-fitted text centred on the component,
            // sized between the document's min and max font sizes; blank or whitespace text is
            // skipped.
            if (drawNotFittedMesh != NonFittedComponentDisplayMode.Hide && !string.IsNullOrWhiteSpace(documentOptions.NonFittedText))
            {
                renderParametersService.RenderComponentText(documentOptions.NonFittedText,
                    documentOptions.NonFittedFont,
                    documentOptions.NonFittedFontColor,
                    DesignatorLocation.CenterFit,
                    wrapper,
                    component,
                    flipViewDirection,
                    scale,
                    documentOptions.NonFittedFontMinSize,
                    documentOptions.NonFittedFontMaxSize,
                    displaySettings,
                    viewRotation);
            }
        }

        /// <summary>
        /// Per-geometry result of GetPreDrawingParameters, held in the settings dictionary so each
        /// pass reads it without recomputing.
        /// </summary>
        private struct RenderComponentTypeSettings
        {
            internal ComponentDisplaySettings DisplaySettings { get; }

            /// <summary>
            /// When false, the component is skipped by the background, body and parameter passes,
            /// and by the pads pass when HideComponentsWithoutSettings is set.
            /// </summary>
            internal bool DrawBody { get; }

            /// <summary>
            /// Hide turns off the mesh and cross passes and the non-fitted text for this component,
            /// and makes the background pass use the plain geometry.
            /// </summary>
            internal NonFittedComponentDisplayMode DrawNonFittedMesh { get; }

            public RenderComponentTypeSettings(ComponentDisplaySettings displaySettings, bool drawBody, NonFittedComponentDisplayMode drawNonFittedMesh)
            {
                DisplaySettings = displaySettings;
                DrawBody = drawBody;
                DrawNonFittedMesh = drawNonFittedMesh;
            }
        }
    }
}
