/*
 * Holds one drill layer pair: its id, pair type, first and last layer ids, and a symmetry flag.
 */
using PCB;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;

public class LsmLayerPair
{
    public string Id { get; set; }
    public TDrillLayerPairType Kind { get; set; }
    public string FirstLayerId { get; set; }
    public string LastLayerId { get; set; }
    public bool Symmetric { get; set; }
}
