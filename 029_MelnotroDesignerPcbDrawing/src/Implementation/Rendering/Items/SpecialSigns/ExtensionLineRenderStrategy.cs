/*
 * Computes and draws a short extension line from the nearer corner of a rectangle or line snap out
 * toward a position, starting a gap away from the snap and overshooting the position by an offset;
 * Draw shows only what the last Update left visible.
 */
#region

using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

#endregion

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
	internal class ExtensionLineRenderStrategy
	{
		private const int Gap = 2;

		private Point extensionLineStartPoint;
		private Point extensionLineEndPoint;
		private bool isVisible;
		
		internal void Update(DrawingSnapPrimitive snap, Point pos, double gap = Gap, double offset = 2.0)
		{
			if (snap.SnapType != DrawingSnapType.Rectangle && snap.SnapType != DrawingSnapType.Line)
			{
				return;
			}

			var rect = new Rect(snap.Points[0], snap.Points[1]);
			// A position inside the snap's bounding rectangle needs no line. Example: snap
			// (0,0)-(10,0), pos (0,5), gap 2, offset 2 picks P0 and gives a line from (0,2) to
			// (0,7), visible since 25 > 4.
			isVisible = !rect.Contains(pos);
			if (isVisible)
			{
				var posVecToP0 = pos - snap.Points[0];
				var posVecToP1 = pos - snap.Points[1];
				var nearPoint = posVecToP0.LengthSquared < posVecToP1.LengthSquared ? snap.Points[0] : snap.Points[1];
				var nearPosVec = pos - nearPoint;
				var fullLength = nearPosVec.Length + offset;
				nearPosVec.Normalize();
				extensionLineStartPoint = nearPoint + nearPosVec * gap;
				extensionLineEndPoint = nearPoint + nearPosVec * fullLength;
				isVisible = (extensionLineEndPoint - extensionLineStartPoint).LengthSquared > gap * gap;
			}
		}
		
		internal void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle)
		{
			if (!isVisible || context == null || lineStyle == null)
			{
				return;
			}
			
			context.DrawLine(extensionLineStartPoint, extensionLineEndPoint, lineStyle, System.Windows.Media.PenLineCap.Flat, System.Windows.Media.PenLineCap.Flat);
		}
	}
}
