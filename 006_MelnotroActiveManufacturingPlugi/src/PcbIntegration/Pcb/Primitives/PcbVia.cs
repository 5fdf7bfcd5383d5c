/*
 * Wraps a via with its net, location and layer span, all resolved once at construction.
 */
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbVia : PcbPrimitive
    {
        public PcbVia(PcbContext pcbContext, PCB.IPCB_Via via)
            : base(pcbContext, via)
        {
            Net = pcbContext.GetNet(InnerObject.GetState_Net());
            Location = new System.Drawing.Point(InnerObject.GetState_XLocation(), InnerObject.GetState_YLocation());
            // The layer set runs from the via's start layer ID to its stop layer ID, both read
            // through the via helper rather than from the via object itself.
            Layers = new PcbLayerSet(Board, PCB.IPCB_ViaHelper.GetState_StartLayer(InnerObject).V7_LayerID().ID, PCB.IPCB_ViaHelper.GetState_StopLayer(InnerObject).V7_LayerID().ID);
        }

        public new PCB.IPCB_Via InnerObject => (PCB.IPCB_Via)base.InnerObject;

        public PcbNet Net { get; }

        public System.Drawing.Point Location { get; }

        public PcbLayerSet Layers { get; }
    }
}
