/*
 * Keep-out layer that fixes its type to KeepOut and its side to Internal when constructed.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardKeepOutLayer : BoardRoutedLayer
    {
        public BoardKeepOutLayer(string name, PCB.TV6_Layer layerTv6Layer, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Layer, layerV7Type)
        {
            this.LayerType = BoardLayerType.KeepOut;
            base.LayerSide = BoardLayerSide.Internal;
        }
    }
}
