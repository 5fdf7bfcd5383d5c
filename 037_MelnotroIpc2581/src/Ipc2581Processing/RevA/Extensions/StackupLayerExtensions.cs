/*
 * Converts a board layer into a stackup layer entry, writing a null name or material as an empty
 * string and the thickness as a double.
 */
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    public static class StackupLayerExtensions
    {
        public static StackupLayerType ToStackupLayerType(this BoardLayer boardLayer)
        {
            return new StackupLayerType
                {
                    LayerOrGroupRef = boardLayer.Name ?? string.Empty,
                    MaterialType = boardLayer.Material ?? string.Empty,
                    Thickness = (double)boardLayer.Thickness
                };
        }
    }
}
