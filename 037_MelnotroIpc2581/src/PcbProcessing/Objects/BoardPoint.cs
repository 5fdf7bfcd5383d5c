using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melnotro.Ipc2581.Engine;

namespace Melnotro.Ipc2581.PcbProcessing.Objects
{
    /// <summary>
    /// Represents a point on a board. Has some helpful operators defined borrowed from vectors.
    /// </summary>
    public class BoardPoint
    {
        private readonly InternalMeasure x;  ///< X coordinate.
        private readonly InternalMeasure y; ///< Y coordinate.

        /// <summary>
        /// Unary negation operator.
        /// </summary>
        /// <param name="firstPoint">Point to be inverted.</param>
        /// <returns>Inverted point.</returns>
        public static BoardPoint operator -(BoardPoint firstPoint)
        {
            return new BoardPoint(-firstPoint.X, -firstPoint.Y);
        }

        /// <summary>
        /// Subtraction vector operator.
        /// </summary>
        /// <param name="firstPoint">Vector to be subtracted from.</param>
        /// <param name="secondPoint">Vector to be subtract with.</param>
        /// <returns>Resulting vector of kind: VECTOR3 = VECTOR1 - VECTOR2.</returns>
        public static BoardPoint operator -(BoardPoint firstPoint, BoardPoint secondPoint)
        {
            return new BoardPoint(firstPoint.X - secondPoint.X, firstPoint.Y - secondPoint.Y);
        }

        /// <summary>
        /// Addition vector operator.
        /// </summary>
        /// <param name="firstPoint">Vector to be added to.</param>
        /// <param name="secondPoint">Vector to be added with.</param>
        public static BoardPoint operator +(BoardPoint firstPoint, BoardPoint secondPoint)
        {
            return new BoardPoint(firstPoint.X + secondPoint.X, firstPoint.Y + secondPoint.Y);
        }

        /// <summary>
        /// Multiplication vector operator.
        /// </summary>
        /// <param name="point">Vector to multiply.</param>
        /// <param name="factor">Value to multiply with.</param>
        public static BoardPoint operator *(BoardPoint point, InternalMeasure factor)
        {
            return new BoardPoint(point.X*factor, point.Y*factor);
        }

        /// <summary>
        /// Division vector operator.
        /// </summary>
        /// <param name="point">Vector to be divided.</param>
        /// <param name="divisor">Value to divide with.</param>
        public static BoardPoint operator /(BoardPoint point, InternalMeasure divisor)
        {
            return new BoardPoint(point.X/divisor, point.Y/divisor);
        }

        /// <summary>
        /// Equal comparison operator.
        /// </summary>
        /// <param name="firstPoint">Point to be compared with.</param>
        /// <param name="secondPoint">Point to be compared with.</param>
        public static bool operator ==(BoardPoint firstPoint, BoardPoint secondPoint)
        {
            // Casting to object calls reference equality rather than this overloaded operator,
            // which would otherwise recurse forever. When either side is null, the result is true
            // only if both are null.
            if ((object) firstPoint == null || (object) secondPoint == null)
            {
                return Object.Equals(firstPoint, secondPoint);
            }
            return firstPoint.Equals(secondPoint);
        }

        /// <summary>
        /// Not equal comparison operator.
        /// </summary>
        /// <param name="firstPoint">Point to be compared with.</param>
        /// <param name="secondPoint">Point to be compared with.</param>
        public static bool operator !=(BoardPoint firstPoint, BoardPoint secondPoint)
        {
            return !(firstPoint == secondPoint);
        }

        /// <summary>
        /// Default constructor. Creates a 0,0 point.
        /// </summary>
        public BoardPoint() : this(new InternalMeasure(0), new InternalMeasure(0))
        {
        }

        /// <summary>
        /// Constructor with x and y coordinates passed.
        /// </summary>
        /// <param name="x">X-coordinate.</param>
        /// <param name="y">Y-coordinate.</param>
        public BoardPoint(InternalMeasure x, InternalMeasure y)
        {
            // The fields are readonly, so a point never changes after construction. Every operator
            // returns a new point instead of changing its operands.
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Returns x.
        /// </summary>
        public InternalMeasure X
        {
            get { return x; }
        }

        /// <summary>
        /// Returns y.
        /// </summary>
        public InternalMeasure Y
        {
            get { return y; }
        }

        /// <summary>
        /// Converts instance to a string.
        /// </summary>
        public override string ToString()
        {
            // Doubled braces are literal braces in the format string, so this prints a form like
            // {"x": 1, "y": 2}, using each coordinate's ToString.
            return string.Format("{{\"x\": {0}, \"y\": {1}}}", x, y);
        }

        /// <summary>
        /// Converts point to a size.
        /// </summary>
        public BoardSize ToSize()
        {
            return new BoardSize(X, Y);
        }

        /// <summary>
        /// Returns distance between 2 points. Rounded to nearest INT in internal units.
        /// </summary>
        /// <param name="endPoint">Point to calculate distance to.</param>
        public InternalMeasure DistanceTo(BoardPoint endPoint)
        {
            // Halves round to the even neighbour, so a distance of 2.5 gives 2 and 3.5 gives 4.
            return new InternalMeasure((int) Math.Round(IntDistanceTo(endPoint), MidpointRounding.ToEven));
        }

        /// <summary>
        /// Returns non-rounded distance between 2 points.
        /// </summary>
        /// <param name="endPoint">Point to calculate distance to.</param>
        private double IntDistanceTo(BoardPoint endPoint)
        {
            // The result is the Euclidean distance in internal units. For example, (0,0) to (3,4)
            // gives sqrt(9 + 16) = 5.
            return Math.Sqrt(Math.Pow(X.MelnotroInternalValue - endPoint.x.MelnotroInternalValue, 2) +
                             Math.Pow(Y.MelnotroInternalValue - endPoint.y.MelnotroInternalValue, 2));
        }

        public override bool Equals(Object obj)
        {
            // An object that is not a BoardPoint becomes null under "as", so the comparison
            // returns false.
            return Equals(obj as BoardPoint);
        }

        /// <summary>
        /// Help comparer class used for point comparing.
        /// </summary>
        public class BoardPointComparer : IEqualityComparer<BoardPoint>
        {
            public bool Equals(BoardPoint x, BoardPoint y)
            {
                return x.Equals(y);
            }

            public int GetHashCode(BoardPoint boardPoint)
            {
                return boardPoint.GetHashCode();
            }
        }

        public bool Equals(BoardPoint point)
        {
            // This goes through operator ==. That operator hands off to Object.Equals when one
            // side is null, so the check ends without recursing back into this method.
            if (point == null)
            {
                return false;
            }
            // This is an exact coordinate match. Use IsCloseTo when a tolerance is wanted.
            return x == point.x && y == point.y;
        }

        /// <summary>
        /// The hash is built only from the two coordinates' internal values. X and Y are shifted by
        /// different amounts before the xor, so swapping them usually changes the result.
        /// </summary>
        public override int GetHashCode()
        {
            int rotatingBit = 0;
            int hash = 1;

            // Xor is used to reduce conflicts.

            // Rotating x coordinate to the left.
            hash ^= x.MelnotroInternalValue.GetHashCode() << rotatingBit |
                    x.MelnotroInternalValue.GetHashCode() >> (sizeof (int)*8 - rotatingBit) & 1 << (rotatingBit - 1);

            rotatingBit = (rotatingBit + 1) % 32;

            // Rotating y coordinate to the left.
            hash ^= y.MelnotroInternalValue.GetHashCode() << rotatingBit |
                    y.MelnotroInternalValue.GetHashCode() >> (32 - rotatingBit) & 1 << (rotatingBit - 1);

            return hash;
        }

        public int GetHashCode(BoardPoint boardPoint)
        {
            return boardPoint.GetHashCode();
        }

        public bool IsCloseTo(BoardPoint secondPoint)
        {
            // This uses the unrounded distance with a strict less-than. A gap that DistanceTo
            // would round to 0 may still fail this check if it is not below Constants.Epsilon.
            return IntDistanceTo(secondPoint) < Constants.Epsilon;
        }
    }
}
