/*
 * Tests whether any layer has the given platform id and, case-insensitively, the given name; a
 * layer's name is read only when its id matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public static class BoardCopperLayerUtils
    {
        public static bool HasLayerWithIdAndName(this IEnumerable<BoardCopperLayer> layers, int id, string name)
        {
            return layers.Any(layer => layer.PlatformLayerID == id && layer.Name.Equals(name, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
