/*
 * Holds arcs, oriented shapes, polygons and counter holes, and works out their combined bounds
 * once, on first read.
 */
using System.Linq;

using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardPrimitiveGeometryItem
    {
        /// <summary>
        /// Filled on the first Bounds read and never reset, so later changes to the arrays are not
        /// reflected.
        /// </summary>
        private Rect? bounds;
        /// <summary>
        /// An empty CounterHoles array still counts as content; only null does not. The other three
        /// arrays must be non-null.
        /// </summary>
        public bool Empty => Arcs.Length == 0 && Unis.Length == 0 && Polygons.Length == 0 && CounterHoles == null;
        public BoardGeometryArc[] Arcs { get; set; }
        public BoardGeometryUni[] Unis { get; set; }
        public BoardGeometryPolygon[] Polygons { get; set; }
        public BoardGeometryCounterHole[] CounterHoles { get; set; }
        /// <summary>
        /// Returns default (0,0,0,0), not Rect.Empty, when CounterHoles is null; needs at least one
        /// element otherwise.
        /// </summary>
        public Rect GetCounterHoleBounds()
        {
            if (CounterHoles == null) return default;
            Rect result = CounterHoles[0].GetBounds();
            for (int i = 1; i < CounterHoles.Length; i++)
            {
                result.Union(CounterHoles[i].GetBounds());
            }
            return result;
        }
        public Rect Bounds
        {
            get
            {
                if (bounds == null)
                {
                    // Starting from Rect.Empty lets the first Union take the first shape as it is.
                    Rect result = Rect.Empty;
                    foreach (BoardGeometryArc arc in Arcs)
                    {
                        // Each arc is bounded as a full circle: centre (5,5) with radius 2 gives
                        // (3,3,4,4).
                        result.Union(new Rect(new Point(arc.Center.X - arc.Radius, arc.Center.Y - arc.Radius), new Size(arc.Radius * 2, arc.Radius * 2)));
                    }
                    foreach (BoardGeometryUni uni in Unis)
                    {
                        result.Union(uni.Bounds);
                    }
                    foreach (BoardGeometryPolygon geometryPolygon in Polygons)
                    {
                        result.Union(geometryPolygon.Bounds);
                    }

                    if (CounterHoles != null)
                    {
                        result.Union(GetCounterHoleBounds());
                    }

                    bounds = result;

                }
                return bounds.Value;
            }
        }
    }
}
