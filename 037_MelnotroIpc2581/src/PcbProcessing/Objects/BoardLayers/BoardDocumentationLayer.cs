/*
 * Layer class for mechanical and documentation layers; the drill drawing layer builds on it.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardDocumentationLayer : BoardRoutedLayer
    {
        public BoardDocumentationLayer(string name, PCB.TV6_Layer layerTv6Layer, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Layer, layerV7Type)
        {
            // Parse later sets LayerType again. It changes LayerSide only while the side is None,
            // so Internal set here stays.
            this.LayerType = BoardLayerType.Documentation;
            base.LayerSide = BoardLayerSide.Internal;
        }
    }
}
