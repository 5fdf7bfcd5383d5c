/*
 * Renders one component of the board assembly on a drawing page, either as a flat face view or as
 * a side projection, clipped to a rectangle whose left and right edges follow jagged break lines.
 * The bounds come from the board projection when one is present, and otherwise from the component
 * footprint plus any bond-finger pads. GetBoardRenderTransformsImpl combines those bounds, the
 * view scale and the board side into translation, scale and rotation transforms. Changes to the
 * view, the document or its options all lead to OnGeometryChanged, which recomputes the control
 * location, bounds, matrix and control points.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Ties a ComponentView to the page renderer and keeps its geometry in step with view and
    /// document events until Dispose unsubscribes them.
    /// </summary>
    internal class ComponentViewRenderer : BoardViewRendererBase
    {
        /// <summary>
        /// Kept in its own field so that Dispose can still unsubscribe from the document's events.
        /// </summary>
        private readonly DrawingDocument document;
        /// <summary>
        /// Set to null by Dispose, after which GetBoundsUnrotated returns a zero-size rectangle.
        /// </summary>
        private ComponentView view;

        /// <summary>
        /// Half the width, in points, of the zigzag band that DrawBreakLine traces along a broken
        /// clip edge.
        /// </summary>
        public static readonly double GapLineHalfWidth = MeasurementUnitsConverter.MmsToPoints(0.1);
        /// <summary>
        /// Three half-widths, which is 0.3 mm; with MaxGapLineStep at 0.5 mm, each random step
        /// along a break line falls between these two values.
        /// </summary>
        public static readonly double MinGapLineStep = 3 * GapLineHalfWidth;
        public static readonly double MaxGapLineStep = MeasurementUnitsConverter.MmsToPoints(0.5);

        /// <summary>
        /// Filled in by composition, and used only to draw the component view inside the board
        /// transforms.
        /// </summary>
        [Import]
        private IBoardRenderingService boardRenderingService;

        /// <summary>
        /// Uses a custom viewport and scale for fragments, and otherwise uses the whole
        /// component-with-board bounds and the view's effective scale.
        /// </summary>
        private void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customViewScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            Rect boardBoundsInViewCoordinates = GetComponentWithBoardsBounds();
            Rect viewportInViewCoordinates = customViewport ?? boardBoundsInViewCoordinates;

            double viewScale = customViewScale ?? view.EffectiveScaleValue;

            // The Y axis is mirrored for every side view, and is left unmirrored only for the
            // face view (stored as Top) on the bottom board side. The translation below depends on
            // the same flag.
            bool flip = view.ViewSide != BoardAssemblyViewSide.Top || view.BoardSide != BoardSide.Bottom;
            scale = new ScaleTransform(viewScale, flip ? -viewScale : +viewScale);

            // The shift places the viewport's visible top-left corner at origin. For example, with
            // Left 10, Top 20, Bottom 50, scale 2 and flip set, the shift is (-20, 100), so y = 50
            // maps to -100 + 100 = 0 and y = 20 maps to 60. Without flip, y = Top maps to 0.
            Vector translationShift = new Vector(-viewportInViewCoordinates.Left * viewScale, (flip ? viewportInViewCoordinates.Bottom : -viewportInViewCoordinates.Top) * viewScale);
            Point translationPoint = origin + translationShift;
            translation = new TranslateTransform(translationPoint.X, translationPoint.Y);

            // Only a custom viewport is passed on to the rotation, in its scaled form, so that a
            // fragment turns about its own area.
            Rect? rotationViewport = null;
            if (customViewport != null)
            {
                rotationViewport = scale.TransformBounds(customViewport.Value);
            }
            rotation = GetViewRotationTransform(origin, rotationViewport);
        }

        /// <summary>
        /// The bottom board side gets an extra 180 degrees, and every other side gets none.
        /// </summary>
        protected override double GetAdditionalRotation()
        {
            if (view.BoardSide == BoardSide.Bottom)
            {
                return 180;
            }

            return 0;
        }

        public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale,
            out RotateTransform rotation)
        {
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        /// <summary>
        /// regionRectVector holds half the fragment's width and height. For example, a center of
        /// (5,5) with a vector of (2,1) gives the rectangle at (3,4) with size 4x2.
        /// </summary>
        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            Point startPoint = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
            Size size = new Size(regionRectVector.X * 2, regionRectVector.Y * 2);
            Rect fragmentRect = new Rect(startPoint, size);
            GetBoardRenderTransformsImpl(origin, fragmentRect, regionScale, out translation, out scale, out rotation);
        }

        /// <summary>
        /// Returns a zero-size rectangle at the origin when there is no designator, or when no
        /// footprint or projection can be found.
        /// </summary>
        protected Rect GetComponentBounds()
        {
            if (String.IsNullOrWhiteSpace(view.ComponentDesignator))
                return new Rect();

            // The face view (stored as Top) and Bottom take the component's own footprint. The side
            // views use the projection bound instead.
            if (view.ViewSide == BoardAssemblyViewSide.Top
                || view.ViewSide == BoardAssemblyViewSide.Bottom)
            {
                // Components are looked up by the designator decorated with the assembly variant.
                // The bond-finger pads below are keyed by the plain designator instead.
                string variantDecoratedDesignator = view.ComponentInfo?.GetVariantDecoratedDesignator();
                DrawingComponent component = null;
                if (variantDecoratedDesignator != null)
                    view.BoardData.Assembly?.DesignatedComponents.TryGetValue(variantDecoratedDesignator, out component);

                Rect componentBounds = component?.Bounds ?? new Rect();

                // Widens the footprint to cover every bond-finger pad, so that wire-bond and
                // die-pad drawings stay inside the bounds.
                if (view.ShowWireBonding || view.ShowDiePads)
                {
                    List<DrawingBoardPad> bondFingerPads = null;

                    if (view.BoardData.WireBonding?.BondFingerPads.TryGetValue(view.ComponentDesignator, out bondFingerPads) == true)
                        for (int i = 0; i < bondFingerPads.Count; i++)
                            componentBounds.Union(bondFingerPads[i].Bounds);
                }

                return componentBounds;
            }
            else
            {
                if (view.ProjectionData == null)
                    return new Rect();

                return view.ProjectionData.Bound;
            }
        }

        /// <summary>
        /// Chooses which precomputed board bounds match the viewing direction: outline bounds for
        /// face views, right-side bounds for Left and Right, and back bounds for Front and Back.
        /// Any other value throws.
        /// </summary>
        protected override Rect GetBoardBounds()
        {
            switch (view.ViewSide)
            {
                case BoardAssemblyViewSide.Top:
                case BoardAssemblyViewSide.Bottom:
                    return view.BoardData.Assembly.BoardOutlineBounds;
                case BoardAssemblyViewSide.Left:
                case BoardAssemblyViewSide.Right:
                    return view.BoardData.Assembly.BoardBoundsRight;
                case BoardAssemblyViewSide.Front:
                case BoardAssemblyViewSide.Back:
                    return view.BoardData.Assembly.BoardBoundsBack;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// A projection bound, when present, takes precedence over the footprint for every view
        /// side, including the face views.
        /// </summary>
        private Rect GetComponentWithBoardsBounds()
        {
            var boardProjectionBounds = view.ProjectionData?.Bound;
            if (boardProjectionBounds != null)
                return (Rect)boardProjectionBounds;

            var componentBounds = GetComponentBounds();

            return componentBounds;
        }

        /// <summary>
        /// Takes the vertical extent from the union of both rectangles. Horizontally, it widens the
        /// component by DistanceToBoard on each side, limited to the projection. For example, a
        /// component from 10 to 20 with distance 5 and a projection from 0 to 22 gives 5 to 22.
        /// </summary>
        private Rect ExtendComponentBounds(Rect boardProjectionBounds, Rect componentBounds)
        {
            Rect extendedRect = Rect.Union(componentBounds, boardProjectionBounds);

            double left = Math.Max(componentBounds.Left - view.DistanceToBoard, boardProjectionBounds.Left);
            double right = Math.Min(componentBounds.Right + view.DistanceToBoard, boardProjectionBounds.Right);

            extendedRect = new Rect(new Point(left, extendedRect.Top), new Point(right, extendedRect.Bottom));

            return extendedRect;
        }

        /// <summary>
        /// The Right side lays the board's Y extent out horizontally (Bottom - Height equals Top),
        /// and Back uses the X extent. Both place the board thickness between -thickness and 0.
        /// Other sides give a zero-size rectangle.
        /// </summary>
        private Rect GetComponentProjectionBounds(ComponentBodyProjectionSide projectionSide)
        {
            Rect projectedComponentBounds = new Rect();

            BoardAssemblyInformation boardAssemblyInformation = view.BoardData.Assembly;

            double boardThickness = boardAssemblyInformation.BoardThickness;
            Rect boardBoundsInViewCoordinates = boardAssemblyInformation.BoardOutlineBounds;

            switch (projectionSide)
            {
                case ComponentBodyProjectionSide.Right:
                    projectedComponentBounds =
                        new Rect(
                            boardBoundsInViewCoordinates.Bottom - boardBoundsInViewCoordinates.Height,
                            -boardThickness,
                            boardBoundsInViewCoordinates.Height,
                            boardThickness);
                    break;
                case ComponentBodyProjectionSide.Back:
                    projectedComponentBounds = new Rect(
                        boardBoundsInViewCoordinates.Left,
                        -boardThickness,
                        boardBoundsInViewCoordinates.Width,
                        boardThickness);
                    break;
            }

            return projectedComponentBounds;
        }

        /// <summary>
        /// The rectangle sits at the view's page location, with its size scaled by the effective
        /// scale. For example, 40x10 bounds at scale 2 give 80x20.
        /// </summary>
        public override Rect GetBoundsUnrotated()
        {
            if (PageRenderer == null || view == null)
                return new Rect();

            Rect boundsRect = GetComponentWithBoardsBounds();

            // Use effective scale, not ViewScale, because ViewScale may differ from data point
            double viewScale = view.EffectiveScaleValue;

            Size effectiveSize = boundsRect.Size;

            if (viewScale != 1)
                effectiveSize = new Size(effectiveSize.Width * viewScale, effectiveSize.Height * viewScale);

            Rect result = new Rect(view.Location, effectiveSize);

            return result;
        }

        public override void UpdateBoundsAndMatrix()
        {
            // Matrix is built about the point (0,0), while Bounds stay in unscaled view
            // coordinates.
            Matrix = GetBoardMatrix(new Point(0, 0));
            Bounds = GetComponentWithBoardsBounds();
        }

        /// <summary>
        /// Clearing ProjectionData makes the bounds fall back to the component footprint until a
        /// new projection is assigned. The view is then re-laid out.
        /// </summary>
        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            if (this.view != null && e.HasChanged(BoardDataInformationType.Projection))
            {
                this.view.ProjectionData = null;
                this.OnGeometryChanged(invalidate: true);
            }
        }

        #region RendererBase implementation

        public override DrawingDocumentItem DrawingItem
        {
            get { return view; }
        }

        protected override bool IsFlatView
        {
            get
            {
                return view.ViewSide == BoardAssemblyViewSide.Bottom
                    || view.ViewSide == BoardAssemblyViewSide.Top;
            }
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                // The indicator is a closed outline: five points, with the last one repeating the
                // top-left corner.
                Rect bounds = GetBounds();

                return new SelectionIndicatorPrimitive[]
                {
                    new SelectionIndicatorPrimitive
                    {
                        Points = new Point[] {bounds.TopLeft, bounds.TopRight, bounds.BottomRight, bounds.BottomLeft, bounds.TopLeft}
                    }
                };
            }
        }
        #endregion // RendererBase implementation

        public ComponentViewRenderer(ComponentView componentView, IDrawingPageRenderer pageRenderer)
            : base(componentView, pageRenderer)
        {
            this.view = componentView;
            this.document = view.Document;

            // All three subscriptions must be matched by the removals in Dispose.
            this.view.PropertyChanged += View_PropertyChanged;
            this.document.PropertyChanged += Document_PropertyChanged;
            this.document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        /// <summary>
        /// Computes the geometry once the base initialization has finished.
        /// </summary>
        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            this.OnGeometryChanged(invalidate: true);
        }

        /// <summary>
        /// The control location and the bounds/matrix are both derived from the current view and
        /// page renderer, so both are refreshed before control points are reported as changed.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
            OnControlPointsChanged();
        }

        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            // Dividing by the scale keeps strokes at their nominal thickness after the scale
            // transform. For example, at scale 4 the factor is 0.25.
            double penThicknessCompensation = 1 / view.EffectiveScaleValue;
            FillStyle fillStyle = new FillStyle() { Color = Colors.White };
            LineStyle boardShapeLineStyle = new LineStyle(view.BoardShapeLineStyle, penThicknessCompensation);

            boardRenderingService.RenderComponentViewDrawing(wrapper,
                null, // BoundingRect
                GetBoundsClip(wrapper, GetBoundsUnrotated(), breakLeftBorderLine: true, breakRightBorderLine: true), // clip
                view,
                boardShapeLineStyle,
                fillStyle,
                new LineStyle(view.ComponentLineStyle, penThicknessCompensation),
                new FillStyle { Color = Colors.White });
        }

        protected override bool OnlyDrawPlaceholder()
        {
            // Without assembly data there is nothing to project, so only a placeholder is drawn.
            return view.BoardData.Assembly == null;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            Rect? boundsOnPage = GetBounds();

            Rect boundsOnCanvas = PageRenderer.RectOnPageToCanvas(boundsOnPage.Value);

            // Page bounds are converted to canvas coordinates and then made relative to the
            // control's top-left corner, which UpdateControlLocation sets.
            Point topLeftInControlCoordinates = new Point(
                boundsOnCanvas.X - ControlLocation.X,
                boundsOnCanvas.Y - ControlLocation.Y);
            var boundsRect = new Rect(
                topLeftInControlCoordinates.X,
                topLeftInControlCoordinates.Y,
                boundsOnCanvas.Width,
                boundsOnCanvas.Height);
            // Fills the whole area with the hit-test color, so the view can be picked even where
            // nothing else is drawn, including when the designator is empty.
            wrapper.DrawRectangle(boundsRect, null, new FillStyle() { Color = HitTestColor });

            if (String.IsNullOrEmpty(view.ComponentDesignator))
            {
                return; // Render nothing
            }

            RenderWithBoardTransforms(wrapper);
        }

        /// <summary>
        /// With no break requested, the clip is a plain filled rectangle. Otherwise it is one
        /// filled, closed figure traced counter-clockwise from the bottom-left corner: up the left
        /// edge, across the top, down the right edge and back.
        /// </summary>
        private StreamGeometryWrapper GetBoundsClip(DrawingContextWrapper wrapper, Rect bounds, bool breakLeftBorderLine, bool breakRightBorderLine)
        {
            StreamGeometryWrapper geometry = wrapper.CreateStreamGeometry();

            if (!breakLeftBorderLine && !breakRightBorderLine)
            {
                geometry.AddRectangle(bounds, isFilled: true);
            }
            else
            {
                geometry.BeginFigure(bounds.BottomLeft, true, true);

                if (breakLeftBorderLine)
                    DrawBreakLine(geometry, bounds.BottomLeft, bounds.TopLeft);
                else
                    geometry.LineTo(bounds.TopLeft, false, true);

                geometry.LineTo(bounds.TopRight, false, true); // Ignoring the "break" at right side - it is always top side

                if (breakRightBorderLine)
                    DrawBreakLine(geometry, bounds.TopRight, bounds.BottomRight);
                else
                    geometry.LineTo(bounds.BottomRight, false, true);

                geometry.LineTo(bounds.BottomLeft, false, false);
            }

            return geometry;
        }

        /// <summary>
        /// Adds unstroked segments that zigzag across the straight edge, alternating between
        /// offsets of plus and minus GapLineHalfWidth. This shapes only the clip, not any visible
        /// line.
        /// </summary>
        private void DrawBreakLine(StreamGeometryWrapper wrapper, Point startPoint, Point endPoint)
        {
            Vector lineDir = endPoint - startPoint;
            double length = lineDir.Length;
            lineDir.Normalize();

            Vector normal = lineDir.OrthogonalLeft();
            Point point1 = startPoint + normal * GapLineHalfWidth;

            normal = -normal;
            Point point2 = startPoint + normal * GapLineHalfWidth;

            // Seeding with the view id makes the zigzag identical on every redraw of the same
            // view.
            Random rand = new Random(view.Id);

            // Do gap lines
            double currentOffset = MaxGapLineStep;
            bool drawPoint1 = true;
            while (currentOffset < length - MaxGapLineStep)
            {
                Point gapLinePoint = drawPoint1 ? point1 + lineDir * currentOffset : point2 + lineDir * currentOffset;

                wrapper.LineTo(gapLinePoint, isStroked: false);
                drawPoint1 = !drawPoint1;
                currentOffset += MinGapLineStep + rand.NextDouble() * (MaxGapLineStep - MinGapLineStep);
            }

            wrapper.LineTo(endPoint, isStroked: false);
        }

        private void UpdateControlLocation()
        {
            // The control is placed at the canvas top-left of the unrotated bounds, and
            // InternalRender measures its rectangle from this point.
            Rect boundsRectOnCanvas = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            this.ControlLocation = boundsRectOnCanvas.TopLeft;
        }

        protected override void OnPageRendererChanged()
        {
            this.OnGeometryChanged(invalidate: true);
        }

        public override Boolean CanRenderedByDirectX()
        {
            return false;
        }

        protected override void ApplyCustomScaleChange(ControlPointData newPoint, ControlPointData oldPoint)
        {
            // Custom scale changes are applied only while a control point is being dragged, and
            // are ignored in other editing modes.
            if (this.EditingMode == DrawingItemEditingMode.ControlPointDrag)
            {
                base.ApplyCustomScaleChange(newPoint, oldPoint);
            }
        }

        #region Event handlers
        void View_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propName = e.PropertyName;
            // These properties can change what other items show for this view, so those items are
            // redrawn.
            if (propName == nameof(ComponentView.ComponentDisplaySettings)
                || propName == nameof(ComponentView.Rotation)
                || propName == nameof(ComponentView.ViewSide))
            {
                this.PageRenderer.ParentDocumentControl.OwnerUI.Actions.RedrawAllItemsDependentFrom(new[] { this.view });
            }

            // A pure move keeps the rendered content, so only a Location change skips
            // invalidation.
            bool invalidateRendering = e.PropertyName != nameof(ComponentView.Location);

            OnGeometryChanged(invalidateRendering);
        }

        void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Because && binds tighter than ||, line-style settings matter only when a preset id
            // is set, and font changes matter only when the document font is used. The last three
            // options always trigger a refresh.
            if (e.PropertyName == nameof(DrawingDocumentOptions.LineStyleSettings)
                && (view.BoardShapeLineStyle.DashPatternPresetId.HasValue // Board line styles must take LineStyleSettings into consideration
                    || view.BoardShapeLineStyle.ThicknessPresetId.HasValue
                    || view.ComponentLineStyle.DashPatternPresetId.HasValue
                    || view.ComponentLineStyle.ThicknessPresetId.HasValue)
                || e.PropertyName == nameof(DrawingDocumentOptions.FontStyle)
                  && view.UseDocumentFontForDesignators // And component font style
                || e.PropertyName == nameof(DrawingDocumentOptions.NonFittedComponentDisplayMode)
                || e.PropertyName == nameof(DrawingDocumentOptions.NonFittedComponentHatchingStyle)
                || e.PropertyName == nameof(DrawingDocumentOptions.AssemblyVariant))
            {
                OnGeometryChanged(invalidate: true);
            }
        }

        void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A replaced board data object changes the footprint and projection, so the geometry
            // is recomputed.
            if (e.PropertyName == nameof(DrawingDocument.BoardData))
            {
                OnGeometryChanged(invalidate: true);
            }
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check keeps a second Dispose from unsubscribing twice, since view is
                // cleared below.
                if (view != null)
                {
                    view.PropertyChanged -= View_PropertyChanged;
                    document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                    document.PropertyChanged -= Document_PropertyChanged;
                    view = null;
                }
            }

            base.Dispose(disposing);
        }
    }
}
