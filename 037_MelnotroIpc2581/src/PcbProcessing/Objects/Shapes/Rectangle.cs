/*
 * An axis-aligned rectangle stored as four lines built from its min and max corners, with Location
 * at the min corner and Size as the span. It serves as a pad shape, as a standard name and as the
 * bounding box type for the other shapes.
 */
using System.Collections.Generic;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Rectangle : PolyShape, IPadShape, IStandard
	{
		#region Construction
		/// <summary>
		/// Leaves Location and Size null, so Name and Expand need one of the corner-based
		/// constructors.
		/// </summary>
		public Rectangle()
		{
		}
		public Rectangle(InternalMeasure minX, InternalMeasure minY, InternalMeasure maxX, InternalMeasure maxY,
			InternalMeasure outlineWidth)
		{
			BoardPoint leftBottom = new BoardPoint(minX, minY);
			BoardPoint leftTop = new BoardPoint(minX, maxY);
			BoardPoint rightTop = new BoardPoint(maxX, maxY);
			BoardPoint rightBottom = new BoardPoint(maxX, minY);

			Location = leftBottom;
			Size = new BoardSize(rightTop.X - leftBottom.X, rightTop.Y - leftBottom.Y);
			// The segments run from leftBottom to leftTop, rightTop, rightBottom and back to
			// leftBottom, all at the given width.
			ContourSegments.AddRange(new List<INotClosedShape>
			{
				new Line(leftBottom, leftTop, outlineWidth),
				new Line(leftTop, rightTop, outlineWidth),
				new Line(rightTop, rightBottom, outlineWidth),
				new Line(rightBottom, leftBottom, outlineWidth)
			});
		}

		public Rectangle(BoardPoint leftBottomPoint, BoardPoint rightTopPoint, InternalMeasure outlineWidth)
			: this(leftBottomPoint.X, leftBottomPoint.Y, rightTopPoint.X, rightTopPoint.Y, outlineWidth)
		{
		}
		#endregion

		public static Rectangle Empty
		{
			get { return empty; }
		}

		/// <summary>
		/// A single shared instance whose segment list is public and mutable, so any change to
		/// Empty is seen by every user.
		/// </summary>
		private static readonly Rectangle empty = new Rectangle(new InternalMeasure(0), new InternalMeasure(0),
			new InternalMeasure(0), new InternalMeasure(0), new InternalMeasure(0));

		#region IPadShape implementation
		public BoardPoint Location { get; private set; }
		public BoardSize Size { get; private set; }
		#endregion

		#region IStandard implementation
		public string Name
		{
			// Example: corners (0,0) and (200,100) give "RECTANGLE_200X100".
			get { return string.Format("RECTANGLE_{0}X{1}", Size.Width.MelnotroInternalValue, Size.Height.MelnotroInternalValue); }
		}
		#endregion

		#region Misc functions
		/// <summary>
		/// Moves each side outward by expansion and keeps the first segment's width, so expansion
		/// 10 on a 200 by 100 box gives 220 by 120.
		/// </summary>
		public Rectangle Expand(InternalMeasure expansion)
		{
			var newMinX = Location.X - expansion;
			var newMinY = Location.Y - expansion;
			var newMaxX = Location.X + Size.Width + expansion;
			var newMaxY = Location.Y + Size.Height + expansion;

			return new Rectangle(newMinX, newMinY, newMaxX, newMaxY, OutlineWidth);
		}
		#endregion
	}
}
