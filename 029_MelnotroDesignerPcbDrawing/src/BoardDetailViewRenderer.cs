/*
 * Draws a detail view: a magnified, clipped fragment of another board view on the drawing page.
 * The renderer finds its source view by id across all pages of the document, looks up that view's
 * renderer, and attaches a single overlay to it. Rendering pushes rotation, translation and scale
 * transforms and clips to the source-area shape. It then picks a board rendering service call by
 * the source item type, draws the detail border, and pops the transforms. Changes on the detail
 * view and on the source view decide whether geometry is recomputed, the control is resized or
 * only the overlay is redrawn. Nothing is drawn until the source id is set and the source area is
 * initialized.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Melnotro.Designer.BoardServices.Data.PrimitiveData;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.SDK.Interfaces.UI;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renderer for one BoardDetailView item. It owns the overlay that is shown on whichever source
    /// view renderer is current.
    /// </summary>
    internal class BoardDetailViewRenderer : BoardDataRendererBase
    {
        // fields
        private BoardViewBase sourceViewBase;

        /// <summary>
        /// Filled by SatisfyImportsOnce in the constructor. Converts the millimetre hatch settings
        /// of the fabrication fill into points.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IMeasurementUnitsService measurementUnitsService = null;

        /// <summary>
        /// Filled by the same composition call. Does all drawing of source board content in
        /// InternalRender.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private IBoardRenderingService boardRenderingService = null;

        /// <summary>
        /// Kept so the overlay, created after the first composition call, can be composed with it
        /// too.
        /// </summary>
        private IComponentCompositionService componentCompositionService = null;

        /// <summary>
        /// Backing field for SourceViewRenderer. Its setter moves the overlay from the old renderer
        /// to the new one.
        /// </summary>
        private IDrawingBoardViewItemRenderer sourceViewRenderer = null;

        /// <summary>
        /// Created once per renderer, handed to each source renderer in turn, and disposed together
        /// with this renderer.
        /// </summary>
        private BoardDetailViewOverlay boardOverlay = null;

        // constructor
        public BoardDetailViewRenderer(BoardDetailView view, IDrawingPageRenderer pageRenderer, IComponentCompositionService componentCompositionService) :
            base(view, pageRenderer)
        {
            // View must be assigned before the calls below, since OnSourceViewIdChanged,
            // OnGeometryChanged and UpdateControlSize all read it.
            this.View = view;
            this.componentCompositionService = componentCompositionService;
            // The imported services start as null, so they must be filled before any render or
            // overlay work.
            componentCompositionService.SatisfyImportsOnce(this);

            // The overlay must exist before OnSourceViewIdChanged, because assigning
            // SourceViewRenderer adds this overlay to the found renderer.
            boardOverlay = new BoardDetailViewOverlay(this);
            this.componentCompositionService.SatisfyImportsOnce(boardOverlay);

            // If the source page has no renderer yet, the renderer lookup returns null;
            // OnDocumentInitialized repeats the lookup later.
            OnSourceViewIdChanged();
            OnGeometryChanged(true);

            // The control size follows the target rectangle computed from the view.
            UpdateControlSize();

            // connect ourselves to events
            view.PropertyChanged += View_PropertyChanged;
            // Both handlers are removed again in Dispose.
            view.Document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }

        /// <summary>
        /// Runs the base dispose first, then detaches the view events. It clears the source view
        /// and renderer through their setters and disposes the overlay.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                if (this.View != null)
                {
                    View.PropertyChanged -= View_PropertyChanged;
                    View.Document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                }

                // Going through the setters removes the handler from the source view and the
                // overlay from the source renderer; assigning the fields directly would leave both
                // attached.
                this.SourceViewBase = null;
                this.SourceViewRenderer = null;

                this.boardOverlay.Dispose();
            }
        }

        /// <summary>
        /// Setting the same instance does nothing. Otherwise the old view loses the handler before
        /// the new one gains it, so only one source view at a time reaches
        /// SourceViewPropertyChanged.
        /// </summary>
        public BoardViewBase SourceViewBase
        {
            get
            {
                return sourceViewBase;
            }
            private set
            {
                if (sourceViewBase == value)
                {
                    return;
                }

                if (sourceViewBase != null)
                {
                    sourceViewBase.PropertyChanged -= SourceViewPropertyChanged;
                }

                sourceViewBase = value;

                if (sourceViewBase != null)
                {
                    sourceViewBase.PropertyChanged += SourceViewPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Resolves the source view again once the renderer is initialized. The source renderer is
        /// left untouched here.
        /// </summary>
        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();

            this.SourceViewBase = GetSourceView();
        }

        /// <summary>
        /// Retries the full lookup when either the source view or its renderer is still missing,
        /// for example when the source page was not rendered at construction time.
        /// </summary>
        public override void OnDocumentInitialized()
        {
            if (SourceViewBase == null || SourceViewRenderer == null)
            {
                OnSourceViewIdChanged();
            }
        }

        private void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the line-style settings is handled. The view is redrawn only if at
            // least one of its three line styles refers to a dash-pattern or thickness preset; a
            // view whose styles carry no preset id is left as is.
            if (e.PropertyName == "LineStyleSettings")
            {
                if (View.DetailAreaBorderLineStyle.DashPatternPresetId != null || View.DetailAreaBorderLineStyle.ThicknessPresetId != null ||
                    View.ConnectionLineStyle.DashPatternPresetId != null || View.ConnectionLineStyle.ThicknessPresetId != null ||
                    View.SourceAreaBorderLineStyle.DashPatternPresetId != null || View.SourceAreaBorderLineStyle.ThicknessPresetId != null)
                {
                    this.OnGeometryChanged(true);
                    // The overlay draws the source-area border and the connection line, so it is
                    // redrawn along with the item.
                    this.boardOverlay.InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// Applies a Gaussian blur while the view is marked temporarily invalid. The radius follows
        /// the effective scale, so a scale of 2 gives a radius of 10.
        /// </summary>
        private void UpdateTemporaryInvalidViewBlur()
        {
            if(this.View.IsTemporaryInvalid)
            {
                this.Effect = new BlurEffect { Radius = 5 * this.View.EffectiveScaleValue, KernelType = KernelType.Gaussian };
            }
            else
            {
                this.Effect = null;
                // InternalRender skips the board content while the view is invalid, so clearing
                // the flag needs a full geometry update to draw it again.
                this.OnGeometryChanged(true);
            }
        }

        public override DrawingDocumentItem DrawingItem
        {
            get
            {
                return View;
            }
        }

        public BoardDetailView View { get; private set; }

        /// <summary>
        /// Order matters: control points and location are refreshed from the current view before
        /// bounds and matrix are recomputed from them.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            this.OnControlPointsChanged();
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
        }

        /// <summary>
        /// Bounds keep only the size of the target rectangle, placed at the origin, with an
        /// identity matrix. The page position comes from ControlLocation, and every other transform
        /// is applied inside InternalRender.
        /// </summary>
        public override void UpdateBoundsAndMatrix()
        {
            var rect = GetBounds();
            this.Bounds = new Rect(new Point(), rect.Size);
            this.Matrix = Matrix.Identity;
        }

        protected override void UpdateTransform()
        {
            // all transformations will be performed in render method
        }

        private DrawingDocument Document
        {
            get
            {
                return View.Page.Document;
            }
        }

        /// <summary>
        /// Gets the transforms that map the source board into the detail area. All three outputs
        /// stay null when no renderer is found for the source id. SourceViewId.Value throws if the
        /// id is null. The method is also passed as a delegate to the coordinate conversion helpers
        /// below.
        /// </summary>
        private void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            scale = null;
            rotation = null;
            translation = null;

            var renderer = GetBoardViewRendererById(View.SourceViewId.Value);
            if (renderer == null)
            {
                return;
            }

            renderer.GetBoardFragmentRenderTransforms(origin, View.SourceAreaCenter, View.RectVector, View.EffectiveScaleValue, out translation, out scale, out rotation);
        }

        /// <summary>
        /// Turns the clip of a side-on view (assembly side, or section) into a clip on the flat
        /// top-side board bounds. The single axis of the side clip is copied into the matching
        /// board axis. Example: a Left view with side clip X=10, Width=5 on board bounds
        /// (0,0,100,80) gives (0,10,100,5). Any other item type or side value throws.
        /// </summary>
        private Rect GetFlatClipRectFromSideClipRect(Rect sideClipRect)
        {
            DrawingDocumentItemType type = SourceViewRenderer.DrawingItem.ItemType;
            // Rect is a value type, so the assignments below change a local copy and not the board
            // bounds.
            Rect flatClipRect = View.BoardData.Assembly.BoardBoundsTop;
            if (type == DrawingDocumentItemType.BoardAssemblyView)
            {
                switch (((BoardAssemblyView)SourceViewRenderer.DrawingItem).ViewSide)
                {
                    case BoardAssemblyViewSide.Front:
                    case BoardAssemblyViewSide.Back:
                        flatClipRect.X = sideClipRect.X;
                        flatClipRect.Width = sideClipRect.Width;
                        break;
                    case BoardAssemblyViewSide.Left:
                    case BoardAssemblyViewSide.Right:
                        flatClipRect.Y = sideClipRect.X;
                        flatClipRect.Height = sideClipRect.Width;
                        break;
                    default:
                        throw new Exception();
                }
            }
            else if (type == DrawingDocumentItemType.BoardSectionView)
            {
                switch (((BoardSectionView)SourceViewRenderer.DrawingItem).PositioningMode)
                {                       
                    case BoardSectionPositioningMode.Horizontal:
                        flatClipRect.Y = sideClipRect.X;
                        flatClipRect.Height = sideClipRect.Width;
                        break;
                    case BoardSectionPositioningMode.Vertical:
                        flatClipRect.X = sideClipRect.X;
                        flatClipRect.Width = sideClipRect.Width;
                        break;
                    default:
                        throw new Exception();
                }
            }
            else
            {
                throw new Exception();
            }

            return flatClipRect;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            // Render nothing if the source's SourceView or SourceArrea has not be set
            if (View.SourceViewId == null || View.SourceAreaInitialized == false)
            {
                return;
            }

            // Only the size of this rectangle is used below, to find the centre that the view
            // rotation turns around.
            var detailAreaRectOnCanvas = GetBounds();
            PageRenderer.RectOnPageToCanvas(detailAreaRectOnCanvas);

            // Detail view isn't rotated so use zero as origin
            var origin = new Point();

            var sourceViewRendererType = this.SourceViewRenderer.DrawingItem.ItemType;

            // Apply rotation transforms firstly to be able to draw detail view using paint's "world" coordinates 
            TranslateTransform boardTranslation;
            ScaleTransform boardScale;
            RotateTransform boardRotation;
            GetBoardRenderTransforms(origin, out boardTranslation, out boardScale, out boardRotation);

            // The view rotation turns around the centre of the detail area. For a 200 by 100 area
            // that is (100,50). It is pushed first, so it is outermost, followed by board
            // rotation, translation and scale; the finally block pops all four.
            var wpfRotationValue = RotationHelper.GetViewRotationValue(View.Rotation);
            wrapper.PushRotateTransform(wpfRotationValue, origin.X + detailAreaRectOnCanvas.Width / 2, origin.Y + detailAreaRectOnCanvas.Height / 2);
            wrapper.PushTransform(boardRotation);
            wrapper.PushTransform(boardTranslation);
            wrapper.PushTransform(boardScale);
            // Builds the source-area shape in board coordinates under the pushed transforms. It is
            // drawn with the hit-test fill and then pushed as the clip, so board content shows
            // only inside it.
            var clipGeometry = wrapper.CreateStreamGeometry();
            PlaceViewOn(clipGeometry, true);
            clipGeometry.Draw(null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });
            wrapper.PushClip(clipGeometry);
            
            // scale values must be inverted to avoid scaling line by scale factor
            double scale = View.EffectiveScaleValue;
            // Example: an effective scale of 4 gives 0.25. Line styles built with it come out at
            // their nominal width after the scale transform.
            double invertScale = 1 / scale;
            // try/finally pops the clip and the transforms even on the early returns for an
            // invalid view or a missing assembly view.
            try
            {
                // While the view is temporarily invalid, the content is skipped. The blur set by
                // UpdateTemporaryInvalidViewBlur and the border drawn in finally still apply.
                if (this.View.IsTemporaryInvalid)
                {
                    return;
                }

                // The source rectangle is the board-space clip for most source types. Side-on
                // types convert it first.
                Rect sourceBounds = View.GetSourceRect();
                switch (sourceViewRendererType)
                {
                    case DrawingDocumentItemType.BoardAssemblyView:
                        var boardAssemblyView = (BoardAssemblyView)this.SourceViewRenderer.DrawingItem;
                        // Top and Bottom views are already flat. Every other side is mapped onto
                        // the top-side board bounds.
                        if (boardAssemblyView.ViewSide != BoardAssemblyViewSide.Bottom && boardAssemblyView.ViewSide != BoardAssemblyViewSide.Top)
                        {
                            sourceBounds = this.GetFlatClipRectFromSideClipRect(sourceBounds);
                        }

                        this.boardRenderingService.RenderBoardAssemblyDrawing(wrapper, 
                                                                              sourceBounds, 
                                                                              boardAssemblyView, 
                                                                              boardAssemblyView.ViewSide,
                                                                              new LineStyle(boardAssemblyView.BoardShapeLineStyle, invertScale), 
                                                                              new FillStyle { Color = Colors.White }, 
                                                                              new LineStyle(boardAssemblyView.ComponentLineStyle, invertScale),
                                                                              new FillStyle { Color = Colors.White }, 
                                                                              boardAssemblyView.ComponentDisplaySettings, 
                                                                              boardAssemblyView.HoleDisplayMode, 
                                                                              boardAssemblyView.MinimumHoleDiameter,
                                                                              boardAssemblyView.ShowedLayers.ToArray());
                        break;
                    case DrawingDocumentItemType.BoardFabricationView:
                        var boardFabView = (BoardFabricationView)this.SourceViewRenderer.DrawingItem;

                        // Apply specific solution for WPF here to keep pattern fills untransformed
                        double wpfPatternRotation = 0;
                        if (wrapper.IsWpf)
                        {
                            // Counter-rotates the hatch by both view rotations. For example, if
                            // both rotation values are 0, the hatch is turned by 90.
                            wpfPatternRotation = 90 - RotationHelper.GetViewRotationValue(boardFabView.Rotation) - wpfRotationValue;
                        }

                        var polygonFillStyle = new FillStyle
                        {
                            Color = boardFabView.FullDrawingColor,
                            Pattern = FillPattern.Ansi31,
                            Rotation = wpfPatternRotation,
                            HatchSpacingScale = measurementUnitsService.MmsToPoints(2),
                            HatchLineThickness = measurementUnitsService.MmsToPoints(0.1)
                        };
						
                        // Null lets the rendering service use its own layer colours unless the
                        // fabrication view asks for a single default colour.
                        Color? defaultLayerColor = null;
                        if(boardFabView.UseDefaultLayerColor)
                        {
                            defaultLayerColor = boardFabView.DefaultLayerColor;
                        }
                        boardRenderingService.RenderBoardFabricationDrawing(wrapper, sourceBounds, boardFabView, boardFabView.ShowedLayers.ToArray(), boardFabView.DrawingMode, boardFabView.PolygonFillMode, new LineStyle(boardFabView.BoardShapeLineStyle, invertScale), new LineStyle(boardFabView.SimplifiedDrawingLineStyle, invertScale), Colors.Black, Colors.White, polygonFillStyle, boardFabView.ShowOutOfBoardCopper, defaultLayerColor);
                        break;
                    case DrawingDocumentItemType.BoardSectionView:
                        var boardSectionView = (BoardSectionView)this.SourceViewRenderer.DrawingItem;
                        // Section views are always side-on, so their clip is always converted.
                        sourceBounds = this.GetFlatClipRectFromSideClipRect(sourceBounds);

                        // Get the board assembly view and render it with a clip that is the source view in order to respect hidden layers
                        var assemblyRenderer = this.GetBoardViewRendererById(boardSectionView.SourceViewId.Value);
                        // A missing renderer yields null here and the method returns early. The
                        // finally block still pops the clip and transforms.
                        var sourceAssemblyView = (BoardAssemblyView)assemblyRenderer?.ViewBase;
                        if (sourceAssemblyView == null)
                        {
                            return;
                        }

                        // The board and component line styles and the component settings come from
                        // the assembly view the section is based on. The pattern rotation uses the
                        // same counter-rotation formula as the fabrication case, without the WPF
                        // check.
                        boardRenderingService.RenderBoardSectionDrawing(wrapper, sourceBounds, boardSectionView.BoardData, boardSectionView.Document.DocumentOptions, boardSectionView, boardSectionView.SectionInformation, boardSectionView.CuttingLineOffset, boardSectionView.PositioningMode, boardSectionView.FlipViewDirection, boardSectionView.SliceSection, boardSectionView.Label, new LineStyle(sourceAssemblyView.BoardShapeLineStyle, invertScale), new FillStyle { Color = Colors.White }, new LineStyle(sourceAssemblyView.ComponentLineStyle, invertScale), new FillStyle { Color = Colors.White }, boardSectionView.CutContourFillStyle, 10, this.EffectiveTitleFontStyle, sourceAssemblyView.ComponentDisplaySettings, sourceAssemblyView.Variant, invertScale, 90 - RotationHelper.GetViewRotationValue(boardSectionView.Rotation) - wpfRotationValue);
                        break;
                    case DrawingDocumentItemType.BoardDrillView:
                        var boardDrillView = (DrillViewView)this.SourceViewRenderer.DrawingItem;
                        // Unlike the other cases, the drill view's line style is passed without
                        // the inverted scale, and the effective scale itself is handed to the
                        // service.
                        boardRenderingService.RenderDrillViewDrawing(wrapper, sourceBounds, boardDrillView.BoardData, boardDrillView.Document.DocumentOptions, boardDrillView.LayerPair, boardDrillView.BoardLineStyle, new FillStyle { Color = Colors.White }, scale, boardDrillView.ViewSide);
                        break;
                    case DrawingDocumentItemType.BoardProjectionView:
                        var boardProjectionView = (BoardProjectionView)this.SourceViewRenderer.DrawingItem;
						boardRenderingService.RenderBoardProjectionDrawing(wrapper, boardProjectionView, new LineStyle(boardProjectionView.BoardShapeLineStyle, invertScale), null);
                        break;
                    case DrawingDocumentItemType.BoardRegionView:
                        var boardRegionView = (BoardRegionView)this.SourceViewRenderer.DrawingItem;
                        boardRenderingService.RenderBoardRegionViewDrawing
                            (wrapper, boardRegionView.BoardData, boardRegionView.RegionFillStyles, new LineStyle(boardRegionView.BorderLineStyle, invertScale));
                        break;
                    case DrawingDocumentItemType.ComponentView:
                        var componentView = (ComponentView)this.SourceViewRenderer.DrawingItem;
                        var backgroundFillStyle = new FillStyle { Color = Colors.White };
                        var boardShapeLineStyle = new LineStyle(componentView.BoardShapeLineStyle, invertScale);
                        var componentLineStyle = new LineStyle(componentView.ComponentLineStyle, invertScale);
                        // The component view receives no rectangle and gets the clip geometry
                        // directly instead.
                        boardRenderingService.RenderComponentViewDrawing(wrapper, default(Rect?), clipGeometry, componentView,
                                                              boardShapeLineStyle, backgroundFillStyle,
                                                              componentLineStyle, backgroundFillStyle);
                        break;
                    default:
                        // For any other source type, the source renderer draws its own fragment
                        // under the pushed transforms and clip.
                        SourceViewRenderer.DrawFragment(wrapper);
                        break;
                }
            }
            finally
            {
                // The clip is popped first so the border is not cut off. The border is then drawn
                // with the same shape while the transforms are still pushed, and the four pops
                // afterwards match the four pushes.
                wrapper.PopClip();

                clipGeometry = wrapper.CreateStreamGeometry();
                PlaceViewOn(clipGeometry, true);
                clipGeometry.Draw(new LineStyle(View.DetailAreaBorderLineStyle, invertScale), null);

                // restore transformation
                wrapper.PopTransform();
                wrapper.PopTransform();
                wrapper.PopTransform();
                wrapper.PopTransform();
            }
        }

        /// <summary>
        /// The control's top-left corner is the target rectangle's top-left corner converted to
        /// canvas coordinates.
        /// </summary>
        private void UpdateControlLocation()
        {
            var canvasRect = PageRenderer.RectOnPageToCanvas(CalculateBoundsImpl());
            ControlLocation = canvasRect.TopLeft;
        }

        /// <summary>
        /// Every property change ends in OnGeometryChanged. The switch only adds overlay or size
        /// work and decides whether the item content is redrawn; unlisted properties get a full
        /// redraw.
        /// </summary>
        private void View_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;

            bool invalidate = true;
            switch (propertyName)
            {
                case "Location":
                    UpdateControlLocation();
                    boardOverlay.InvalidateVisual();
                    // Moving the view does not change its content, so the control is moved without
                    // redrawing it.
                    invalidate = false;
                    break;
                case "SourceViewId":
                    OnSourceViewIdChanged();
                    break;
                case "SourceAreaCenter":
                case "SourceAreaRadius":
                case "RectVector":
                case "UseCustomScale":
                case "CustomScale":
                case "Scale":
                    boardOverlay.InvalidateVisual();
                    // These properties change the size of the target area, so the control is
                    // resized as well as redrawn.
                    UpdateControlSize();
                    break;
                case "DisplayMode":
                case "Leader":
                    // Display mode and leader affect only what the overlay draws.
                    invalidate = false;
                    boardOverlay.InvalidateVisual();
                    break;
                case "IsTemporaryInvalid":
                    this.UpdateTemporaryInvalidViewBlur();
                    break;
                case "Rotation":
                case "Label":
                case "ConnectionLineStyle":
                case "DetailAreaBorderLineStyle":
                case "SourceAreaBorderLineStyle":
                    invalidate = true;
                    boardOverlay.InvalidateVisual();
                    break;
            }

            OnGeometryChanged(invalidate);
        }

        /// <summary>
        /// Changes are ignored while the board data is updating. Location moves of the source do
        /// nothing; variant and font-size changes recompute geometry; everything else only redraws.
        /// </summary>
        private void SourceViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!this.sourceViewBase.BoardData.Updating)
            {
                switch (e.PropertyName)
                {
                    case "Location":
                        break;
                    case "Variant":
                    case "MinAutoFitFontSize":
                    case "MaxAutoFitFontSize":
                    this.OnGeometryChanged(true);
                    break;
                    default:
                        this.Invalidate();
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the document font when the title asks for it, and the title's own font otherwise.
        /// </summary>
        private Contracts.FontStyle EffectiveTitleFontStyle
        {
            get
            {
                if (this.View.Title.UseDocumentFont)
                {
                    return this.View.Document.DocumentOptions.FontStyle;
                }

                return this.View.Title.FontStyle;
            }
        }

        /// <summary>
        /// Keeps the control the same size as the target rectangle. Both are zero while there is no
        /// page renderer or view.
        /// </summary>
        private void UpdateControlSize()
        {
            Rect rect = GetBounds();
            Width = rect.Width;
            Height = rect.Height;
        }

        /// <summary>
        /// Searches pages in document order and skips pages with no renderer, no item with the id,
        /// or no item renderer. The first hit is returned through 'as', so a renderer that is not a
        /// board view renderer yields null without checking further pages.
        /// </summary>
        private IDrawingBoardViewItemRenderer GetBoardViewRendererById(int id)
        {
            IDrawingDocumentUI ownerUI = PageRenderer.ParentDocumentControl.OwnerUI;
            foreach (DrawingDocumentPage item in Document.Pages)
            {
                IDrawingPageRenderer pageRenderer = ownerUI.GetPageRenderer(item);
                if (pageRenderer == null)
                { continue; }

                DrawingDocumentItem drawingItem = item.Items.FirstOrDefault(x => x.Id == id);
                if (drawingItem == null)
                { continue; }

                IDrawingItemRenderer result = pageRenderer.GetItemRenderer(drawingItem);
                if (result == null)
                { continue; }

                return result as IDrawingBoardViewItemRenderer;
            }

            return null;
        }

        /// <summary>
        /// A null id leaves the current source view and renderer as they are.
        /// </summary>
        private void OnSourceViewIdChanged()
        {
            if (View.SourceViewId != null)
            {
                SourceViewBase = GetSourceView();
                SourceViewRenderer = GetBoardViewRendererById(View.SourceViewId.Value);
            }
        }

        /// <summary>
        /// Returns the first item with the source id on any page, or null if none exists or the
        /// item is not a BoardViewBase.
        /// </summary>
        private BoardViewBase GetSourceView()
        {
            if (View.SourceViewId == null)
            {
                return null;
            }

            int sourceViewId = View.SourceViewId.Value;
            DrawingDocumentItem sourceViewBase = null;
            foreach (DrawingDocumentPage item in Document.Pages)
            {
                sourceViewBase = item.Items.FirstOrDefault(x => x.Id == sourceViewId);
                if (sourceViewBase != null)
                {
                    break;
                }
            }

            return sourceViewBase as BoardViewBase;
        }

        /// <summary>
        /// The overlay is shown on the source renderer only while this renderer is on a page.
        /// </summary>
        public override void OnAddedToPage()
        {
            SourceViewRenderer?.AddOverlay(boardOverlay);
        }

        public override void OnRemovedFromPage()
        {
            SourceViewRenderer?.RemoveOverlay(boardOverlay);
        }

        public IDrawingBoardViewItemRenderer SourceViewRenderer
        {
            get
            {
                return this.sourceViewRenderer;
            }

            // Same value does nothing. Otherwise the overlay is removed from the old renderer and
            // added to the new one, so it is never attached to two renderers at once.
            private set
            {
                if (this.sourceViewRenderer == value)
                {
                    return;
                }

                if (this.sourceViewRenderer != null)
                {
                    this.SourceViewRenderer.RemoveOverlay(this.boardOverlay);
                }

                this.sourceViewRenderer = value;

                if (this.sourceViewRenderer != null)
                {
                    this.SourceViewRenderer.AddOverlay(this.boardOverlay);
                }
            }
        }

        /// <summary>
        /// A single hidden control point at the top-left of the target rectangle. Dragging it moves
        /// the whole view.
        /// </summary>
        public override ControlPointData[] ControlPoints
        {
            get
            {
                var bounds = CalculateBoundsImpl();

                return new[]
                {
                    new ControlPointData()
                    {
                        Index = 0,
                        Location = bounds.TopLeft,
                        IsHidden = true
                    }
                };
            }
        }

        /// <summary>
        /// Only the first point is used. The view moves by that point's offset from its current
        /// location: old (10,10) and new (15,12) shift Location by (5,2), which raises the
        /// "Location" change.
        /// </summary>
        public override void ApplyControlPointLocations(ControlPointData[] points)
        {
            var changedData = points.First();
            var oldData = ControlPoints[changedData.Index];
            var delta = new Point(changedData.Location.X - oldData.Location.X, changedData.Location.Y - oldData.Location.Y);

            View.Location = new Point(View.Location.X + delta.X, View.Location.Y + delta.Y);
        }

        /// <summary>
        /// Adds the source-area outline to the geometry. Circles use the centre with equal radii;
        /// Rectangle and Custom both use the source rectangle; any other shape adds nothing.
        /// </summary>
        public void PlaceViewOn(StreamGeometryWrapper streamGeometry, bool isFilled)
        {
            switch (View.Shape)
            {
                case BoardDetailViewShape.Circle:
                streamGeometry.AddEllipse(View.SourceAreaCenter, new Size(View.SourceAreaRadius, View.SourceAreaRadius), isFilled);
                    break;
                case BoardDetailViewShape.Rectangle:
                case BoardDetailViewShape.Custom:
                streamGeometry.AddRectangle(View.GetSourceRect(), isFilled);
                    break;
            }
        }

        protected override void OnPageRendererChanged()
        {
            OnGeometryChanged(true);
        }

        /// <summary>
        /// Returns an empty rectangle until both the page renderer and the view exist.
        /// </summary>
        private Rect CalculateBoundsImpl()
        {
            if (PageRenderer == null || View == null)
            {
                return new Rect();
            }

            return View.GetTargetRect();
        }

        public override Rect GetBounds()
        {
            return CalculateBoundsImpl();
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                // Falls back to a default indicator when there is no view, so the array always
                // holds one element.
                var indicator = View?.GetSelectionIndicatorBorders() ?? new SelectionIndicatorPrimitive();
                return new SelectionIndicatorPrimitive[] { indicator };
            }
        }

        public override Point PointOnPageToItemContent(Point value)
        {
            // The page-to-content conversions run through GetBoardRenderTransforms, so they follow
            // the same transforms as InternalRender.
            return BoardCoordinatesConversionHelper.PointOnPageToItemContent(value, PageRenderer, GetBoardRenderTransforms, ControlLocation);
        }

        public override Point ItemContentToPointOnPage(Point value)
        {
            return BoardCoordinatesConversionHelper.ItemContentPointToPage(value, PageRenderer, GetBoardRenderTransforms, ControlLocation);
        }

        public override double DistanceOnPageToItemContent(double value)
        {
            return BoardCoordinatesConversionHelper.DistanceOnPageToItemContent(value, GetBoardRenderTransforms);
        }

        public override double ItemContentDistanceToPage(double value)
        {
            return BoardCoordinatesConversionHelper.ItemContentDistanceToPage(value, GetBoardRenderTransforms);
        }

        public override bool IsDependentFromItem(int itemId)
        {
            // A null source id never equals an item id, so the view then depends on nothing.
            return View.SourceViewId == itemId;
        }

        public override DrawingItemSnapTargets GetPossibleSnapTargets()
        {
            // Snap targets come from the source view, since the detail shows that view's content.
            return this.SourceViewRenderer.GetPossibleSnapTargets();
        }

        public override IEnumerable<IBoardViewOverlay> OwnedBoardViewOverlays => new BoardDetailViewOverlay[] { boardOverlay };
        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // && binds tighter than ||. Assembly changes always trigger a redraw, while drill
            // changes do so only when the source is a drill view.
            if (e.HasChanged(BoardDataInformationType.Assembly) || e.HasChanged(BoardDataInformationType.Drills) && SourceViewBase?.ItemType == DrawingDocumentItemType.BoardDrillView)
            {
                OnGeometryChanged(true);
            }
        }
    }
}
