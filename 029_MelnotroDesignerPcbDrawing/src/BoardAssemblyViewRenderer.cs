/*
 * Renders a board assembly view item on a drawing page. It listens to the view's property changes,
 * the document's option changes and board data changes, and sends the relevant ones through
 * OnGeometryChanged, which refreshes control points, the canvas control location, and the cached
 * bounds and matrix, in that order. Bounds and board-to-page transforms are chosen per view side:
 * top and bottom use the outline bounds, while left/right and front/back use side bounds. When
 * projection data exists for the side, the projection's bound and a top-style transform replace
 * the per-side choice. Drawing fills a hit-test rectangle over the item's canvas region, then
 * passes the board content to the imported rendering service with styles scaled by one page pixel.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using System.Windows.Media.Media3D;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    internal class BoardAssemblyViewRenderer : BoardViewRendererBase
    {
        /// <summary>
        /// Kept so that Dispose can detach DocumentOptionsChanged from the same document the
        /// constructor subscribed to.
        /// </summary>
        private DrawingDocument document;
        /// <summary>
        /// Set by composition import; InternalRenderWithBoardTransforms calls it directly, so it
        /// must be set before any render.
        /// </summary>
        [Import]
        private IBoardRenderingService boardRenderingService;

        public BoardAssemblyViewRenderer(BoardAssemblyView view, IDrawingPageRenderer pageRenderer)
            : base(view, pageRenderer)
        {
            // View is assigned before the first OnGeometryChanged because GetBoardBounds reads
            // View without a null check.
            View = view;
            OnGeometryChanged(true);

            document = View.Document;

            // Both subscriptions are removed in Dispose.
            View.PropertyChanged += View_PropertyChanged;
            document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        protected override void Dispose(bool disposing)
        {
            // Because View is cleared at the end of the first call, a second Dispose skips the
            // unsubscribe block and goes straight to the base.
            if (disposing && View != null)
            {
                View.PropertyChanged -= View_PropertyChanged;
                document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;

                View = null;
            }
            base.Dispose(disposing);
        }

        private void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A line style change matters only when one of the two view styles refers to a preset;
            // styles whose dash and thickness preset ids are all null are left alone.
            bool dependCompController = false;
            if (e.PropertyName == "LineStyleSettings")
            {
                dependCompController = View.BoardShapeLineStyle.DashPatternPresetId != null ||
                                       View.BoardShapeLineStyle.ThicknessPresetId != null ||
                                       View.ComponentLineStyle.DashPatternPresetId != null ||
                                       View.ComponentLineStyle.ThicknessPresetId != null;
            }

            // A document font change triggers a rebuild only when designators use the document
            // font, while every non-fitted option and the assembly variant always rebuild with
            // invalidation.
            if (dependCompController ||
                (e.PropertyName == "FontStyle" && View.UseDocumentFontForDesignators) ||
                e.PropertyName == "NonFittedComponentDisplayMode" ||
                e.PropertyName == "NonFittedComponentHatchingStyle" ||
                e.PropertyName == "NonFittedFont" ||
                e.PropertyName == "NonFittedFontColor" ||
                e.PropertyName == "NonFittedFontMaxSize" ||
                e.PropertyName == "NonFittedFontMinSize" ||
                e.PropertyName == "NonFittedText" ||
                e.PropertyName == "AssemblyVariant")
            {
                this.OnGeometryChanged(true);
            }
        }

        public override DrawingDocumentItem DrawingItem
        {
            get { return View; }
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // The View null check drops events that arrive after Dispose has cleared View.
            if (View != null)
            {
                // Assembly and bill-of-materials changes always rebuild, but layer geometry
                // changes rebuild only while silkscreen is shown.
                if (e.HasChanged(BoardDataInformationType.Assembly) || 
                    e.HasChanged(BoardDataInformationType.BillOfMaterials) || 
                    (e.HasChanged(BoardDataInformationType.LayersGeometry) && View.SilkScreenDisplayMode != SilkScreenDisplayMode.None))
                {
                    this.OnGeometryChanged(true);
                }
            }           
        }
                
        public BoardAssemblyView View
        {
            get;
            private set;
        }

        /// <summary>
        /// Order matters: UpdateControlLocation derives the canvas position from
        /// GetBoundsUnrotated, and UpdateBoundsAndMatrix then caches bounds and the matrix for the
        /// current side.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            OnControlPointsChanged();

            UpdateControlLocation();
            UpdateBoundsAndMatrix();
        }

        public override void UpdateBoundsAndMatrix()
        {
            Bounds = GetBoardBounds();
            Matrix = GetBoardMatrix(new Point(0, 0));
        }

        /// <summary>
        /// The override has no body, so the base class's transform update does nothing for this
        /// renderer.
        /// </summary>
        protected override void UpdateTransform()
        {
        }

        /// <summary>
        /// Top and bottom share the outline bounds, left and right share BoardBoundsRight, and
        /// front and back share BoardBoundsBack. Missing assembly data falls back to DefaultRect,
        /// and an unknown side throws.
        /// </summary>
        protected override Rect GetBoardBounds()
        {
            Rect r = new Rect();
            switch (View.ViewSide)
            {
                case BoardAssemblyViewSide.Top:
                case BoardAssemblyViewSide.Bottom:
                    r = View.BoardData.Assembly?.BoardOutlineBounds ?? BoardViewBase.DefaultRect;
                    break;
                case BoardAssemblyViewSide.Left:
                case BoardAssemblyViewSide.Right:
                    r = View.BoardData.Assembly?.BoardBoundsRight ?? BoardViewBase.DefaultRect;
                    break;
                case BoardAssemblyViewSide.Front:
                case BoardAssemblyViewSide.Back:
                    r = View.BoardData.Assembly?.BoardBoundsBack ?? BoardViewBase.DefaultRect;
                    break;
                default:
                    throw new Exception();
            }

            // Projection data, when present for the side, overrides the per-side choice above.
            if (UsingOCCProjectionInfo())
            {
                r = View.AssemblyProjectionInfo.GetBoardAssemblyProjectionData(View.ProjectionSide).Bound;

            }

            return r;
        }

        private bool UsingOCCProjectionInfo()
        {
            // Returns true only when the view asks for projection and projection info has data for
            // the side mapped from ViewSide. A null AssemblyProjectionInfo yields null through the
            // null-conditional, so the result is false.
            if (View.UseProjection && View.AssemblyProjectionInfo?.GetBoardAssemblyProjectionData(View.ViewSide.ToProjectionSide()) != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            // Board-space length of one page unit at the current scale; for example, an effective
            // scale of 4 gives 0.25. Each line style receives this value.
            double pixelSize = 1 / View.EffectiveScaleValue;
            LineStyle boardShapeLineStyle = new LineStyle(View.BoardShapeLineStyle, pixelSize);
            LineStyle componentLineStyle = new LineStyle(View.ComponentLineStyle, pixelSize);
            FillStyle componentFillBrush = new FillStyle { Color = Colors.White };
            FillStyle boardShapeFillBrush = new FillStyle { Color = Colors.White };
            boardRenderingService.RenderBoardAssemblyDrawing(wrapper, null, View, View.ViewSide,
                boardShapeLineStyle,
                boardShapeFillBrush,
                componentLineStyle,
                componentFillBrush,
                View.ComponentDisplaySettings,
                View.HoleDisplayMode,
                View.MinimumHoleDiameter,
                View.ShowedLayers.ToArray());
        }
        /// <summary>
        /// Returns true while BoardData has no assembly, so a view without assembly data asks only
        /// for a placeholder.
        /// </summary>
        protected override bool OnlyDrawPlaceholder()
        {
            return View.BoardData.Assembly == null;
        }
        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            // The item bounds are converted to canvas and shifted by ControlLocation so the
            // rectangle sits in the control's local coordinates. It is filled with HitTestColor
            // before the board content is drawn over it.
            Rect bounds = GetBounds();
            Rect regionOnCanvas = PageRenderer.RectOnPageToCanvas(bounds);
            Point p = new Point(regionOnCanvas.X - ControlLocation.X, regionOnCanvas.Y - ControlLocation.Y);
            wrapper.DrawRectangle(new Rect(p.X, p.Y, regionOnCanvas.Width, regionOnCanvas.Height), null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });
            RenderWithBoardTransforms(wrapper);
        }

        protected override bool IsFlatView
        {
            get
            {
                return View.ViewSide.IsFlatSide();
            }
        }

        /// <summary>
        /// regionRectVector is the half-size of the fragment, so the size is always twice it. The
        /// corner used as the rect origin depends on side. For example, center (10,10) and vector
        /// (2,3) give (8,7) for top/bottom, (12,13) for left/right and (8,13) for front/back, each
        /// with size 4 by 6.
        /// </summary>
        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector,
            double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            BoardAssemblyViewSide viewSide = View.ViewSide;
            Size regionSize = new Size(regionRectVector.X * 2, regionRectVector.Y * 2);
            Point regionRectPoint;
            // Projection uses the top-style corner, matching the top-style transform that
            // GetBoardRenderTransformsImpl applies in that case.
            if (UsingOCCProjectionInfo())
            {
                regionRectPoint = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
            }
            else
            {
                switch (viewSide)
                {
                    case BoardAssemblyViewSide.Top:
                    case BoardAssemblyViewSide.Bottom:
                        regionRectPoint = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
                        break;
                    case BoardAssemblyViewSide.Left:
                    case BoardAssemblyViewSide.Right:
                        regionRectPoint = new Point(regionCenter.X + regionRectVector.X, regionCenter.Y + regionRectVector.Y);
                        break;
                    case BoardAssemblyViewSide.Front:
                    case BoardAssemblyViewSide.Back:
                        regionRectPoint = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y + regionRectVector.Y);
                        break;
                    default:
                        throw new Exception();
                }
            }
            Rect regionRect = new Rect(regionRectPoint, regionSize);
            GetBoardRenderTransformsImpl(origin, regionRect, regionScale, out translation, out scale, out rotation);
        }

        public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation,
            out ScaleTransform scale, out RotateTransform rotation)
        {
            // Null viewport and scale make the implementation use the full board bounds and the
            // view's effective scale.
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        /// <summary>
        /// Extra rotation in degrees per side: right 90, left -90, back 180, and 0 for top, bottom
        /// and front. An unknown side throws.
        /// </summary>
        protected override double GetAdditionalRotation()
        {
            BoardAssemblyViewSide viewSide = View.ViewSide;
            switch (viewSide)
            {
                case BoardAssemblyViewSide.Top:
                    return 0;
                case BoardAssemblyViewSide.Bottom:
                    return 0;
                case BoardAssemblyViewSide.Right:
                    return 90;
                case BoardAssemblyViewSide.Left:
                    return -90;
                case BoardAssemblyViewSide.Back:
                    return 180;
                case BoardAssemblyViewSide.Front:
                    return 0;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// Negative scale factors mirror axes per side, and the translation moves the chosen bounds
        /// corner to origin. For example, top at scale 2 with bounds (5,5,10,20) gives scale (2,-2)
        /// and translation (origin.X-10, origin.Y+50), so board point (5,25) lands on origin.
        /// </summary>
        private void GetBoardRenderTransformsImpl(
            Point origin, Rect? customViewport, double? customViewScale,
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            BoardAssemblyViewSide viewSide = View.ViewSide;
            Rect boardBounds = customViewport ?? GetBoardBounds();
            double viewScale = customViewScale ?? View.EffectiveScaleValue;
            switch (viewSide)
            {
                case BoardAssemblyViewSide.Top:
                    scale = new ScaleTransform(viewScale, -viewScale);
                    translation = new TranslateTransform(origin.X - boardBounds.X * viewScale, origin.Y + (boardBounds.Y + boardBounds.Height) * viewScale);
                    break;
                case BoardAssemblyViewSide.Bottom:
                    scale = new ScaleTransform(-viewScale, -viewScale);
                    translation = new TranslateTransform(origin.X + (boardBounds.X + boardBounds.Width) * viewScale, origin.Y + (boardBounds.Y + boardBounds.Height) * viewScale);
                    break;
                case BoardAssemblyViewSide.Right:
                    scale = new ScaleTransform(viewScale, -viewScale);
                    translation = new TranslateTransform(origin.X - (boardBounds.X - boardBounds.Width) * viewScale, origin.Y + boardBounds.Y * viewScale);
                    break;
                case BoardAssemblyViewSide.Left:
                    scale = new ScaleTransform(-viewScale, -viewScale);
                    translation = new TranslateTransform(origin.X + boardBounds.X * viewScale, origin.Y + boardBounds.Y * viewScale);
                    break;
                case BoardAssemblyViewSide.Front:
                    scale = new ScaleTransform(viewScale, -viewScale);
                    translation = new TranslateTransform(origin.X - boardBounds.X * viewScale, origin.Y + boardBounds.Y * viewScale);
                    break;
                case BoardAssemblyViewSide.Back:
                    scale = new ScaleTransform(-viewScale, -viewScale);
                    translation = new TranslateTransform(origin.X + (boardBounds.X + boardBounds.Width) *  viewScale, origin.Y + boardBounds.Y * viewScale);
                    break;
                default:
                    throw new Exception();
            }
            // With projection data, the per-side result is replaced by the top-style transform in
            // all cases.
            if (UsingOCCProjectionInfo())
            {
                translation = new TranslateTransform(origin.X + -(boardBounds.X) * viewScale, origin.Y + (boardBounds.Y + boardBounds.Height) * viewScale);
                scale = new ScaleTransform(viewScale, -viewScale);
            }
            // Full views pass a null viewport. Fragments pass their viewport after scaling, so the
            // rotation is built from the mirrored region.
            Rect? transformedViewport = null;
            if (customViewport != null)
                transformedViewport = scale.TransformBounds(customViewport.Value);

            rotation = GetViewRotationTransform(origin, transformedViewport);
        }

        /// <summary>
        /// Projection views return the base matrix unchanged. Left/right prepend a 180° rotation
        /// about the bounds' top-left, and front/back prepend a vertical mirror about the bounds'
        /// origin. Because WPF multiplies row vectors, a prepended matrix acts on points before the
        /// base matrix.
        /// </summary>
        public override Matrix GetBoardMatrix(Point origin)

        {
            Matrix matrix = base.GetBoardMatrix(origin);

            if (UsingOCCProjectionInfo())
            {
                return matrix;
            }

            BoardAssemblyViewSide viewSide = View.ViewSide;
            switch (viewSide)
            {
                case BoardAssemblyViewSide.Top:
                case BoardAssemblyViewSide.Bottom:
                    break;
                case BoardAssemblyViewSide.Left:
                case BoardAssemblyViewSide.Right:
                    Rect boardBounds = GetBoardBounds();
                    Matrix backMatrix = Matrix.Identity;
                    backMatrix.RotateAt(180, boardBounds.Left, boardBounds.Top);
                    matrix = backMatrix * matrix;
                    break;
                case BoardAssemblyViewSide.Front:
                case BoardAssemblyViewSide.Back:
                    Rect boardBounds2 = GetBoardBounds();
                    Matrix frontMatrix = Matrix.Identity;
                    frontMatrix.ScaleAt(1, -1, boardBounds2.X, boardBounds2.Y);
                    matrix = frontMatrix * matrix;
                    break;
                default:
                    break;
            }

            return matrix;
        }

        /// <summary>
        /// The control is placed at the canvas position of the unrotated bounds' top-left corner.
        /// </summary>
        private void UpdateControlLocation()
        {
            Rect itemBounds = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = itemBounds.TopLeft;
        }


        private void View_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property changes raised while board data is updating are ignored entirely.
            if (!View.BoardData.Updating)
            {

                bool invalidate;
                switch (e.PropertyName)
                {
                    // nameof gives the bare name "ComponentDisplaySettings", which is compared
                    // with the changed property name. These three properties also redraw every
                    // item that depends on this view.
                    case nameof(ComponentDisplaySettings):
                    case nameof(BoardViewBase.Rotation):
                    case nameof(BoardAssemblyView.ViewSide):
                        PageRenderer.ParentDocumentControl.OwnerUI.Actions.RedrawAllItemsDependentFrom(new DrawingDocumentItem[] { View });
                        break;
                    default:
                        break;
                }
                // Every change rebuilds geometry; only Location skips invalidation.
                invalidate = e.PropertyName != "Location";
                OnGeometryChanged(invalidate);
            }
        }

        protected override void OnPageRendererChanged()
        {
            OnGeometryChanged(true);
        }

        public override bool CanRenderedByDirectX()
        {
            return true;
        }

        /// <summary>
        /// The board bounds are scaled by the effective scale and placed at View.Location, dropping
        /// their own position; for example, a 50 by 30 board at scale 2 gives a 100 by 60 rect.
        /// Returns an empty rect while PageRenderer or View is null.
        /// </summary>
        public override Rect GetBoundsUnrotated()
        {
            if (this.PageRenderer == null || this.View == null)
                return new Rect();
            Rect bounds = GetBoardBounds();
            double boundScale = View.EffectiveScaleValue;
            bounds = new Rect(bounds.X, bounds.Y, bounds.Width*boundScale, bounds.Height*boundScale);
            Size renderSize = bounds.Size;
            return new Rect(View.Location, renderSize);
        }
        public override Rect GetSnapBounds()
        {
            // Only flat views with assembly data get snap-specific bounds; all others fall back to
            // GetBounds.
            if (View?.BoardData?.Assembly != null && IsFlatView)
            {
                double boundScale = View.EffectiveScaleValue;
                // Snap tree bounds take precedence, and BoardBoundsTop is used when there is no
                // tree.
                Rect uppderOrLowerBounds = PossibleSnapTargets?.SnapsPartitioningTree?.Bounds ?? View.BoardData.Assembly.BoardBoundsTop;
                Vector feedingVector;
                if (View.ViewSide == BoardAssemblyViewSide.Top)
                {
                    feedingVector = uppderOrLowerBounds.TopLeft - View.BoardData.Assembly.BoardOutlineBounds.TopLeft;
                }
                else
                {
                    // For any flat side other than top, the x offset is measured between right
                    // edges, for example outline right 100 and snap right 90 give 10, while y
                    // still uses top edges.
                    feedingVector = new Vector(View.BoardData.Assembly.BoardOutlineBounds.Right - uppderOrLowerBounds.Right,
                                               uppderOrLowerBounds.Top - View.BoardData.Assembly.BoardOutlineBounds.Top);

                }
                // The offset is scaled like the size, so both stay in page units relative to
                // View.Location.
                Rect assemblyBounds = new Rect(View.Location + feedingVector * boundScale, new Size(uppderOrLowerBounds.Width * boundScale, uppderOrLowerBounds.Height * boundScale));
                var unrotatedBounds = GetBoundsUnrotated();
                // The inverse of the view rotation, built about the unrotated bounds, maps the
                // page-space rect back.
                return GetViewRotationTransform(unrotatedBounds.Location, unrotatedBounds).Inverse.TransformBounds(assemblyBounds);
            }
            return GetBounds();
        }
        /// <summary>
        /// Yields a single closed outline of the item bounds: five points, with the first repeated
        /// at the end.
        /// </summary>
        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                Rect b = GetBounds();

                return new[]
                {
                    new SelectionIndicatorPrimitive() {Points = new[] {b.TopLeft, b.TopRight, b.BottomRight, b.BottomLeft, b.TopLeft}},
                };
            }
        }
    }
}
