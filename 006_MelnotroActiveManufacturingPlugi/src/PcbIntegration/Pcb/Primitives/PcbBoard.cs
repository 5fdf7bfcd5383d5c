/*
 * Root wrapper for a board. The layer list and layer stack are built eagerly in the constructor,
 * while the net and component sets are filled on first access by iterating the board's objects.
 * Each collection runs through Context.Invoke, and each element is obtained from the context
 * instead of being constructed here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PCB;
using Point = System.Drawing.Point;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbBoard : PcbPrimitive
    {
        private readonly Lazy<HashSet<PcbNet>> nets;
        private readonly Lazy<HashSet<PcbComponent>> components;

        public PcbBoard(PcbContext pcbContext, PCB.IPCB_Board board)
            : base(pcbContext, board)
        {
            // Other primitives index Board.Layers in the PcbPrimitive constructor, so this must be
            // set before any primitive of this board is wrapped.
            Layers = CollectLayers();
            LayerStack = new PcbLayerSet(pcbContext, InnerObject.GetState_LayerStack_V7());
            // Lazy defers each board walk until Nets or Components is first read; the result then
            // stays fixed for the lifetime of this wrapper.
            nets = new Lazy<HashSet<PcbNet>>(CollectNets);
            components = new Lazy<HashSet<PcbComponent>>(CollectComponents);
        }

        public new PCB.IPCB_Board InnerObject => (PCB.IPCB_Board)base.InnerObject;

        public PcbLayerSet Layers { get; }

        public PcbLayerSet LayerStack { get; }

        public IEnumerable<PcbNet> Nets => nets.Value;

        public IEnumerable<PcbComponent> Components => components.Value;

        private PcbLayerSet CollectLayers()
        {
            return Context.Invoke(() =>
                new PcbLayerSet(Context, InnerObject.LayerIterator()));
        }

        private HashSet<PcbNet> CollectNets()
        {
            return Context.Invoke(() => new HashSet<PcbNet>(
                InnerObject.GetIterator()
                    .FilterObjects(TObjectId.eNetObject)
                    .Cast<PCB.IPCB_Net>()
                    .Select(x => Context.GetNet(x))));
        }

        private HashSet<PcbComponent> CollectComponents()
        {
            return Context.Invoke(() => new HashSet<PcbComponent>(
                InnerObject.GetIterator()
                    .FilterObjects(TObjectId.eComponentObject)
                    .Cast<PCB.IPCB_Component>()
                    .Select(x => Context.GetComponent(x))));
        }
    }
}
