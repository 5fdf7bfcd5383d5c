/*
 * Wraps one pad with its net, owning component, name, location and the layers it occupies, all
 * resolved at construction through the context and the owning board.
 */
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbPad : PcbPrimitive
    {
        public PcbPad(PcbContext pcbContext, PCB.IPCB_Pad pad)
            : base(pcbContext, pad)
        {
            Net = pcbContext.GetNet(InnerObject.GetState_Net());
            Component = pcbContext.GetComponent(InnerObject.GetState_Component());
            Name = InnerObject.GetState_Name();
            Location = new System.Drawing.Point(InnerObject.GetState_XLocation(), InnerObject.GetState_YLocation());
            // A surface-mount pad spans only its own layer, given as both the start and the end of
            // the set; any other pad gets the board's full layer set.
            if (InnerObject.IsSurfaceMount())
            {
                Layers = new PcbLayerSet(Board, InnerObject.GetState_V7Layer().ID, InnerObject.GetState_V7Layer().ID);
            }
            else
            {
                Layers = Board.Layers;
            }
            IsSmt = InnerObject.IsSurfaceMount();
        }

        public new PCB.IPCB_Pad InnerObject => (PCB.IPCB_Pad)base.InnerObject;

        public string Name { get; }

        public PcbNet Net { get; }

        public PcbComponent Component { get; }

        public System.Drawing.Point Location { get; }

        public PcbLayerSet Layers { get; }

        public bool IsSmt { get; }

        public override string ToString()
        {
            // Prints as component-pad(net), for example R1-2(GND); a missing component or net
            // shows as an empty string.
            return $"{Component}-{Name}({Net})";
        }
    }
}
