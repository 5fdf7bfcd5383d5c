/*
 * Base for copper objects that belong to a net; the net wrapper is resolved once through the
 * context when the object is wrapped.
 */
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public abstract class PcbConductorPrimitive : PcbPrimitive
    {
        public PcbConductorPrimitive(PcbContext pcbContext, PCB.IPCB_Primitive innerObject)
            : base(pcbContext, innerObject)
        {
            Net = pcbContext.GetNet(InnerObject.GetState_Net());
        }

        public PcbNet Net { get; }
    }
}
