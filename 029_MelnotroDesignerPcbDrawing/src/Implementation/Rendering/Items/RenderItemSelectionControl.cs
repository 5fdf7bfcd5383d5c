/*
 * A WPF element that draws a dashed blue selection rectangle around one render item. Setting
 * RenderItem unhooks the previous item's and renderer's events, hooks the new ones and computes
 * Bounds. Any bounds, matrix or control-location change recomputes the item's page-space bounds
 * and redraws only when they differ. OnRender maps those bounds to canvas coordinates and strokes
 * them with a zoom-scaled line. Dispose sets RenderItem to null, which detaches the handlers.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using System;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items
{
    internal class RenderItemSelectionControl : FrameworkElement, IDisposable
    {
        private readonly IComponentCompositionService componentCompositionService;
        private readonly IUiService uiService;
        private IRenderItem? renderItem;
        private IRenderItemCollectionRenderer? renderer;

        /// <summary>
        /// The thickness is divided by the zoom level, so at zoom 2 it is 0.75 and the width
        /// shrinks as zoom grows. The dashes alternate 3 on and 3 off.
        /// </summary>
        public static LineStyle GetBorderLineStyle(double zoomLevel)
        {
            const int offset = 3;

            var lineStyle = new LineStyle();
            lineStyle.Color = Colors.Blue;
            lineStyle.Thickness = 1.5 / zoomLevel;
            lineStyle.DashPattern = new double[] { offset, offset };

            return lineStyle;
        }

        public RenderItemSelectionControl(IRenderItem renderItem, IUiService uiService, IComponentCompositionService componentCompositionService)
        {
            this.uiService = uiService;
            this.componentCompositionService = componentCompositionService;
            RenderItem = renderItem;
        }

        public void Dispose()
        {
            RenderItem = null;
        }

        public IRenderItem? RenderItem
        {
            get => renderItem;
            private set
            {
                // Setting the same item again does nothing, so handlers are never attached twice.
                if (renderItem == value)
                {
                    return;
                }

                // Unhooking runs only when a renderer was found, which is the same condition under
                // which the handlers were hooked below.
                if (renderItem != null && renderer != null)
                {
                    renderItem!.BoundsChanged -= RenderItem_BoundsChanged;
                    renderItem.MatrixChanged -= RenderItem_MatrixChanged;

                    renderer.ControlLocationChanged -= DocumentRenderer_ControlLocationChanged;
                    renderer.MatrixChanged -= Renderer_MatrixChanged;
                    renderer.BoundsChanged -= Renderer_BoundsChanged;
                }

                this.renderItem = value;

                if (renderItem != null)
                {
                    // An item without a renderer gets no handlers, and Bounds keeps its old value.
                    renderer = renderItem.GetDrawingItemRenderer();
                    if (renderer != null)
                    {
                        renderItem.BoundsChanged += RenderItem_BoundsChanged;
                        renderItem.MatrixChanged += RenderItem_MatrixChanged;

                        renderer.ControlLocationChanged += DocumentRenderer_ControlLocationChanged;
                        renderer.MatrixChanged += Renderer_MatrixChanged;
                        renderer.BoundsChanged += Renderer_BoundsChanged;
                        // Computes the initial bounds so the first render shows the frame before
                        // any change event fires.
                        UpdateGeomentry();
                    }
                }
            }
        }

        private void Renderer_BoundsChanged(IBoundable obj)
        {
            UpdateGeomentry();
        }

        private void Renderer_MatrixChanged(ITransformable obj)
        {
            UpdateGeomentry();
        }

        private void RenderItem_MatrixChanged(ITransformable obj)
        {
            UpdateGeomentry();
        }

        private void RenderItem_BoundsChanged(IBoundable obj)
        {
            UpdateGeomentry();
        }

        private void DocumentRenderer_ControlLocationChanged(object? sender, EventArgs e)
        {
            UpdateGeomentry();
        }

        /// <summary>
        /// This needs a non-null RenderItem; only handlers hooked while an item is set call it.
        /// Comparing with the old bounds skips the redraw when nothing moved.
        /// </summary>
        private void UpdateGeomentry()
        {
            var bounds = this.RenderItem!.LocalToPage(this.RenderItem!.Bounds);
            if (this.Bounds != bounds)
            {
                this.Bounds = bounds;
                this.InvalidateVisual();
            }
        }

        public Rect Bounds { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Any exception while drawing is caught and discarded, so a failure leaves no frame
            // for that pass and does not propagate out of the WPF render.
            try
            {
                if (RenderItem == null)
                {
                    return;
                }

                // The page renderer is reached through the item's renderer, which is assumed
                // non-null here.
                var pageRenderer = this.RenderItem.GetDrawingItemRenderer()!.PageRenderer;
                var context = DrawingContextWrapper.Create(new global::DirectXHelper.BoardRendering.WpfDrawingContext(drawingContext, componentCompositionService));

                var zoomLevel = pageRenderer.ParentDocumentControl.ZoomLevel;
                context.DrawRectangle(pageRenderer.RectOnPageToCanvas(Bounds), GetBorderLineStyle(zoomLevel));
            }
            catch (Exception)
            {
            }
        }
    }
}
