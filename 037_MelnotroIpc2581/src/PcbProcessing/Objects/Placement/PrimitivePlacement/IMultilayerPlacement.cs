/*
 * A placement spanning layers, exposed as single-layer placements between a start and a stop
 * layer. Because TSingelLayerPlacement is covariant, a placement of more specific single-layer
 * placements converts to a more general one, and per-layer lookup takes a BoardLayer.
 */
using System.Collections.Generic;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using Melnotro.Ipc2581.PcbProcessing.Processing.Services;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement {
	public interface IMultilayerPlacement<out TSingelLayerPlacement>
		: IPrimitivePlacement
		where TSingelLayerPlacement : ISinglelayerPlacement<IBoardLayer, IShape> {
		IEnumerable<TSingelLayerPlacement> LayerPlacementsList { get; }

		IBoardLayer StartLayer { get; }

		IBoardLayer StopLayer { get; }

		IEnumerable<TSingelLayerPlacement> GetSingleLayerPlacementsFromLayer(BoardLayer layer);
	}
}
