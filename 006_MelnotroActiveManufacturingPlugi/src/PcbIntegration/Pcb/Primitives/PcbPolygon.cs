/*
 * Wraps a polygon pour as a conductor; apart from the net resolved by its base, it only narrows
 * InnerObject to the polygon type.
 */
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbPolygon : PcbConductorPrimitive
    {
        public PcbPolygon(PcbContext pcbContext, PCB.IPCB_Polygon track)
            : base(pcbContext, track)
        {
        }

        public new PCB.IPCB_Polygon InnerObject => (PCB.IPCB_Polygon)base.InnerObject;
    }
}
