/*
 * Renders a board drill view on a drawing page and keeps its size, location and transforms in step
 * with the model. The constructor and the Item setter subscribe to change events on the item and
 * its document. Item or drill-table changes drop the cached size and call OnGeometryChanged. Size
 * is the board outline size times the item's effective scale, placed at the item's location.
 * Drawing fills the bounds with the hit-test colour, then passes the board data to the board
 * rendering service under transforms that flip Y for a top view and both axes for a bottom view.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillView
{
    internal class DrillViewViewRenderer : BoardViewRendererBase
    {
        /// <summary>
        /// Scaled board size. Null makes GetBoundsUnrotated recompute it on its next call.
        /// </summary>
        private Size? cachedSize;
        private Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView.DrillViewView item;
        private DrawingDocument document;

        [System.ComponentModel.Composition.Import]
        private IBoardRenderingService boardRenderingService;

        public DrillViewViewRenderer(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView.DrillViewView viewView, IDrawingPageRenderer pageRenderer) : base(viewView, pageRenderer)
        {
            this.Item = viewView;

            if (viewView != null)
            {
                // The Item setter has already set this field. The options handler below is
                // attached to that same document.
                document = viewView.Document;
            }

            if (document != null)
            {
                document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
            }
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only drill changes in the board data trigger a redraw here.
            if (e.HasChanged(BoardDataInformationType.Drills))
            {
                this.Invalidate();
            }
        }

        private void Document_DocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // Line style settings matter only when the symbol line style refers to a dash or
            // thickness preset. In that case the item's style is refreshed from the settings and
            // the geometry is redrawn.
            if (e.PropertyName == "LineStyleSettings"
                && (Item.BoardData.DrillTableLogic.SymbolLineStyle.DashPatternPresetId.HasValue
                    || Item.BoardData.DrillTableLogic.SymbolLineStyle.ThicknessPresetId.HasValue))
            {
                Item.ActualizeLineStyle(Item.BoardData.DrillTableLogic.SymbolLineStyle);
                OnGeometryChanged(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The options handler must be removed before Item is cleared. Clearing Item also
                // sets document to null, after which the handler could no longer be detached.
                if (document != null)
                {
                    document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
                }

                Item = null;
            }
            base.Dispose(disposing);
        }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            OnGeometryChanged(true);
        }

        /// <summary>
        /// Gets or sets the model item that renderer draw.
        /// </summary>
        public Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillView.DrillViewView Item
        {
            get => item;
            private set
            {
                // Assigning the same item again keeps the existing subscriptions, so handlers are
                // never attached twice.
                if (item == value)
                {
                    return;
                }

                if (item != null)
                {
                    item.PropertyChanged -= ItemPropertyChanged;
                }

                // At this point document still refers to the old item's document, so the handler
                // is detached from the correct object before the field is replaced.
                if (document != null)
                {
                    document.PropertyChanged -= DocumentPropertyChanged;
                }

                this.item = value;

                this.document = Item?.Document;

                if (document != null)
                {
                    document.PropertyChanged += DocumentPropertyChanged;
                }
                if (item != null)
                {
                    item.PropertyChanged += ItemPropertyChanged;
                }
            }
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var forceUpdateMatrix = false;
            // A pure move keeps the cached size and does not force a matrix update. Any other
            // property may change the size.
            if (e.PropertyName != nameof(DrillViewView.Location))
            {
                this.cachedSize = null;
                forceUpdateMatrix = true;
            }

            this.OnGeometryChanged(forceUpdateMatrix);
        }

        private void DocumentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Drill table information on the document can change the view, so the size is
            // recomputed and the glyph invalidated.
            if (e.PropertyName == nameof(DrawingDocument.DrillTableInformation))
            {
                this.cachedSize = null;
                OnGeometryChanged(true);
            }
        }

        /// <summary>
        /// Gets drawing document item for this renderer.
        /// </summary>
        public override DrawingDocumentItem DrawingItem => Item;

        protected override Rect GetBoardBounds()
        {
            // The result is also stored in Bounds. With no assembly, BoardViewBase.DefaultRect is
            // used.
            var bounds = item.BoardData.Assembly?.BoardOutlineBounds ?? BoardViewBase.DefaultRect;
            Bounds = bounds;

            return bounds;
        }

        public override bool CanRenderedByDirectX() => true;

        public override Rect GetBoundsUnrotated()
        {
            if (PageRenderer == null || Item == null)
            {
                // Without a page renderer or an item, the result is the empty default rectangle at
                // the origin.
                return default;
            }

            if (this.cachedSize == null)
            {
                Rect bounds = GetBoardBounds();
                var scale = Item.EffectiveScaleValue;
                // Only the size is kept. A 100 by 50 outline at scale 2 caches 200 by 100, placed
                // at Item.Location.
                bounds = new Rect(bounds.X, bounds.Y, bounds.Width * scale, bounds.Height * scale);
                this.cachedSize = bounds.Size;
            }
            return new Rect(Item.Location, cachedSize.Value);
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var bounds = GetBounds();
                // A closed outline of the bounds, with the first corner repeated as the fifth
                // point.
                return new SelectionIndicatorPrimitive[]
                  {
                      new()
                      {
                          Points = new[]
                          {
                              bounds.TopLeft,
                              bounds.TopRight,
                              bounds.BottomRight,
                              bounds.BottomLeft,
                              bounds.TopLeft,
                          }
                      },
                  };
            }
        }

        /// <summary>
        /// Updates control location in the canvas.
        /// </summary>
        private void UpdateControlLocation()
        {
            // ControlLocation becomes the canvas position of the unrotated bounds' top-left
            // corner. InternalRender draws relative to it.
            Rect bounds = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = bounds.TopLeft;
        }

        /// <summary>
        /// Handles the event indicating the change in the renderer's geometry.
        /// </summary>
        /// <param name="invalidate">Whether renderer have to invalidate generated glyph.</param>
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

        protected override void OnPageRendererChanged()
        {
            OnGeometryChanged(true);
        }

        protected override bool IsFlatView => Item.ViewSide is Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide.Top
                                             or Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide.Bottom;

        public override void GetBoardFragmentRenderTransforms(
            Point origin,
            Point regionCenter,
            Vector regionRectVector,
            double regionScale,
            out TranslateTransform translation,
            out ScaleTransform scale,
            out RotateTransform rotation)
        {
            // regionRectVector is a half extent: a centre of (10, 10) with vector (3, 2) gives the
            // rectangle at (7, 8), sized 6 by 4.
            Point rectCenter = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
            Size rectSize = new Size(regionRectVector.X * 2, regionRectVector.Y * 2);
            Rect rect = new Rect(rectCenter, rectSize);
            this.GetBoardRenderTransformsImpl(origin, rect, regionScale, out translation, out scale, out rotation);
        }

        public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            this.GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        private void GetBoardRenderTransformsImpl(
            Point origin,
            Rect? customViewport,
            double? customViewScale,
            out TranslateTransform translation,
            out ScaleTransform scale,
            out RotateTransform rotation)
        {
            // Without a custom viewport, the whole board outline is used together with the item's
            // own scale.
            Rect viewport = customViewport ?? GetBoardBounds();

            double scaleV = customViewScale ?? Item.EffectiveScaleValue;

            switch (Item.ViewSide)
            {
                case Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide.Top:
                    // Scaling by (s, -s) and adding this translation sends the viewport corner (X,
                    // Y + Height) to origin, so board Y grows upward on the page.
                    translation = new TranslateTransform(origin.X - (viewport.X * scaleV), origin.Y + ((viewport.Y + viewport.Height) * scaleV));
                    scale = new ScaleTransform(scaleV, -scaleV);
                    break;
                case Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide.Bottom:
                    // Scaling by (-s, -s) and adding this translation sends the corner (X + Width,
                    // Y + Height) to origin, which also mirrors the board left to right.
                    translation = new TranslateTransform(origin.X + ((viewport.X + viewport.Width) * scaleV), origin.Y + ((viewport.Y + viewport.Height) * scaleV));
                    scale = new ScaleTransform(-scaleV, -scaleV);
                    break;
                default:
                    // Any view side other than Top or Bottom throws here.
                    throw new System.Exception();
            }

            // The rotation receives the scaled viewport bounds only for fragment rendering;
            // otherwise it receives null.
            Rect? boundsForRotation = customViewport != null ? scale.TransformBounds(customViewport.Value) : null;

            rotation = GetViewRotationTransform(origin, boundsForRotation);
        }

        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            // Board data, layer pair and line style come from the item, and the board area is
            // filled white.
            boardRenderingService.RenderDrillViewDrawing(
                wrapper,
                null,
                Item.BoardData,
                Item.Document.DocumentOptions,
                Item.LayerPair,
                Item.BoardLineStyle,
                new FillStyle
                {
                    Color = Colors.White
                },
                Item.EffectiveScaleValue,
                Item.ViewSide);
        }

        protected override bool OnlyDrawPlaceholder()
        {
            // Without an assembly or a drill table, only the placeholder is drawn.
            return Item.BoardData.Assembly == null || Item.BoardData.DrillTable == null;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            // Make the whole glyph transparent to mouse events.
            var currentRect = GetBounds();
            var currentRealRect = PageRenderer.RectOnPageToCanvas(currentRect);
            // The fill rectangle is placed relative to ControlLocation, so the offset is zero when
            // GetBounds equals the unrotated bounds.
            var offset = new Point(currentRealRect.X - ControlLocation.X, currentRealRect.Y - ControlLocation.Y);
            wrapper.DrawRectangle(new Rect(offset.X, offset.Y, currentRealRect.Width, currentRealRect.Height), null, new FillStyle
            {
                Color = HitTestColor
            });

            this.RenderWithBoardTransforms(wrapper);
        }
    }
}
