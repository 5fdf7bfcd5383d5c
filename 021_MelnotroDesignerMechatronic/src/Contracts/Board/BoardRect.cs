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
    }
}
