/*
 * Draws placed PCB components: body contours and pads in the flat board view, body parts projected
 * onto a side view, pads for assembly drawings, and a dot marking pin 1. Each drawing method
 * pushes transforms on a DrawingContextWrapper in a fixed order and pops them in reverse:
 * translate to the component location, then rotate, then a vertical mirror for bottom-side
 * geometry. Because of that order, nested calls such as the pin-1 marker draw in component-local
 * coordinates. Helper methods choose the geometry source and bounding box, size a designator
 * caption to fit a body, and cache pin-1 bounds per pad.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing
{
    internal partial class BoardRenderingService : IBoardRenderingService
    {
        Random rnd = new Random(Environment.TickCount);

        #region Enums

        enum PrimitiveRenderingMode
        {
            Copper,
            CopperCutout,
            BoardHole,
        }

        enum UniRenderingMode
        {
            Hatched,
            Filled,
            Contour,
            Line,
        }

        #endregion

        #region Helper Classes

        /// <summary>
        /// Bundles a component with the key of its geometry group and its rendered parts, with the
        /// parts drawn as background kept apart.
        /// </summary>
        class ComponentGeometry
        {
            #region Constructor

            public ComponentGeometry(
                DrawingComponent component,
                GeometryKey snapGroupKey,
                IEnumerable<ComponentRenderedGeometry> geometry,
                IEnumerable<ComponentRenderedGeometry> backgroundGeometry)
            {
                Component = component;
                SnapGroupKey = snapGroupKey;
                Geometry = geometry;
                BackgroundGeometry = backgroundGeometry;
            }

            #endregion

            #region Instance members

            public DrawingComponent Component { get; private set; }
            public GeometryKey SnapGroupKey { get; private set; }
            public IEnumerable<ComponentRenderedGeometry> Geometry { get; private set; }
            public IEnumerable<ComponentRenderedGeometry> BackgroundGeometry { get; private set; }

            #endregion
        }

        /// <summary>
        /// One drawable part of a component's geometry, with its own side, styles and prepared
        /// stream geometry. The flat and side-view renderers read BoardSide to decide mirroring,
        /// and LineStyle and FillStyle to draw.
        /// </summary>
        class ComponentRenderedGeometry
        {
            #region Instance members

            public BoardSide BoardSide { get; set; }
            public DrawingComponentBodyType BodyType { get; set; }
            public StreamGeometryWrapper Geometry { get; set; }
            public bool IsSection { get; set; }

            public LineStyle LineStyle { get; set; }

            public FillStyle FillStyle { get; set; }

            #endregion
        }

        /// <summary>
        /// Identifies a geometry group by component type and geometry source, so components of the
        /// same type drawn from the same source share one key.
        /// </summary>
        internal class GeometryKey
        {
            #region Constructor

            public GeometryKey(DrawingComponentType componentType, ComponentGeometrySource geometrySource)
            {
                DrawingComponentType = componentType;
                GeometrySource = geometrySource;
            }

            #endregion

            #region Instance members

            public DrawingComponentType DrawingComponentType { get; private set; }
            public ComponentGeometrySource GeometrySource { get; private set; }

            public override bool Equals(object obj)
            {
                var other = obj as GeometryKey;
                if (other == null)
                    return false;

                // The component type is compared by identity, not by value, so two separate but
                // equal-looking type objects give different keys. The source enum is compared by
                // value.
                return ReferenceEquals(DrawingComponentType, other.DrawingComponentType) && GeometrySource == other.GeometrySource;
            }

            public override int GetHashCode()
            {
                // Consistent with Equals: the same type object and equal sources always give the
                // same XOR hash.
                return DrawingComponentType.GetHashCode() ^ GeometrySource.GetHashCode();
            }

            #endregion
        }

        #endregion

        #region Private members

        #region Assembly Drawing

        /// <summary>
        /// Returns the rectangle a component occupies in a side view. The horizontal axis is board
        /// X for the Back projection and board Y for the Right projection; the vertical axis is
        /// height. Top-side parts span 0 to height, and bottom-side parts hang below a board that
        /// occupies -boardThickness to 0. Example: bounds (10, 20, 5, 3), height 2, thickness 1.6,
        /// bottom side, Back gives Rect(10, -3.6, 5, 2).
        /// </summary>
        private Rect GetComponentProjectionBoundsForSideView(DrawingComponent component, ComponentBodyProjectionSide projectionSide, double boardThickness)
        {
            var height = component.ParentComponentType.Height;
            var rcBounds = component.Bounds;

            if (component.BoardSide == BoardSide.Top)
            {
                switch (projectionSide)
                {
                    case ComponentBodyProjectionSide.Back:
                        {
                            return new Rect(rcBounds.Left, 0, rcBounds.Width, height);
                        }
                    case ComponentBodyProjectionSide.Right:
                        {
                            return new Rect(rcBounds.Top, 0, rcBounds.Height, height);
                        }
                }
            }
            else
            {
                switch (projectionSide)
                {
                    case ComponentBodyProjectionSide.Back:
                        {
                            return new Rect(rcBounds.Left, -boardThickness - height, rcBounds.Width, height);
                        }
                    case ComponentBodyProjectionSide.Right:
                        {
                            return new Rect(rcBounds.Top, -boardThickness - height, rcBounds.Height, height);
                        }
                }
            }

            // Reached for any projection side other than Back and Right.
            throw new Exception();
        }

        /// <summary>
        /// Renders pads of a board component for assembly drawing. 
        /// Has to be called when a transform matrix is placed onto a component location.
        /// </summary>
        /// <param name="context">Rendering context.</param>
        /// <param name="componentOnBottomSide">Indicates if a component is located on a bottom side of the board or not.</param>
        private void RenderComponentPadsForAssemblyDrawing(RenderingContext context, bool componentOnBottomSide, IEnumerable<DrawingBoardPad> pads, LineStyle lineStyle, ComponentDisplaySettings componentDisplaySettings, ViewComponentDisplaySettings viewComponentDisplaySettings)
        {
            // The flip is pushed on a wrapper created over the same context that
            // RenderPrimitiveGeometry receives below.
            var wrapper = DrawingContextWrapper.Create(context, componentCompositionService);

            // this transform flips component's pads upside down when displaing components on bottom side of the board.
            if (componentOnBottomSide)
                wrapper.PushScaleTransform(1, -1);

            // The try/finally keeps the push and the pop balanced even if rendering a pad throws.
            try
            {
                foreach (var pad in pads)
                {
                    // Only SMD and through-hole pads can pass, each gated by its own view switch;
                    // any other pad type is skipped.
                    bool render = (pad.PadType == PadType.Smd && viewComponentDisplaySettings.ShowSmdPads) ||
                        (pad.PadType == PadType.ThroughHole && viewComponentDisplaySettings.ShowThroughHolePads);

                    if (!render)
                        continue;

                    foreach (var padGeometryItem in pad.Geometry)
                    {
                        // select pad color according to SMD/TH settings.
                        Color padColor = componentDisplaySettings.Color;
                        switch (pad.PadType)
                        {
                            case PadType.Smd: padColor = viewComponentDisplaySettings.SmdPadsColor; break;
                            case PadType.ThroughHole: padColor = viewComponentDisplaySettings.ThroughHolePadsColor; break;
                        }

                        // Each pad is drawn as solid copper, with border, fill and line all in the
                        // pad type's color. Only the thickness of the given line style is kept.
                        this.RenderPrimitiveGeometry(
                            context: context,
                            clipBounds: null,
                            primitiveType: BoardPrimitiveType.Pad,
                            primitiveGeometry: padGeometryItem,
                            primitiveRenderingMode: PrimitiveRenderingMode.Copper,
                            boardFabricationViewDrawingMode: BoardFabricationViewDrawingMode.Simplified,
                            polygonFillMode: BoardFabricationViewPolygonFillMode.Filled,
                            lineStyle: new LineStyle {Color = padColor, Thickness = lineStyle.Thickness},
                            borderColor: padColor,
                            fillColor: padColor,
                            fillStyle: new FillStyle { Color = padColor, Pattern = FillPattern.Solid },
                            isClip: false
                        );
                    }
                }
            }
            finally
            {
                if (componentOnBottomSide)
                    wrapper.PopTransform();
            }
        }

        /// <summary>
        /// Renders pads of a component for assembly drawing directly.
        /// </summary>
        /// <param name="wrapper">Drawing context wrapper.</param>
        /// <param name="component">Drawing component.</param>
        /// <param name="flipViewDirection">Board view direction (from top or from bottom).</param>
        /// <param name="padsLineStyle">Pad frame line style.</param>
        private void RenderComponentPadsForAssemblyFlat(DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, LineStyle padsLineStyle, ComponentDisplaySettings componentDisplaySettings, ViewComponentDisplaySettings viewComponentDisplaySettings)
        {
            // Places the transform at the component's location and rotation, then delegates to
            // RenderComponentPadsForAssemblyDrawing, which adds the bottom-side mirror on top.
            var rtLocation = component.Location;
            double rotation = component.Rotation;

            wrapper.PushTranslateTransform(rtLocation.X, rtLocation.Y);
            // Rotation is pushed only when it is non-zero. The flag makes the finally pop exactly
            // what was pushed: the rotation first, then the translation.
            bool rotationTransformed = rotation != 0;
            if (rotationTransformed)
                wrapper.PushRotateTransform(rotation);

            try
            {
                bool componentOnBottomSide = component.BoardSide == BoardSide.Bottom;

                IEnumerable<DrawingBoardPad> pads = component.ParentComponentType.TopLayerPads;
                // Bottom-layer pads are used when exactly one of "component on bottom" and "view
                // flipped" is true. A bottom component seen from below has both true, so it shows
                // its top-layer pads.
                if (componentOnBottomSide ^ flipViewDirection)
                    pads = component.ParentComponentType.BottomLayerPads;

                this.RenderComponentPadsForAssemblyDrawing(
                    wrapper.RenderingContext,
                    componentOnBottomSide,
                    pads,
                    padsLineStyle,
                    componentDisplaySettings,
                    viewComponentDisplaySettings
                );
            }
            finally
            {
                if (rotationTransformed)
                    wrapper.PopTransform();

                wrapper.PopTransform();
            }
        }

        #endregion

        #region Component

        /// <summary>
        /// Renders a component in the flat view.
        /// </summary>
        /// <param name="wrapper">Drawing context wrapper.</param>
        /// <param name="component">Board component.</param>
        /// <param name="geometrySource">Component geometry source</param>
        /// <param name="lineComponentColor">Color of lines.</param>
        private void RenderBoardComponentFlat(DrawingContextWrapper wrapper, IEnumerable<ComponentRenderedGeometry> componentGeometries, DrawingComponent component, bool flipViewDirection, ComponentGeometrySource geometrySource, Color lineComponentColor, ReferenceMarkerDisplayMode displayMode, bool drawBody, bool drawNotFittedMesh, FillStyle nonFittedHatchedPattern, bool background)
        {
            // Draws a component's contour parts and its pin-1 marker in component-local
            // coordinates: translate, optional rotate, per-part mirror, all popped before
            // returning.
            Point rtLocation = component.Location;

            wrapper.PushTranslateTransform(rtLocation.X, rtLocation.Y);

            bool componentOnBottomSide = component.BoardSide == BoardSide.Bottom;
            var geometryParts = componentGeometries;

            if (componentOnBottomSide)
            {
                // For bottom-side components whose type does not set UseOcc, parts are drawn in
                // reverse order. This changes which part is drawn last, and so on top.
                if (!component.ParentComponentType.UseOcc)
                    geometryParts = geometryParts.Reverse();
            }


            var rotation = component.Rotation;
            bool rotationWasTransformed = false;

            if (rotation != 0)
            {
                wrapper.PushRotateTransform(rotation);
                rotationWasTransformed = true;
            }

            if (drawBody)
            {
                foreach (var e in geometryParts)
                {
                    // A part is mirrored according to its own side, inverted when the whole
                    // component sits on the bottom. So a bottom-layer part of a bottom component
                    // is drawn unmirrored, and a top-layer part of it mirrored.
                    bool geometryOnBottomSide = e.BoardSide == BoardSide.Bottom;

                    if (componentOnBottomSide)
                        geometryOnBottomSide = !geometryOnBottomSide;

                    if (geometryOnBottomSide)
                        wrapper.PushScaleTransform(1, -1);

                    // The contour color comes from the caller, while dash pattern and thickness
                    // come from the part itself.
                    var contourLineStyle = new LineStyle()
                    {
                        Color = lineComponentColor,
                        DashPattern = e.LineStyle.DashPattern,
                        Thickness = e.LineStyle.Thickness
                    };

                    // Not-fitted components are hatched with the given pattern whatever the
                    // source. Otherwise GetEffectiveFillStyle returns the part's fill for
                    // background drawing and null for foreground.
                    FillStyle fillStyle = drawNotFittedMesh ? nonFittedHatchedPattern : GetEffectiveFillStyle(component.ParentComponentType, geometrySource, e, background);
                    e.Geometry.Draw(contourLineStyle, fillStyle);

                    if (geometryOnBottomSide)
                        wrapper.PopTransform();
                }
            }

            var ty = component.ParentComponentType;

            IEnumerable<DrawingBoardPad> pads;
            // Same layer rule as RenderComponentPadsForAssemblyFlat: bottom-layer pads when
            // exactly one of bottom side and flipped view is true.
            if (componentOnBottomSide)
                pads = flipViewDirection ? ty.TopLayerPads : ty.BottomLayerPads;
            else
                pads = flipViewDirection ? ty.BottomLayerPads : ty.TopLayerPads;

            // Pin 1 is found by an exact designator match of "1"; if no pad matches, no marker is
            // drawn. The marker is drawn while the rotation is still pushed, so it turns with the
            // component.
            var pad1 = pads.FirstOrDefault(p => p.Designator == "1");
            if (pad1 != null)
                this.RenderComponentFirstPin(wrapper, componentOnBottomSide, pad1, displayMode);

            if (rotationWasTransformed)
                wrapper.PopTransform();

            wrapper.PopTransform();
        }

        /// <summary>
        /// Returns null unless background is true. For background drawing it returns the part's own
        /// fill style for every resolved source listed below, and throws for any other source
        /// value.
        /// </summary>
        private FillStyle GetEffectiveFillStyle(DrawingComponentType componentType, ComponentGeometrySource geometrySource, ComponentRenderedGeometry contourGeometry, bool background)
        {
            FillStyle fillStyle = null;
            if (background)
            {
                switch (GetEffectiveComponentGeometrySource(componentType, geometrySource))
                {
                    case ComponentGeometrySource.Default:
                    case ComponentGeometrySource.BodyProjection:
                    case ComponentGeometrySource.BodyProjectionSimple:
                    case ComponentGeometrySource.SilkScreen:
                    case ComponentGeometrySource.BoundingBox:
                    case ComponentGeometrySource.AssemblyDrawing:
                        fillStyle = contourGeometry.FillStyle;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return fillStyle;
        }

        /// <summary>
        /// Turns Default into a concrete source: BodyProjection when the type has any bodies, else
        /// SilkScreen when it has any silkscreen items, else BoundingBox. Any non-Default value is
        /// returned unchanged, so the result is never Default.
        /// </summary>
        private ComponentGeometrySource GetEffectiveComponentGeometrySource(DrawingComponentType componentType, ComponentGeometrySource componentGeometrySource)
        {
            if (componentGeometrySource != ComponentGeometrySource.Default)
                return componentGeometrySource;

            if (componentType.Bodies != null && componentType.Bodies.Any())
                return ComponentGeometrySource.BodyProjection;

            if (componentType.Silkscreen != null && componentType.Silkscreen.Any())
                return ComponentGeometrySource.SilkScreen;

            return ComponentGeometrySource.BoundingBox;
        }

        /// <summary>
        /// Maps a board point onto a side-view base point. Right uses the board Y as horizontal,
        /// Back uses the board X, and the vertical is 0 on the top surface or -boardThickness on
        /// the bottom. Example: (12, 7), bottom, Right, thickness 1.6 gives (7, -1.6). Other
        /// projection sides return the point unchanged.
        /// </summary>
        private Point GetProjectedBoardPoint(Point flatPoint, ComponentBodyProjectionSide projectionSide, BoardSide boardSide, double boardThickness)
        {
            double y = boardSide == BoardSide.Bottom ? -boardThickness : 0;

            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Right:
                    {
                        return new Point(flatPoint.Y, y);
                    }
                case ComponentBodyProjectionSide.Back:
                    {
                        return new Point(flatPoint.X, y);
                    }
            }
            return flatPoint;
        }

        /// <summary>
        /// Draws each part translated to its projected base point, using the part's own line and
        /// fill styles. Unlike the flat view, no rotation or mirror is pushed.
        /// </summary>
        private void RenderBoardComponentOnSideView(DrawingContextWrapper wrapper, IEnumerable<ComponentRenderedGeometry> componentTypeGeometry, DrawingComponent component, ComponentBodyProjectionSide projectionSide, bool flipViewDirection, double boardThickness)
        {
            bool componentOnBottomSide = component.BoardSide == BoardSide.Bottom;


            var componentParts = componentTypeGeometry;
            // In the Back projection, types without UseOcc draw their parts in reverse order,
            // which changes which part overlaps which.
            if (projectionSide == ComponentBodyProjectionSide.Back)
            {
                if (!component.ParentComponentType.UseOcc)
                    componentParts = componentParts.Reverse();
            }


            foreach (var e in componentParts)
            {
                // The base level follows the part's side, inverted for bottom components: the same
                // rule the flat view uses for mirroring.
                bool geometryOnBottomSide = e.BoardSide == BoardSide.Bottom;

                if (componentOnBottomSide)
                    geometryOnBottomSide = !geometryOnBottomSide;

                Point rtSideProjectionBasePoint = GetProjectedBoardPoint(component.Location, projectionSide, geometryOnBottomSide ? BoardSide.Bottom : BoardSide.Top, boardThickness);

                wrapper.PushTranslateTransform(rtSideProjectionBasePoint.X, rtSideProjectionBasePoint.Y);

                e.Geometry.Draw(e.LineStyle, e.FillStyle);

                wrapper.PopTransform();
            }
        }

        /// <summary>
        /// Builds a new settings object on each call, with its own cloned hatch fill, so a caller
        /// can change the result without touching the shared defaults.
        /// </summary>
        public static ComponentDisplaySettings GetDefaultComponentDisplaySettings()
        {
            return new ComponentDisplaySettings()
            {
                Color = Colors.Black,
                DesignatorLocation = DesignatorLocation.CenterFit,
                FontStyle = new FontStyle() { FamilyName = "Arial", Size = 2, Decorations = FontDecorationFlags.None },
                HatchingPattern = RenderingDefaults.DefaultHatchFill.Clone(),
                ShowDesignator = true,
                ShowComponent = true,
                TextOrientation = TextOrientation.Horizontal,
            };
        }

        /// <summary>
        /// One shared instance is returned for every component that has no entry of its own, so
        /// changing it changes the fallback for all such components.
        /// </summary>
        private static ComponentDisplaySettings defaultComponentDisplaySettings = BoardRenderingService.GetDefaultComponentDisplaySettings();

        /// <summary>
        /// Returns component display settings for a given component designator.
        /// </summary>
        private ComponentDisplaySettings GetComponentDisplaySettingsForComponent(DrawingComponent component, Dictionary<string, ComponentDisplaySettings> componentDisplaySettings)
        {
            // return from settings
            string key = component.Designator;
            // Looks up by designator, which must not be null because dictionary lookups reject
            // null keys.
            if (componentDisplaySettings.ContainsKey(key))
                return componentDisplaySettings[key];

            // return default settings
            return defaultComponentDisplaySettings;
        }

        /// <summary>
        /// Reduces an angle to the range from 0 up to but not including 360. The cast to int
        /// happens before the division, so 370.5 gives 1 turn and 10.5, and -450 gives -1 turn,
        /// -90, then 270.
        /// </summary>
        private double NormalizeAngle(double angle)
        {
            int turnsCount = (int)angle / 360;

            double result = angle - turnsCount * 360;
            if (result < 0)
                result = 360 + result;

            return result;
        }

        private Point GetRectCenterPoint(Rect rect)
        {
            return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        }

        /// <summary>
        /// Calculates font size for CenterFit text mode so that the text fits the body exactly.
        /// </summary>
        private void GetCenterFitPointAndSize(DrawingContextWrapper wrapper, string caption, Rect bodyBounds, FontStyle fontStyle, double minFontSize, double maxFontSize, out Point location, out double fontSize)
        {

            // The minimum size is tried first. If even that does not fit, the minimum is returned
            // with a centered location whose offsets go negative.
            fontSize = minFontSize;
            FontStyle fontStyleCopy = fontStyle.Clone();
            fontStyleCopy.Size = minFontSize;

            var captionSize = GetTextSize(caption, fontStyleCopy).ToWindowsSize();
            if (captionSize.Width > bodyBounds.Width || captionSize.Height > bodyBounds.Height)
            {
                // Selecting smaller of the fonts is needed in case min size is assuming bigger than component space
                location = new Point((bodyBounds.Width - captionSize.Width) / 2.0, (bodyBounds.Height - captionSize.Height) / 2.0 + captionSize.Height);
                return;
            }

            //calculate counted amount, that need to get move by completely half.
            int countForCompletePass = Math.Max(6, (int)Math.Round(Math.Log(2, maxFontSize), 0) + 1);

            // Bisection between two bounds. tempMin holds the largest size known to fit and
            // tempMax the smallest known not to, and each pass tests the midpoint; at least six
            // passes run. Example with min 1 and max 9: the first test is 5; if it fits the next
            // is 7, and if 7 overflows the next is 6.
            double currentFontSize = (maxFontSize + minFontSize) / 2;
            double tempMax = maxFontSize;
            double tempMin = minFontSize;

            // When the maximum is not above the minimum, no search runs and the minimum size is
            // used.
            if (maxFontSize != minFontSize && maxFontSize > minFontSize)
            {
                for (int iii = 1; iii <= countForCompletePass; iii++)
                {
                    fontStyleCopy.Size = currentFontSize;

                    captionSize = GetTextSize(caption, fontStyleCopy).ToWindowsSize();

                    if (captionSize.Width > bodyBounds.Width || captionSize.Height > bodyBounds.Height)
                    {
                        tempMax = currentFontSize;
                        currentFontSize = (currentFontSize + tempMin) / 2;
                    }
                    else
                    {
                        tempMin = currentFontSize;
                        currentFontSize = (currentFontSize + tempMax) / 2;
                    }
                }
            }
            else
            {
                tempMin = minFontSize;
            }

            // The result is the last size known to fit, or the minimum, never the untested
            // midpoint. The caption is measured again at that size so it can be centered.
            fontSize = tempMin;
            fontStyleCopy.Size = fontSize;

            captionSize = GetTextSize(caption, fontStyleCopy).ToWindowsSize();

            var height = captionSize.Height;
            var width = captionSize.Width;
            // The location's Y is the caption's lower edge, at (bodyHeight - captionHeight) / 2 +
            // captionHeight. For a 20 x 10 body and an 8 x 4 caption the point is (6, 7).
            location = new Point((bodyBounds.Width - width) / 2, (bodyBounds.Height - captionSize.Height) / 2 + captionSize.Height);
        }

        /// <summary>
        /// Picks bounds by the configured source, with fallbacks. Body bounds serve BodyProjection,
        /// BodyProjectionSimple and Default; silkscreen bounds serve SilkScreen and Default;
        /// assembly-drawing bounds serve AssemblyDrawing; top-copper bounds serve Default and
        /// BoundingBox. A rectangle with zero width or height counts as missing, so the next step
        /// is tried.
        /// </summary>
        private Rect GetComponentBoundingBoxForRendering(DrawingComponent component, ComponentDisplaySettings componentDisplaySettings, bool flipViewDirection)
        {
            Rect rtBounds = new Rect();
            bool boundsIsCalculated = false;

            if (componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.BodyProjection ||
                componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.Default ||
                componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.BodyProjectionSimple)
            {
                rtBounds = component.ParentComponentType.BodiesBoundingBox;
                if (rtBounds.Width != 0.0 && rtBounds.Height != 0.0)
                    boundsIsCalculated = true;
            }
            if (!boundsIsCalculated)
            {
                if (componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.SilkScreen ||
                   componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.Default)
                {
                    rtBounds = component.ParentComponentType.SilkscreenBoundingBox;
                    if (rtBounds.Width != 0.0 && rtBounds.Height != 0.0)
                        boundsIsCalculated = true;
                }
            }
            if (!boundsIsCalculated)
            {
                if (componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.AssemblyDrawing)
                {
                    rtBounds = component.ParentComponentType.AssemblyDrawingBoundingBox;
                    if (rtBounds.Width != 0.0 && rtBounds.Height != 0.0)
                        boundsIsCalculated = true;
                }
            }
            // If no later step matches the source, the last box read is returned even when it is
            // zero-size; for example, BodyProjection with an empty body box returns that box. A
            // source matching no step returns an empty Rect at the origin.
            if (!boundsIsCalculated)
            {
                if (componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.Default ||
                    componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.BoundingBox)
                {
                    rtBounds = component.ParentComponentType.TopCopperBoundingBox;
                }
            }

            // In a flipped view the box is mirrored about the X axis: a box with top 2 and height
            // 3 becomes top -5, height 3.
            if (flipViewDirection)
            {
                ScaleTransform scaleTransform = new ScaleTransform(1, -1);
                rtBounds = scaleTransform.TransformBounds(rtBounds);
            }

            return rtBounds;
        }

        /// <summary>
        /// Pin-1 bounds per pad object, filled on first request by GetFirstPinBoundRect.
        /// </summary>
        private readonly Dictionary<DrawingBoardPad, Rect> firstPinBoundCache = new Dictionary<DrawingBoardPad, Rect>();

        private Rect GetFirstPinBoundRect(DrawingBoardPad firstPin)
        {
            // Once the count passes MaxFirstPinBoundCachePairCount, the whole cache is dropped
            // rather than trimmed. This keeps its size bounded at the cost of recomputing entries.
            if (firstPinBoundCache.Count > MaxFirstPinBoundCachePairCount)
                firstPinBoundCache.Clear();

            if (!firstPinBoundCache.ContainsKey(firstPin))
            {
                // Builds the union of the bounds of every uni, polygon and arc in every geometry
                // item. The Int32 extremes are start values that the first real bound replaces.
                double minx = Int32.MaxValue, miny = Int32.MaxValue, maxx = Int32.MinValue, maxy = Int32.MinValue;

                foreach (BoardPrimitiveGeometryItem geometryItem in firstPin.Geometry)
                {
                    foreach (BoardGeometryUni uni in geometryItem.Unis)
                    {
                        Rect rtBounds = this.GetBoardGeometryUniBounds(uni);
                        minx = Math.Min(rtBounds.Left, minx);
                        miny = Math.Min(rtBounds.Top, miny);
                        maxx = Math.Max(rtBounds.Right, maxx);
                        maxy = Math.Max(rtBounds.Bottom, maxy);
                    }

                    foreach (BoardGeometryPolygon polygon in geometryItem.Polygons)
                    {
                        Rect rtBounds = this.GetBoardGeometryPolygonBounds(polygon);
                        minx = Math.Min(rtBounds.Left, minx);
                        miny = Math.Min(rtBounds.Top, miny);
                        maxx = Math.Max(rtBounds.Right, maxx);
                        maxy = Math.Max(rtBounds.Bottom, maxy);
                    }
                    
                    foreach (BoardGeometryArc arc in geometryItem.Arcs)
                    {
                        Rect rtBounds = this.GetBoardGeometryArcBounds(arc);
                        minx = Math.Min(rtBounds.Left, minx);
                        miny = Math.Min(rtBounds.Top, miny);
                        maxx = Math.Max(rtBounds.Right, maxx);
                        maxy = Math.Max(rtBounds.Bottom, maxy);
                    }
                }

                // The cached rectangle is built from the two accumulated corner points.
                firstPinBoundCache.Add(firstPin, new Rect(new Point(minx, miny), new Point(maxx, maxy)));
            }

            return firstPinBoundCache[firstPin];
        }

        /// <summary>
        /// Renders first pin shape related to a board component. 
        /// Has to be called when a transform matrix is placed onto a component location.
        /// </summary>
        /// <param name="wrapper">Drawing context.</param>
        /// <param name="componentOnBottomSide">Indicates if a component is located on a bottom side of the board or not.</param>
        private void RenderComponentFirstPin(DrawingContextWrapper wrapper, bool componentOnBottomSide, DrawingBoardPad firstPin, ReferenceMarkerDisplayMode displayMode)
        {
            // The marker is mirrored for a bottom-side component, as its pads are. The
            // caller has already placed the transform on the component location and rotation.
            if (componentOnBottomSide)
                wrapper.PushScaleTransform(1, -1);

            try
            {
                switch (displayMode)
                {
                    // None returns at once; the finally still pops the mirror pushed above.
                    case ReferenceMarkerDisplayMode.None:
                        return;
                    case ReferenceMarkerDisplayMode.InsideContour:
                        {
                            var bounds = GetFirstPinBoundRect(firstPin);
                            var center = bounds.GetCenter().ToWindowsPoint();
                            // A zero-length line at the pad center draws a dot. Its thickness is
                            // the smaller of 1.5 and the pad's smaller side, so a 0.8 x 1.2 pad
                            // gives 0.8.
                            wrapper.DrawLine(center, center, new LineStyle() {
                                Thickness = Math.Min(1.5, Math.Min(bounds.Width, bounds.Height)),
                                Color = Colors.Black});

                            break;
                        }
                    // Any other marker mode throws.
                    default:
                        throw new Exception();
                }
            }
            finally
            {
                if (componentOnBottomSide)
                    wrapper.PopTransform();
            }
        }
        #endregion

        #endregion
    }
}
