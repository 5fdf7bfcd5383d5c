/*
 * Holds one immutable component placement: a board location, a rotation value and a layer, all
 * fixed by the constructor and exposed through get-only properties.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.ChangeIndication;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    public class PcbComponentPlacementData
    {
        public BoardPoint Location { get; }
        public double Rotation { get; }
        public TV6_Layer Layer { get; }

        public PcbComponentPlacementData(BoardPoint location, double rotation, TV6_Layer layer)
        {
            Location = location;
            Rotation = rotation;
            Layer = layer;
        }
    }
}
