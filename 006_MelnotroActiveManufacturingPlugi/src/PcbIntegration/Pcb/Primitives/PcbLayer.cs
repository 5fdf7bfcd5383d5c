/*
 * Wraps one board layer, copying its numeric ID and name at construction; ToString returns the
 * name, so a layer prints by name.
 */
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbLayer
    {
        public PcbLayer(PcbContext pcbContext, PCB.IPCB_LayerObject layer)
        {
            Context = pcbContext;
            InnerObject = layer;
            Id = layer.V7_LayerID().ID;
            Name = layer.GetState_LayerName();
        }

        public PcbContext Context { get; }

        public PCB.IPCB_LayerObject InnerObject { get; }

        public uint Id { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
