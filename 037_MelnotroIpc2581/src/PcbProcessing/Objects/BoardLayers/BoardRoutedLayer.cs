/*
 * Abstract base for layers that hold routes. It also merges a layer's open-shape routes into new
 * polylines, net by net. OptimizeRoutes groups routes by net, and GetOptimizedPolylines removes
 * each group's routes from Primitives and splits them into simplest segments. LayerNetTree then
 * rebuilds those segments into polylines, which come back as new routes on this layer.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.Utilities;
using Melnotro.Ipc2581.PcbProcessing.Processing.Algorithms;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers
{
    public abstract class BoardRoutedLayer : BoardLayer, IRoutedLayer
    {
        protected BoardRoutedLayer(string name, PCB.TV6_Layer layerTv6Type, PCB.V7_LayerBase layerV7Type)
            : base(name, layerTv6Type, layerV7Type)
        {
        }

        /// <summary>
        /// Like the other typed views, this is a new list filtered by exact type BoardRoute.
        /// </summary>
        public IEnumerable<BoardRoute> Routes
        {
            get { return GetLayerPrimitives<BoardRoute>(); }
        }

        public void OptimizeRoutes()
        {
            // Routes is a copy, and GroupBy buffers the whole copy on the first enumeration. That
            // lets the loop below remove from and add to Primitives without breaking the
            // enumeration.
            IEnumerable<IGrouping<Net, BoardRoute>> netOptimizationUnion = from bl in this.Routes
                                                                           group bl by bl.Net;

            foreach (IGrouping<Net, BoardRoute> routeCollection in netOptimizationUnion)
            {
                Net net = routeCollection.Key;
                // Routes with closed shapes are not passed on and stay in Primitives unchanged.
                IEnumerable<Polyline> optimizedPolylines = GetOptimizedPolylines(from bl in routeCollection where bl.Shape is INotClosedShape select bl);
                foreach (var polyline in optimizedPolylines)
                {
                    // Each rebuilt polyline becomes a new route on this layer that carries the
                    // group's net.
                    Primitives.Add(new BoardRoute(net, new SinglelayerPlacement<IRoutedLayer, INotClosedShape>(this, polyline)));
                }
            }
        }

        private IEnumerable<Polyline> GetOptimizedPolylines(IEnumerable<BoardRoute> routesCollection)
        {
            // The lazy group filter is turned into a list before removal starts, so the removals
            // cannot affect which routes are processed.
            List<BoardRoute> optimizedRoutes = routesCollection.ToList();
            int itemsCount = optimizedRoutes.Count;

            // A net with no open-shape routes yields nothing and removes nothing.
            if (itemsCount == 0) return new List<Polyline>();

            List<SimpleNotClosedShape> sinmleSegmentsCollection = new List<SimpleNotClosedShape>();
            for (int i = 0; i < itemsCount; i++)
            {
                BoardRoute route = optimizedRoutes[i];
                sinmleSegmentsCollection.AddRange(route.SimplestSegments);
                Primitives.Remove(route);
            }

            // The returned query is lazy, so DefineRoutes runs only when OptimizeRoutes enumerates
            // it, after all of the group's routes have been removed.
            List<LayerNetTree> routingTree = LayerNetTree.Parse(sinmleSegmentsCollection);
            return (from bt in routingTree
                    from e in bt.DefineRoutes()
                    select e);
        }
    }
}
