/*
 * A rectangular pad shape given by its center and size, with the center also used as its base
 * point.
 */
using System;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Slot : SimpleShape, IPadShape, IStandard
	{
		public Slot(BoardPoint centerPoint, BoardSize size, InternalMeasure outlineWidth) : base(centerPoint, outlineWidth)
		{
			this.CenterPoint = centerPoint;
			this.Size = size;
		}

		public BoardPoint CenterPoint { get; protected set; }
		public BoardSize Size { get; protected set; }

		public override Rectangle BoundingBox
		{
			get
			{
				// Half the size, taken as a point, offsets the center both ways, so size 100 by 40
				// at (0,0) gives corners (-50,-20) and (50,20).
				BoardPoint halfSIze = Size.ToPoint() / new InternalMeasure(2);
				return new Rectangle(CenterPoint - halfSIze, CenterPoint + halfSIze, new InternalMeasure(0));
			}
		}

		public string Name
		{
			// Example: size 100 by 40 gives "Slot_100x40".
			get { return string.Format("Slot_{0}x{1}", Size.Width.MelnotroInternalValue, Size.Height.MelnotroInternalValue); }
		}

		#region Misc functions
		public override bool Equals(object obj)
		{
			Slot other = obj as Slot;
			if (other == null)
			{
				return false;
			}

			return (base.Equals(other) && (Size.ToPoint() == other.Size.ToPoint()) && CenterPoint.Equals(other.CenterPoint));
		}

		public override int GetHashCode()
		{
			// << binds before ^, so the center hash is shifted by the size hash modulo 10 and then
			// XORed with the base hash.
			return base.GetHashCode() ^ CenterPoint.GetHashCode() << (Size.GetHashCode() % 10);
		}

		public override string ToString()
		{
			return string.Format("{{\"centerPoint\": {0}, \"size\": {1}}}", CenterPoint, Size.ToPoint());
		}
		#endregion
	}
}
