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

        public static bool operator ==(BoardPoint first, BoardPoint second)
        {
            return first.X == second.X && first.Y == second.Y && first.Z == second.Z;
        }

        public static bool operator !=(BoardPoint first, BoardPoint second)
        {
            return !(first == second);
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
            return string.Format("({0}, {1}, {2})", X, Y, Z);
        }
    }
}
