/*
 * Draws a black cross centred on a page location, with round-capped arms scaled to the zoom, and
 * hides itself when Visible is false; any exception leaves it undrawn for that pass.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    internal class GridCursor: FrameworkElement
    {
        [Import]
        private IGraphicResourcesService? graphicResourcesService;

        private DocumentPageControl pageControl;
        private const double BaseThickness = 1.1;

        public GridCursor(DocumentPageControl pageControl)
        {
            this.pageControl = pageControl;
        }

        public Point Location { get; set;  }
        public double GridSize { get; set;  }
        public bool Visible { get; set;  }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                // Visible is read only here, so a change takes effect at the next render.
                if (!Visible)
                {
                    Visibility = Visibility.Hidden;
                    return;
                }
                Visibility = Visibility.Visible;

                // Thickness and arm length both shrink with zoom: at zoom 2 the lines are 1.1 / 3
                // ≈ 0.37 wide and each arm reaches 15 page units on either side of Location.
                var style = graphicResourcesService!.GetPen(Colors.Black, BaseThickness / (1 + pageControl.ParentDocumentControl.ZoomLevel), null, PenLineCap.Round, PenLineCap.Round);
                double gridDescriptor = 30 / pageControl.ParentDocumentControl.ZoomLevel;
                // Arm ends are computed in page coordinates and converted to canvas coordinates
                // before drawing.
                drawingContext.DrawLine(style, pageControl.PointOnPageToCanvas(new Point(Location.X, Location.Y - gridDescriptor)), 
                    pageControl.PointOnPageToCanvas(new Point(Location.X, Location.Y + gridDescriptor)));
                drawingContext.DrawLine(style, pageControl.PointOnPageToCanvas(new Point(Location.X - gridDescriptor, Location.Y)), 
                    pageControl.PointOnPageToCanvas(new Point(Location.X + gridDescriptor, Location.Y)));
            }
            catch (Exception)
            {
            }
        }
    }
}
