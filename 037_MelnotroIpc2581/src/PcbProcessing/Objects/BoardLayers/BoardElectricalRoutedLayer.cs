/*
 * Abstract base for routed layers that also carry the IElectricalLayer interface: signal and
 * internal plane layers.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public abstract class BoardElectricalRoutedLayer : BoardRoutedLayer, IElectricalLayer
    {
        protected BoardElectricalRoutedLayer(string name, PCB.TV6_Layer layerTv6Type, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Type, layerV7Type)
        {
        }
    }
}
