/*
 * Finds per-layer geometry by V7LayerId and reports which layers have primitives loaded.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardLayersGeometryInformation
    {
        public BoardLayerPrimitivesGeometry[] LayersGeometry { get; set; }

        public bool HasLayerGeometry(uint layerId)
        {
            // A matching layer whose Primitives is null counts as absent; with duplicate ids only
            // the first match is checked.
            return LayersGeometry?.FirstOrDefault(i => i.Layer.V7LayerId == layerId)?.Primitives != null;
        }

        public bool GetLayerGeometry(uint layerId, out BoardLayerPrimitivesGeometry geometry)
        {
            // Returns true even when the found layer has null Primitives.
            geometry = LayersGeometry?.FirstOrDefault(i => i.Layer.V7LayerId == layerId);
            return geometry != null;
        }

        public IEnumerable<uint> GetRetrievedLayers()
        {
            // Returns an empty sequence when LayersGeometry is null.
            return LayersGeometry?.Where(i => i.Primitives != null).Select(i => i.Layer.V7LayerId) ?? Enumerable.Empty<uint>();
        }

    }
}
