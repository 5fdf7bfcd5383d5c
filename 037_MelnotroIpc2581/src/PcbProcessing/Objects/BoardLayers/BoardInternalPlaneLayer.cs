/*
 * Electrical layer for an internal plane, holding the Net that Parse builds from the plane's net
 * name.
 */
namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public class BoardInternalPlaneLayer : BoardElectricalRoutedLayer
    {
        public BoardInternalPlaneLayer(string name, PCB.TV6_Layer layerTv6Layer, PCB.V7_LayerBase layerV7Type, Net net)
            : base(name, layerTv6Layer, layerV7Type)
        {
            Net = net;
        }

        public Net Net { get; private set; }
    }
}
