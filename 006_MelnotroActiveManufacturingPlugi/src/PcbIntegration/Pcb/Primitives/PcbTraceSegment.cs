/*
 * Common base for tracks and arcs on a net: each subclass must supply a width and two endpoints,
 * so callers can treat both kinds as connected segments.
 */
using PCB;
using System.Drawing;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public abstract class PcbTraceSegment : PcbConductorPrimitive
    {
        public PcbTraceSegment(PcbContext pcbContext, PCB.IPCB_Primitive innerObject)
            : base(pcbContext, innerObject)
        {
        }

        public abstract int Width { get; }

        public abstract Point End1 { get; }

        public abstract Point End2 { get; }
    }
}
