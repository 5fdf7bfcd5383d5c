/*
 * Draws the items the editor currently highlights on one page as thick orange strokes, using WPF
 * rendering. It listens for the editor's highlight-changed event, then redraws and moves itself to
 * the end of the page control's children; Dispose removes that subscription. On render it sizes
 * itself to the sheet, picks the highlighted items for its own page and draws each one by shape
 * type. Any exception, including one for an unknown type, ends the pass quietly.
 */
#nullable enable
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.BoardRendering;

namespace Melnotro.Designer.PcbDrawing
{
    internal class DrawingHighlightedItemsControl : FrameworkElement, IDisposable
    {
        private const double BaseThickness = 5.0;

        /// <summary>
        /// Both imported fields are set by MEF composition, not by the constructor.
        /// </summary>
        [Import]
        private IComponentCompositionService? componentCompositionService;
        
        [Import]
        private ArcRenderingHelper? arcRenderingHelper;

        public DrawingHighlightedItemsControl(DocumentPageControl pageControl)
        {
            PageControl = pageControl;
            // The subscription keeps this control reachable from the editing object until Dispose
            // removes it.
            PageControl.ParentDocumentControl.OwnerUI.Editing.HighlightedItemsChanged += OnHighlightedItemsChanged;
        }

        private void OnHighlightedItemsChanged(object? sender, EventArgs e)
        {
            InvalidateVisual();
            // Removing and re-adding places this control last among the children, so with equal
            // ZIndex it draws above the others.
            PageControl.Children.Remove(this);
            PageControl.Children.Add(this);
        }

        public DocumentPageControl PageControl { get; private set; }

        private DrawingDocumentPage? Page
            => PageControl.Page;

        private void UpdateControlSize()
        {
            if (Page == null) return;

            Width = Page.SheetProperties.Size.Width;
            Height = Page.SheetProperties.Size.Height;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                UpdateControlSize();
                // Item points go to this wrapper unconverted, while the arc branch draws on the
                // wrapper's RealContext and converts its points from page to canvas coordinates.
                var context = DrawingContextWrapper.Create(new WpfDrawingContext(drawingContext, componentCompositionService)).GetInPageCoordsWrapper(PageControl, componentCompositionService);

                var highlighedItems = PageControl.ParentDocumentControl.OwnerUI.Editing.HighlightedItems;
                // Only items keyed by this control's own page are drawn; a null map or a missing
                // entry draws nothing.
                if (highlighedItems != null && Page is { } actualPage && highlighedItems.ContainsKey(actualPage))
                {
                    foreach (var item in highlighedItems[actualPage])
                    {
                        // Thickness is 5 / (1 + zoom), tripled for points: at zoom 1 a line is 2.5
                        // wide and a point 7.5.
                        var style = new LineStyle
                            {
                                Color = Color.FromArgb(255, 255, 128, 0),
                                Thickness = BaseThickness * ((item.PrimitiveType == HighlightingPrimitiveType.Point) ? 3 : 1) / (1 + PageControl.ParentDocumentControl.ZoomLevel)
                            };

                        if (item.PrimitiveType == HighlightingPrimitiveType.Point)
                        {
                            // A zero-length line with round caps renders as a dot whose diameter
                            // is the thickness.
                            context.DrawLine(item.Points[0], item.Points[0], style, PenLineCap.Round, PenLineCap.Round);
                        }
                        else if (item.PrimitiveType == HighlightingPrimitiveType.Line)
                        {
                            context.DrawLine(item.Points[0], item.Points[1], style, PenLineCap.Round, PenLineCap.Round);
                        }
                        else if (item.PrimitiveType == HighlightingPrimitiveType.Rectangle)
                        {
                            // A rectangle uses its four corners in order and closes back to the
                            // first; fewer than four points throws, and the catch below takes it.
                            context.DrawLine(item.Points[0], item.Points[1], style, PenLineCap.Round, PenLineCap.Round);
                            context.DrawLine(item.Points[1], item.Points[2], style, PenLineCap.Round, PenLineCap.Round);
                            context.DrawLine(item.Points[2], item.Points[3], style, PenLineCap.Round, PenLineCap.Round);
                            context.DrawLine(item.Points[3], item.Points[0], style, PenLineCap.Round, PenLineCap.Round);
                        }
                        else if (item.PrimitiveType == HighlightingPrimitiveType.Arc)
                        {
                            var arc = item.Arc;
                            arcRenderingHelper!.DrawArc(context.RealContext, style, PageControl.PointOnPageToCanvas(arc!.Center), arc.Radius, PageControl.PointOnPageToCanvas(arc.StartPoint), PageControl.PointOnPageToCanvas(arc.MiddlePoint), PageControl.PointOnPageToCanvas(arc.EndPoint));
                        }
                        else
                        {
                            // An unknown type throws and the catch swallows it, so the remaining
                            // items of this pass are not drawn.
                            throw new Exception();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            PageControl.ParentDocumentControl.OwnerUI.Editing.HighlightedItemsChanged -= OnHighlightedItemsChanged;
        }
    }
}
