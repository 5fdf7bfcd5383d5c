/*
 * Wraps one net and exposes the objects on it as lazily built sets. Pads, vias and conductors are
 * found by iterating the net's own objects through the context. Components are derived from the
 * pads, so reading Components first also collects the pads. The name and pin count are copied once
 * at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PCB;


namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbNet : PcbPrimitive
    {
        private readonly Lazy<HashSet<PcbPad>> pads;
        private readonly Lazy<HashSet<PcbVia>> vias;
        private readonly Lazy<HashSet<PcbComponent>> components;
        /// <summary>
        /// Each set is built at most once, on first access, and then reused, so later changes to
        /// the board are not reflected.
        /// </summary>
        private readonly Lazy<HashSet<PcbConductorPrimitive>> conductors;

        public PcbNet(PcbContext pcbContext, PCB.IPCB_Net net)
            : base(pcbContext, net)
        {
            pads = new Lazy<HashSet<PcbPad>>(CollectPads);
            vias = new Lazy<HashSet<PcbVia>>(CollectVias);
            components = new Lazy<HashSet<PcbComponent>>(CollectComponents);
            conductors = new Lazy<HashSet<PcbConductorPrimitive>>(CollectConductors);
            Name = InnerObject.GetState_Name();
            // The pin count is the value the board reports, read once; it is not recomputed from
            // Pads.
            PinCount = InnerObject.GetState_PinCount();
        }

        public new PCB.IPCB_Net InnerObject => (PCB.IPCB_Net)base.InnerObject;

        public string Name { get; }

        public int PinCount { get; }

        public IEnumerable<PcbPad> Pads => pads.Value;

        public IEnumerable<PcbVia> Vias => vias.Value;

        public IEnumerable<PcbComponent> Components => components.Value;

        public IEnumerable<PcbConductorPrimitive> Conductors => conductors.Value;

        public override string ToString()
        {
            return Name;
        }

        private HashSet<PcbPad> CollectPads()
        {
            return Context.Invoke(() => new HashSet<PcbPad>(
                InnerObject.GetIterator()
                    .FilterObjects(TObjectId.ePadObject)
                    .Cast<PCB.IPCB_Pad>()
                    .Select(x => Context.GetPad(x))));
        }

        private HashSet<PcbVia> CollectVias()
        {
            return Context.Invoke(() => new HashSet<PcbVia>(
                InnerObject.GetIterator()
                    .FilterObjects(TObjectId.eViaObject)
                    .Cast<PCB.IPCB_Via>()
                    .Select(x => Context.GetVia(x))));
        }

        private HashSet<PcbComponent> CollectComponents()
        {
            // Pads without a component are dropped, and a component with several pads on this net
            // appears only once.
            return new HashSet<PcbComponent>(Pads.Select(x => x.Component).Where(x => x != null));
        }

        private HashSet<PcbConductorPrimitive> CollectConductors()
        {
            return Context.Invoke(() => new HashSet<PcbConductorPrimitive>(
                InnerObject.GetIterator()
                    .FilterObjects(TObjectId.eTrackObject, TObjectId.eArcObject, TObjectId.eRegionObject, TObjectId.ePolyObject)
                    .Cast<PCB.IPCB_Primitive>()
                    .Select(x => Context.GetConductor(x))));
        }
    }
}
