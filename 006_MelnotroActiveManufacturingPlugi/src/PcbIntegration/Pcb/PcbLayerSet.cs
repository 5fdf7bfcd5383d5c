// Written for this part (no file held it): the layer sets of the PCB object model, as PcbBoard (board layers,
// layer stack), PcbPad (a surface-mount pad's layer) and PcbVia (start to stop layer) make them and
// PcbPrimitive reads them (a primitive's layer by its host layer).
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives;

    using PCB;

    /// <summary>
    /// Layers in order, looked up by their V7 layer id.
    /// </summary>
    public class PcbLayerSet : IEnumerable<PcbLayer>
    {
        private readonly List<PcbLayer> layers;

        /// <summary>
        /// The board's layers.
        /// </summary>
        public PcbLayerSet(PcbContext pcbContext, IPCB_LayerObjectIterator iterator)
        {
            layers = new List<PcbLayer>();
            iterator.SetBeforeFirst();
            while (iterator.Next())
            {
                layers.Add(new PcbLayer(pcbContext, iterator.LayerObject()));
            }
        }

        /// <summary>
        /// The layers of a layer stack, top to bottom.
        /// </summary>
        public PcbLayerSet(PcbContext pcbContext, IPCB_LayerStack_V7 layerStack)
        {
            layers = new List<PcbLayer>();
            for (var layer = layerStack.FirstLayer(); layer != null; layer = layerStack.NextLayer(layer))
            {
                layers.Add(new PcbLayer(pcbContext, layer));
            }
        }

        /// <summary>
        /// The board's layers from the start layer to the stop layer, in stack order.
        /// </summary>
        public PcbLayerSet(PcbBoard board, uint startLayerId, uint stopLayerId)
        {
            var stack = board.LayerStack.layers;
            var start = stack.FindIndex(x => x.Id == startLayerId);
            var stop = stack.FindIndex(x => x.Id == stopLayerId);
            if (start < 0 || stop < 0)
            {
                // A layer outside the stack (e.g. a pad on a mechanical layer) stands alone.
                layers = board.Layers.layers.Where(x => x.Id == startLayerId || x.Id == stopLayerId).ToList();
                return;
            }

            layers = stack.GetRange(System.Math.Min(start, stop), System.Math.Abs(stop - start) + 1);
        }

        public PcbLayer this[V7_LayerBase layer] => layer == null ? null : layers.FirstOrDefault(x => x.Id == layer.ID);

        public int Count => layers.Count;

        public IEnumerator<PcbLayer> GetEnumerator() => layers.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
