/*
 * Concrete layer class for dielectric layers; it adds nothing to the shared BoardLayer state.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardDielectricalLayer : BoardLayer
    {
        public BoardDielectricalLayer(string name, PCB.TV6_Layer layerTv6Type, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Type, layerV7Type)
        {
        }
    }
}
