namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// An axis-aligned rectangle: its lower-left corner and its size along X and Y.
    /// </summary>
    public class BoardRect
    {
        public BoardRect(BoardPoint location, BoardPoint size)
        {
            Location = location;
            Size = size;
        }

        public BoardPoint Location { get; set; }
        public BoardPoint Size { get; set; }

        /// <summary>
        /// The corner opposite Location.
        /// </summary>
        public BoardPoint RightBottom => new BoardPoint(Location.X + Size.X, Location.Y + Size.Y);

        /// <summary>A rectangle of no size at the origin.</summary>
        public static BoardRect EmptyBoardRect => new BoardRect(new BoardPoint(0, 0), new BoardPoint(0, 0));

        /// <summary>The rectangles share some area (touching edges do not count).</summary>
        public bool Intersects(BoardRect other)
        {
            return Location.X < other.RightBottom.X && other.Location.X < RightBottom.X
                && Location.Y < other.RightBottom.Y && other.Location.Y < RightBottom.Y;
        }

        /// <summary>The other rectangle lies wholly inside this one (edges included).</summary>
        public bool Contains(BoardRect other)
        {
            return Location.X <= other.Location.X && other.RightBottom.X <= RightBottom.X
                && Location.Y <= other.Location.Y && other.RightBottom.Y <= RightBottom.Y;
        }
    }
}
