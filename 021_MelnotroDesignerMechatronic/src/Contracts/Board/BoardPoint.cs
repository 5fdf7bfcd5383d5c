using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A point on the board in whole board units; Z is the height above the board bottom. A value
    /// type, so a copy can be changed and written back without touching the original.
    /// </summary>
    [DataContract(Namespace = "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public struct BoardPoint
    {
        public static readonly BoardPoint Zero = new BoardPoint(0, 0, 0);

        /// <summary>
        /// Stands for "no point", e.g. the crossing of parallel lines; all coordinates at
        /// int.MinValue.
        /// </summary>
        public static readonly BoardPoint NoPoint = new BoardPoint(int.MinValue, int.MinValue, int.MinValue);

        public BoardPoint(int x, int y) : this(x, y, 0)
        {
        }

        public BoardPoint(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        [DataMember]
        public int X { get; set; }

        [DataMember]
        public int Y { get; set; }

        [DataMember]
        public int Z { get; set; }

        public static BoardPoint operator +(BoardPoint first, BoardPoint second)
        {
            return new BoardPoint(first.X + second.X, first.Y + second.Y, first.Z + second.Z);
        }

        public static BoardPoint operator -(BoardPoint first, BoardPoint second)
        {
            return new BoardPoint(first.X - second.X, first.Y - second.Y, first.Z - second.Z);
        }

        /// <summary>
        /// The opposite vector: a translation by it undoes a translation by this one.
        /// </summary>
        public BoardPoint Inversed()
        {
            return new BoardPoint(-X, -Y, -Z);
        }

        /// <summary>
        /// Z of the cross product of the two vectors in the XY plane; positive when second turns
        /// counter-clockwise from first.
        /// </summary>
        public static long Cross(BoardPoint first, BoardPoint second)
        {
            return (long)first.X * second.Y - (long)first.Y * second.X;
        }

        /// <summary>
        /// Reads the "(x, y, z)" form ToString writes; the parentheses and Z may be left out.
        /// </summary>
        public static BoardPoint Parse(string text)
        {
            var parts = text.Trim().TrimStart('(').TrimEnd(')').Split(',');
            if (parts.Length < 2 || parts.Length > 3)
            {
                throw new FormatException("Not a board point: " + text);
            }

            return new BoardPoint(
                int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture),
                int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture),
                parts.Length == 3 ? int.Parse(parts[2].Trim(), CultureInfo.InvariantCulture) : 0);
        }

        public static bool operator ==(BoardPoint first, BoardPoint second)
        {
            return first.X == second.X && first.Y == second.Y && first.Z == second.Z;
        }

        public static bool operator !=(BoardPoint first, BoardPoint second)
        {
            return !(first == second);
        }

        /// <summary>
        /// True when both X and Y differ by no more than tolerance board units.
        /// </summary>
        public bool IsCloseTo(BoardPoint other, int tolerance = 0)
        {
            return System.Math.Abs((long)X - other.X) <= tolerance && System.Math.Abs((long)Y - other.Y) <= tolerance;
        }

        /// <summary>False for <see cref="NoPoint"/> (e.g. the crossing of parallel lines).</summary>
        public bool IsValid => this != NoPoint;

        /// <summary>Distance to the other point in the board plane (Z ignored).</summary>
        public double Distance(BoardPoint other)
        {
            return MathUtilities.GetDistanceBetweenPoints(X, Y, other.X, other.Y);
        }

        public override bool Equals(object obj)
        {
            return obj is BoardPoint && this == (BoardPoint)obj;
        }

        public override int GetHashCode()
        {
            return (X * 397 ^ Y) * 397 ^ Z;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
        }
    }
}
