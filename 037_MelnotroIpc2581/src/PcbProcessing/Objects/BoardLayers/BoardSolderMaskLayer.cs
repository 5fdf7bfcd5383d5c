/*
 * Concrete routed layer for solder mask layers; Parse supplies its thickness and material.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardSolderMaskLayer : BoardRoutedLayer
    {
        public BoardSolderMaskLayer(string name, PCB.TV6_Layer layerTv6Type, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Type, layerV7Type)
        {
        }
    }
}
