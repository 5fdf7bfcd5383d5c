/*
 * Concrete electrical routed layer for signal (copper) layers, with no extra state.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardSignalLayer : BoardElectricalRoutedLayer
    {
        public BoardSignalLayer(string name, PCB.TV6_Layer layerTv6Type, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Type, layerV7Type)
        {
        }
    }
}
