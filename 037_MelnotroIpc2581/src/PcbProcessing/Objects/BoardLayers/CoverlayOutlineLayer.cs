/*
 * Coverlay outline layer whose side, Top or Bottom, comes from a flag that Parse passes in.
 * Because the side is never None, Parse keeps it.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public sealed class CoverlayOutlineLayer : BoardRoutedLayer
    {
        public CoverlayOutlineLayer(string name, PCB.TV6_Layer layerTv6, PCB.V7_LayerBase layerV7, bool isCoverlayOutlineTopLayer)
            :base(name, layerTv6, layerV7)
        {
            LayerType = BoardLayerType.Coverlay;
            LayerSide = isCoverlayOutlineTopLayer ? BoardLayerSide.Top : BoardLayerSide.Bottom;
        }
    }
}
