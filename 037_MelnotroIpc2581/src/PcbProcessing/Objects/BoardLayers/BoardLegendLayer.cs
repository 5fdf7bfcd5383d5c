/*
 * Routed layer for overlay (legend) layers that sets type and side from the V6 layer ID.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardLegendLayer : BoardRoutedLayer
    {
        public BoardLegendLayer(string name, PCB.TV6_Layer layerTv6Layer, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Layer, layerV7Type)
        {
            // Other V6 IDs leave type Other and side None; Parse then assigns Legend and the
            // V7-derived side.
            switch (layerTv6Layer)
            {
                case PCB.TV6_Layer.eV6_TopOverlay:
                    LayerType = BoardLayerType.Legend;
                    LayerSide = BoardLayerSide.Top;
                    break;

                case PCB.TV6_Layer.eV6_BottomOverlay:
                    LayerType = BoardLayerType.Legend;
                    LayerSide = BoardLayerSide.Bottom;
                    break;
            }
        }
    }
}
