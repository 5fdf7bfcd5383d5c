/*
 * Lays out a horizontal leader for an anchored symbol whose frame is offset from its target.
 * Update must precede Draw: it places the foot at the target plus FrameShift, extends a line one
 * frame width to each side of it, and aims the arrow from the end nearer the target. Draw renders
 * the line, the arrow shaft and, unless its head style is None, an arrow head.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.DatumFeature
{
    public class LeaderRenderStrategy(IDrawingPageRenderer pageRenderer, IArrowDrawingService arrowDrawingService)
    {
        internal Point FootPosition { get; private set; }

        private Point leaderEnd;

        private Point leaderStart;

        private Point arrowStart;

        private Point targetPoint;

        internal void Update(DatumFeatureDocumentItem target, Point location, FrameRenderStrategy frameRenderer)
        {
            this.targetPoint = location;
            this.FootPosition = this.targetPoint + target.FrameShift;

            this.leaderStart = this.FootPosition.ShiftX(-frameRenderer.Bounds.Width);
            this.leaderEnd = this.FootPosition.ShiftX(+frameRenderer.Bounds.Width);

            // Squared distances decide the nearer end, with ties going to leaderEnd. Example:
            // target (0,0), foot (10,5), frame width 4 gives start (6,5) at 61 and end (14,5) at
            // 221, so the arrow starts at (6,5).
            this.arrowStart = (this.targetPoint - this.leaderStart).LengthSquared < (this.targetPoint - this.leaderEnd).LengthSquared
                ? this.leaderStart
                : this.leaderEnd;
        }

        internal void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle, ArrowStyle arrowStyle)
        {
            context.DrawLine(this.leaderStart, this.leaderEnd, lineStyle, PenLineCap.Round, PenLineCap.Round);

            arrowDrawingService.DrawArrowLine(
                context,
                arrowStyle,
                this.arrowStart,
                this.targetPoint,
                lineStyle);

            // The head is drawn on the underlying context, so both points are first converted from
            // page to canvas coordinates.
            if (arrowStyle.HeadStyle != ArrowHeadStyle.None)
            {
                arrowDrawingService.DrawArrowHead(
                    context.RealContext,
                    arrowStyle,
                    pageRenderer.PointOnPageToCanvas(this.arrowStart),
                    pageRenderer.PointOnPageToCanvas(this.targetPoint),
                    lineStyle);
            }
        }
    }
}
