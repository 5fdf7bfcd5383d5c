using System.Collections.Generic;
using QuadTreeLib;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>Specifies the complete result of generating board snap data.</summary>
    public class BoardSnapDataConstructionResult
    {
        /// <summary>
        /// Spatial index of snap groups for hit lookup, next to the flat list of every snap
        /// primitive.
        /// </summary>
        public QuadTree<DrawingSnapGroupInstance> SnapsPartitioningTree { get; set; }
        public IEnumerable<DrawingSnapPrimitive> AllSnaps { get; set; }
    }
}
