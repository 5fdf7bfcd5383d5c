/*
 * Draws a page's background grid into a DirectX rendering context rather than through WPF's own
 * rendering, in one of two modes: solid lines spaced at the grid size times the grid multiplier,
 * or dashed lines at the plain grid size. Invalidate queues a single redraw on the dispatcher.
 * That redraw refreshes the DirectX context from the page control, matches the control's size to
 * the sheet and recomputes line thickness from the zoom, and draws only when one of those changed.
 * Both modes draw inside the sheet's margins through one shared routine that lays out vertical and
 * horizontal lines.
 */
#nullable enable
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.BoardRendering;

namespace Melnotro.Designer.PcbDrawing
{
    internal class DocumentPageGridControl: FrameworkElement, IRenderer
    {
        private IComponentCompositionService? componentCompositionService;

        private const double BaseMacroThickness = 1.1;
        private const double BaseMicroThickness = 1.0;
        private const double DashLength = 4.0;
        private const double ThicknessEpsilon = 0.02;
        private DocumentPageGridControlMode mode;
        /// <summary>
        /// Starts at 0, so the first UpdateThickness call always reports a change and the first
        /// pass draws.
        /// </summary>
        private double thickness;
        /// <summary>
        /// Non-null while a redraw is queued, so repeated Invalidate calls collapse into one
        /// dispatcher operation.
        /// </summary>
        private DispatcherOperation? invalidateOperation;

        public DXRenderingContext? DirectXRenderingContext { get; private set; }

        public DocumentPageGridControl(DocumentPageGridControlMode mode, DocumentPageControl pageControl, IComponentCompositionService componentCompositionService)
        {
            this.mode = mode;
            PageControl = pageControl;
            IsHitTestVisible = false;
            this.componentCompositionService = componentCompositionService;
        }

        public DocumentPageControl PageControl { get; private set; }

        private DrawingDocumentPage? Page
            => PageControl.Page;

        public System.Windows.Point CanvasPointToScreenPoint(System.Windows.Point point)
        {
            return PointToScreen(point);
        }

        public System.Windows.Point ScreenPointToCanvasPoint(System.Windows.Point point)
        {
            return PointFromScreen(point);
        }

        private void InternalInvalidate()
        {
            // Cleared first so that an Invalidate arriving during or after this pass queues a
            // fresh one.
            invalidateOperation = null;
            if (Page == null) return;
            // The non-short-circuit | runs all three updates on every pass even when an earlier
            // one already reported a change, so context, size and thickness are never left stale.
            if (!(UpdateHelper() | UpdateControlSize() | UpdateThickness())) return;
            if (DirectXRenderingContext == null) return;

            // The previous meshes are cleared, the grid is drawn anew and the meshes are
            // finalized, so the context holds only this pass's lines.
            DirectXRenderingContext.Clear();
            var context = DrawingContextWrapper.Create(new UniversalDrawingContext(DirectXRenderingContext, componentCompositionService!));
            InternalRender(context);
            DirectXRenderingContext.FinalizateMeshes();
        }

        public void Invalidate()
        {
            if (invalidateOperation == null)
            {
                // Send is the highest dispatcher priority, so the redraw runs ahead of other
                // queued work on this thread.
                invalidateOperation = Dispatcher.BeginInvoke(new Action(InternalInvalidate), DispatcherPriority.Send);
            }
        }

        private bool UpdateControlSize()
        {
            if (Page == null) return false;
            double width = Page.SheetProperties.Size.Width;
            double height = Page.SheetProperties.Size.Height;
            // Nearly equal sizes count as unchanged, so they trigger no redraw.
            if (MathService.AreCloseToEqual(Width, width) && MathService.AreCloseToEqual(Height, height)) return false;
            Width = Page.SheetProperties.Size.Width;
            Height = Page.SheetProperties.Size.Height;
            return true;
        }

        private bool UpdateThickness()
        {
            var newThickness = BaseMicroThickness;
            // Thickness shrinks with zoom: at zoom 1 Macro mode gives 1.1 / 2 = 0.55 and Micro
            // mode 0.5; any other mode keeps 1.0.
            switch (mode)
            {
                case DocumentPageGridControlMode.Macro:
                    newThickness = BaseMacroThickness / (1 + PageControl.ParentDocumentControl.ZoomLevel);
                    break;
                case DocumentPageGridControlMode.Micro:
                    newThickness = BaseMicroThickness / (1 + PageControl.ParentDocumentControl.ZoomLevel);
                    break;
            }

            // The ratio is compared, not the difference: 0.55 against a new 0.56 differs by about
            // 1.8%, under the 2% epsilon, so nothing is redrawn.
            if (Math.Abs(1.0 - thickness / newThickness) > ThicknessEpsilon)
            {
                thickness = newThickness;
                return true;
            }

            return false;
        }

        private void InternalRender(DrawingContextWrapper drawingContext)
        {
            switch (mode)
            {
                case DocumentPageGridControlMode.Macro:
                    RenderMacro(drawingContext);
                    return;
                case DocumentPageGridControlMode.Micro:
                    RenderMicro(drawingContext);
                    return;
            }
        }

        private bool UpdateHelper()
        {
            // Returns true when the context was dropped or replaced, which forces a redraw; with
            // no helper there is no context, and InternalInvalidate stops after the updates.
            var dxHelper = PageControl.GetDxHelper();

            if (dxHelper == null)
            {
                this.DirectXRenderingContext?.Dispose();
                DirectXRenderingContext = null;

                return true;
            }

            // A different helper needs a new context bound to it, and the old context is disposed
            // first.
            if (dxHelper != this.DirectXRenderingContext?.DXHelper)
            {
                this.DirectXRenderingContext?.Dispose();
                DirectXRenderingContext = new DXRenderingContext(dxHelper);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Left empty; this control's drawing goes into the DirectX context instead.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
        }

        private void RenderMacro(DrawingContextWrapper context)
        {
            if (Page == null) return;

            var options = Page.Document.DocumentOptions;
            var style = new LineStyle() { Color = options.GridColor, Thickness = thickness };

            // Spans the sheet inside its four margins, using the control size that
            // UpdateControlSize already set to the sheet size.
            var rect = new Rect(Page.SheetProperties.Margin.Left, Page.SheetProperties.Margin.Top, Width - Page.SheetProperties.Margin.Right - Page.SheetProperties.Margin.Left, Height - Page.SheetProperties.Margin.Bottom - Page.SheetProperties.Margin.Top);
            DrawFilledRect(context, rect, style, true);
        }

        private void RenderMicro(DrawingContextWrapper context)
        {
            if (Page == null) return;

            var options = Page.Document.DocumentOptions;
            // Dash and gap lengths shrink with zoom and are halved if fewer than five would fit in
            // one grid cell. For example, zoom 1 gives 4 / 2 = 2, and a grid size of 8 gives 8 / 2
            // = 4 < 5, so the dashes become 1.
            double resolution = DashLength / (1 + PageControl.ParentDocumentControl.ZoomLevel);
            if (options.GridSize / resolution < 5.0) resolution /= 2;
            var style = new LineStyle 
                    { 
                        DashPattern = new double[] { resolution, resolution },  
                        Color = options.GridColor, 
                        Thickness = thickness
                    };

            var rect = new Rect(Page.SheetProperties.Margin.Left, Page.SheetProperties.Margin.Top, Width - Page.SheetProperties.Margin.Right - Page.SheetProperties.Margin.Left, Height - Page.SheetProperties.Margin.Bottom - Page.SheetProperties.Margin.Top);
            DrawFilledRect(context, rect, style, false);
        }

        private void DrawFilledRect(DrawingContextWrapper context, Rect rect, LineStyle pen, bool macro)
        {
            if (Page == null) return;

            var options = Page.Document.DocumentOptions;
            var gridDescriptor = options.GridSize;
            // A grid size under 1/75 is not drawn as lines: Macro mode fills the rectangle with
            // the grid colour and Micro mode draws nothing.
            if (gridDescriptor * 150 < 2)
            {
                if (macro) context.DrawRectangle(rect, null, new FillStyle { Pattern = FillPattern.Solid, Color = pen.Color });
            }
            else
            {
                // Macro lines are spaced at the grid size times the multiplier, Micro lines at the
                // grid size itself.
                if (macro) gridDescriptor *= options.GridMultiplier;

                // Translating by rect.Bottom plus the top margin and then scaling y by −1 mirrors
                // the grid vertically inside the margin rectangle, so rows are spaced from its
                // bottom edge.
                context.PushTransform(new TranslateTransform(0, rect.Bottom + Page.SheetProperties.Margin.Top));
                context.PushTransform(new ScaleTransform(1, -1));
                try
                {
                    // Lines start one spacing inside the left and top edges, stop before the right
                    // and bottom edges and end 0.3 short of the rectangle, so no line sits on the
                    // border. With Left 10, Right 40 and spacing 10, lines are drawn at x = 20 and
                    // 30.
                    double xx = rect.Left + gridDescriptor;
                    double yy = rect.Top + gridDescriptor;
                    double topLine = rect.Top + 0.3;
                    double bottomLine = rect.Bottom - 0.3;
                    double leftLine = rect.Left + 0.3;
                    double rightLine = rect.Right - 0.3;
                    while (xx < rect.Right)
                    {
                        context.DrawLine(new Point(xx, topLine), new Point(xx, bottomLine), pen, PenLineCap.Round, PenLineCap.Round);
                        xx += gridDescriptor;
                    }

                    while (yy < rect.Bottom)
                    {
                        context.DrawLine(new Point(leftLine, yy), new Point(rightLine, yy), pen, PenLineCap.Round, PenLineCap.Round);
                        yy += gridDescriptor;
                    }
                }
                finally
                {
                    // Both pops run in finally, so the transform stack returns to its prior depth
                    // even if a draw throws.
                    context.PopTransform();
                    context.PopTransform();
                }
            }
        }
    }
}
