/*
 * Collects the per-layer placements of one primitive that spans several layers. The start and stop
 * layers are fixed in the constructor, and callers append placements one by one.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Placement.PrimitivePlacement {
	/// <summary>
	/// A span from StartLayer to StopLayer with one single-layer placement per layer that has a
	/// shape.
	/// </summary>
	public class MultilayerPlacement<TSingelLayerPlacement> : IMultilayerPlacement<TSingelLayerPlacement>
		where TSingelLayerPlacement : ISinglelayerPlacement<IBoardLayer, IShape> {

		/// <summary>
		/// The list is exposed directly through LayerPlacementsList, so changes made there are seen
		/// by every other member.
		/// </summary>
		private readonly List<TSingelLayerPlacement> layerPlacements = new List<TSingelLayerPlacement>();

		public MultilayerPlacement(IBoardLayer startLayer, IBoardLayer stopLayer) {
			StartLayer = startLayer;
			StopLayer = stopLayer;
		}

		public List<TSingelLayerPlacement> LayerPlacementsList {
			get { return layerPlacements; }
		}

		/// <summary>
		/// The interface view returns the same list instance, typed as read-only IEnumerable.
		/// </summary>
		IEnumerable<TSingelLayerPlacement> IMultilayerPlacement<TSingelLayerPlacement>.LayerPlacementsList {
			get { return layerPlacements; }
		}

		public IBoardLayer StartLayer { get; private set; }

		public IBoardLayer StopLayer { get; private set; }

		public void AddLayerShape(TSingelLayerPlacement layerPlacement) {
			layerPlacements.Add(layerPlacement);
		}

		public IEnumerable<TSingelLayerPlacement> GetSingleLayerPlacementsFromLayer(BoardLayer layer) {
			// Matches by reference, so a different BoardLayer object describing the same layer
			// finds nothing. Where is deferred, so placements added later still show up when the
			// result is enumerated.
			return layerPlacements.Where(e => ReferenceEquals(e.Layer, layer));
		}
	}
}
