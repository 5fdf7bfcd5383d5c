/*
 * Lays out and draws a leader for a surface finish symbol: a horizontal line along the symbol's
 * foot spanning its bounds, extended on the side nearer the target, plus an arrow line from that
 * end to the target. Update fixes the geometry that Draw and SelectionPoints then read.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish.SymbolRendering;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.SurfaceFinish
{
	public class LeaderRenderStrategy
	{
		#region dependencies

		private readonly IArrowDrawingService arrowDrawingService;
		private readonly IDrawingPageRenderer pageRenderer;
		#endregion
		private Point leaderEnd;
		private Point leaderStart;
		private Point arrowStart;
		private Point targetPoint;

		internal Point FootPosition { get; private set; }
		
		public IEnumerable<Point> SelectionPoints
		{
			get
			{
				yield return targetPoint;
				yield return arrowStart;
				// The third point is the leader end away from the arrow, giving the polyline
				// target, arrow end, far end.
				yield return (arrowStart == leaderEnd) ? leaderStart : leaderEnd;
			}
		}

		public LeaderRenderStrategy(IDrawingPageRenderer pageRenderer, IArrowDrawingService arrowDrawingService)
		{
			this.pageRenderer = pageRenderer;
			this.arrowDrawingService = arrowDrawingService;
		}

		internal void Update(Point targetPoint, Point basePoint, Rect symbolBounds, double arrowXOffset)
		{
			this.targetPoint = targetPoint;
			FootPosition = basePoint;
			leaderStart = new Point(symbolBounds.Left, FootPosition.Y);
			leaderEnd = new Point(symbolBounds.Right, FootPosition.Y);
			// Example: bounds 10..30, foot y 5, target (40,0) gives squared distances 925 and 125,
			// so the right end is chosen and moved right by arrowXOffset.
			arrowStart = (this.targetPoint - leaderStart).LengthSquared < (this.targetPoint - leaderEnd).LengthSquared ? leaderStart : leaderEnd;
			if (arrowStart == leaderEnd)
			{
				leaderEnd.Offset(arrowXOffset,0);
				arrowStart = leaderEnd;
			}
			else
			{
				leaderStart.Offset(-arrowXOffset,0);
				arrowStart = leaderStart;
			}
		}
		internal void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle, ArrowStyle arrowStyle)
		{
			// Leader
			context.DrawLine(leaderStart, leaderEnd, lineStyle, System.Windows.Media.PenLineCap.Flat, System.Windows.Media.PenLineCap.Flat);

			// Leader line
			this.arrowDrawingService.DrawArrowLine(context, arrowStyle, arrowStart, this.targetPoint, lineStyle);

			// Arrow head
			if (arrowStyle.HeadStyle != ArrowHeadStyle.None)
			{
				// The head is drawn on the underlying context, so its points are converted from
				// page to canvas coordinates.
				this.arrowDrawingService.DrawArrowHead(context.RealContext, arrowStyle, this.pageRenderer.PointOnPageToCanvas(arrowStart), this.pageRenderer.PointOnPageToCanvas(this.targetPoint), lineStyle);
			}
		}
	}
}
