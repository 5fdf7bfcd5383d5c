/*
 * Concrete routed layer for paste mask layers, with no extra state.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardPasteMaskLayer : BoardRoutedLayer
    {
        public BoardPasteMaskLayer(string name, PCB.TV6_Layer layerTv6Type, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Type, layerV7Type)
        {
        }
    }
}
