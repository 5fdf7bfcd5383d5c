// Written for this part (no file held it): the context of the PCB object model under Primitives (PcbBoard,
// PcbComponent, PcbPad, PcbNet, ...), as AmfDesignDataProvider makes it and the primitives call it: one
// wrapper per host object, and every host call made on the host's UI thread.
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives;
    using Melnotro.Infrastructure.Extensions;

    using PCB;

    public class PcbContext : IDisposable
    {
        private readonly SynchronizationContext synchronizationContext;
        private readonly Dictionary<IPCB_Primitive, PcbPrimitive> primitives = new Dictionary<IPCB_Primitive, PcbPrimitive>();
        private readonly Lazy<PcbBoard> board;

        public PcbContext(IPCB_ServerInterface pcbServer, IPCB_Board pcbBoard, SynchronizationContext synchronizationContext)
        {
            PcbServer = pcbServer;
            this.synchronizationContext = synchronizationContext;
            board = new Lazy<PcbBoard>(() => GetBoard(pcbBoard));
        }

        public IPCB_ServerInterface PcbServer { get; }

        /// <summary>
        /// The board the context was made for.
        /// </summary>
        public PcbBoard Board => board.Value;

        /// <summary>
        /// Runs the host calls on the host's UI thread.
        /// </summary>
        public T Invoke<T>(Func<T> func)
        {
            return synchronizationContext.Invoke(func);
        }

        public PcbBoard GetBoard(IPCB_Board pcbBoard) => Get(pcbBoard, () => new PcbBoard(this, pcbBoard));

        public PcbNet GetNet(IPCB_Net net) => Get(net, () => new PcbNet(this, net));

        public PcbComponent GetComponent(IPCB_Component component) => Get(component, () => new PcbComponent(this, component));

        public PcbPad GetPad(IPCB_Pad pad) => Get(pad, () => new PcbPad(this, pad));

        public PcbVia GetVia(IPCB_Via via) => Get(via, () => new PcbVia(this, via));

        /// <summary>
        /// The wrapper of a track, arc, region or polygon.
        /// </summary>
        public PcbConductorPrimitive GetConductor(IPCB_Primitive primitive)
        {
            switch (primitive)
            {
                case IPCB_Track track:
                    return Get(track, () => new PcbTrack(this, track));
                case IPCB_Arc arc:
                    return Get(arc, () => new PcbArc(this, arc));
                case IPCB_Region region:
                    return Get(region, () => new PcbRegion(this, region));
                case IPCB_Polygon polygon:
                    return Get(polygon, () => new PcbPolygon(this, polygon));
                default:
                    throw new ArgumentException("Not a conductor: " + primitive.GetState_ObjectID(), nameof(primitive));
            }
        }

        public void Dispose()
        {
            primitives.Clear();
        }

        /// <summary>
        /// One wrapper per host object; a missing host object (no net, no component) has none.
        /// </summary>
        private T Get<T>(IPCB_Primitive primitive, Func<T> create) where T : PcbPrimitive
        {
            if (primitive == null)
            {
                return null;
            }

            if (!primitives.TryGetValue(primitive, out var result))
            {
                result = Invoke(create);
                primitives[primitive] = result;
            }

            return (T)result;
        }
    }
}
