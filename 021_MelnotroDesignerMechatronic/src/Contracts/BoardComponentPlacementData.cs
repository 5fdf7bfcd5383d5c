/*
 * Immutable record of a component's location, rotation and placement, each set once by the
 * constructor and exposed read-only.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardComponentPlacementData
    {
        public BoardComponentPlacementData(BoardPoint location, double rotation, BoardComponentPlacement placement)
        {
            Location = location;
            Rotation = rotation;
            Placement = placement;
        }

        public BoardPoint Location { get; }
        public double Rotation { get; }
        public BoardComponentPlacement Placement { get; }
    }
}
