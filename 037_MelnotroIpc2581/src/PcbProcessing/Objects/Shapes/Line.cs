/*
 * Models a straight segment from a base point to an end point with an outline width, and builds
 * its bounding rectangle from those two points.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Line : SimpleNotClosedShape
	{
		public Line(BoardPoint basePoint, BoardPoint endPoint, InternalMeasure outlineWidth) : base(basePoint, endPoint, outlineWidth)
		{
		}

		public override Rectangle BoundingBox
		{
			get
			{
				return new Rectangle(BasePoint.X, BasePoint.Y, EndPoint.X, EndPoint.Y, new InternalMeasure(0));
			}
		}
	}
}
