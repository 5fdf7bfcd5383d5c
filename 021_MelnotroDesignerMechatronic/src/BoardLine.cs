/*
 * Models a straight segment between two board points. It derives a midpoint and a planar length,
 * and supports cloning through a virtual CloneCore, so a subclass's Clone still returns its own
 * type.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.Mechatronic.Contracts;
using System;

namespace Melnotro.Designer.Mechatronic
{
    [DataContract]
    public class BoardLine : ICloneable
    {
        public BoardLine(BoardPoint startPoint, BoardPoint endPoint)
        {
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
        }

        protected BoardLine(BoardLine other)
        {
            this.StartPoint = other.StartPoint;
            this.EndPoint = other.EndPoint;
        }

        [DataMember]
        public BoardPoint StartPoint { get; set; }

        [DataMember]
        public BoardPoint EndPoint { get; set; }

        /// <summary>The point halfway between the ends (board units, rounded down).</summary>
        public BoardPoint MiddlePoint => new BoardPoint((StartPoint.X + EndPoint.X) / 2, (StartPoint.Y + EndPoint.Y) / 2);

        /// <summary>Distance between the ends in the board plane.</summary>
        public double Length
        {
            get
            {
                // The subtraction is done in double. For example, ends (0,0) and (3,4) give dx 3
                // and dy 4, so the length is 5.
                double dx = (double)EndPoint.X - StartPoint.X;
                double dy = (double)EndPoint.Y - StartPoint.Y;
                return Math.Sqrt(dx * dx + dy * dy);
            }
        }

        /// <summary>
        /// The typed Clone and the ICloneable one both go through CloneCore. A SplitLine held as a
        /// BoardLine therefore still clones as a SplitLine.
        /// </summary>
        public BoardLine Clone()
            =>   (BoardLine)this.CloneCore();

        object ICloneable.Clone()
            => this.CloneCore();

        protected virtual object CloneCore()
        {
            return new BoardLine(this);
        }
    }

}
