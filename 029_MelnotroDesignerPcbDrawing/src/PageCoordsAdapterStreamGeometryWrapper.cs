/*
 * Wraps another stream geometry and passes each figure command on to it. Every point is first
 * mapped through the page renderer's PointOnPageToCanvas, so callers can build geometry in page
 * coordinates while the wrapped context receives canvas coordinates. Radii and ellipse sizes go
 * through unchanged, and the Z arguments are dropped. Draw goes straight to the wrapped geometry.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DirectXHelper.BoardRendering;
using DirectXHelper.Meshes;
using WpfPath = System.Windows.Shapes.Path;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Windows = System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    internal class PageCoordsAdapterStreamGeometryWrapper : StreamGeometryWrapper
    {
        public PageCoordsAdapterStreamGeometryWrapper(StreamGeometryWrapper realContext,
            IDrawingPageRenderer pageRenderer)
        {
            RealContext = realContext;
            PageRenderer = pageRenderer;
        }

        /// <summary>
        /// The geometry that receives the mapped commands and does the actual drawing.
        /// </summary>
        public StreamGeometryWrapper RealContext { get; private set; }

        public IDrawingPageRenderer PageRenderer { get; private set; }

        public override void BeginFigure(Point startPoint, bool isFilled, bool isClosed, double startPointZ = 0)
        {
            RealContext.BeginFigure(PageRenderer.PointOnPageToCanvas(startPoint), isFilled, isClosed);
        }

        public override void LineTo(Windows.Point point, bool isStroked, bool isSmoothJoin, double pointZ = 0)
        {
            RealContext.LineTo(PageRenderer.PointOnPageToCanvas(point), isStroked, isSmoothJoin);
        }

        public override void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection,
            bool isSmoothJoin)
        {
            // The sweep direction is swapped before it is passed on, so a counterclockwise arc on
            // the page reaches the wrapped geometry as clockwise, and the reverse.
            RealContext.ArcTo(PageRenderer.PointOnPageToCanvas(point), radius, isLargeArc,
                sweepDirection == SweepDirection.Counterclockwise ? SweepDirection.Clockwise : SweepDirection.Counterclockwise, isSmoothJoin);
        }

        public override void Draw(LineStyle lineStyle, FillStyle fillStyle)
        {
            RealContext.Draw(lineStyle, fillStyle);
        }

        public override void AddEllipse(Point center, Size radius, bool isFilled)
        {
            RealContext.AddEllipse(PageRenderer.PointOnPageToCanvas(center), radius, isFilled);
        }

        /// <summary>
        /// Returns itself, so asking an adapter for page coordinates again does not stack a second
        /// mapping on top of the first.
        /// </summary>
        public override StreamGeometryWrapper GetInPageCoords(IDrawingPageRenderer pageRenderer)
        {
            return this;
        }
    }
}
