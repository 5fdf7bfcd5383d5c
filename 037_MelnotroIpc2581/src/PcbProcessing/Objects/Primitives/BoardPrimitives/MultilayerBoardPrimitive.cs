/*
 * Base for primitives that span several layers, such as a via. Its start and stop layers, bounding
 * box and per-layer shapes all come from the multilayer placement. Subclasses must set Placement,
 * because the only constructor sets just the net.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Primitives.BoardPrimitives
{
    public abstract class MultilayerBoardPrimitive<TPlacement> : BoardPrimitive<TPlacement>
        where TPlacement : IMultilayerPlacement<ISinglelayerPlacement<IBoardLayer, IShape>>
    {
        protected MultilayerBoardPrimitive(Net parentNet)
            : base(parentNet)
        {
        }

        public IBoardLayer StartLayer
        {
            get { return Placement.StartLayer; }
        }

        public IBoardLayer StopLayer
        {
            get { return Placement.StopLayer; }
        }

        /// <summary>
        /// Combines the shape bounding box of each per-layer placement into one rectangle with
        /// Shape.CalculateBoundingBox.
        /// </summary>
        public override Rectangle BoundingBox
        {
            get
            {
                return Shape.CalculateBoundingBox(
                    Placement.LayerPlacementsList.Select(x=>x.Shape.BoundingBox));
            }
        }

        /// <summary>
        /// Returns the shapes of every per-layer placement that the placement reports for the given
        /// layer, or nothing if there is none.
        /// </summary>
        public IEnumerable<IShape> GetShapesFromLayer(BoardLayer layer)
        {
            return Placement.GetSingleLayerPlacementsFromLayer(layer).Select(e => e.Shape);
        }
    }
}
