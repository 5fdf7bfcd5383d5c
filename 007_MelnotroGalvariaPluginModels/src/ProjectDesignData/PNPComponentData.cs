/*
 * Holds placement data for one component: designator, X and Y, board side, bounding, body and
 * courtyard rectangles, pin count and whether it is through hole.
 */
using Melnotro.Galvaria.Contracts.Enums;
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using PCB;

namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class PNPComponentData : IPNPComponentData
    {
        public string Designator { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public PlacementSide Side { get; set; }
        public CoordRect BoundingRect { get; set; }
        public CoordRect BodyRect { get; set; }
        public CoordRect CourtyardRect { get; set; }
        public int PinCount { get; set; }
        public bool IsThroughHole { get; set; }
    }
}
