using System.Collections.Generic;
using System.Windows;

using QuadTreeLib;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Defines a set of Snps on other drawing target items more conveniently than having to define IDs.
    /// Using this approach we can create Sibling items on which the Snaps are caculated.
    /// </summary>
    public class DrawingSnapGroup
    {
        /// <summary>
        /// The tree and the Snaps list are set separately; snap lookups in this file read only
        /// Snaps.
        /// </summary>
        public QuadTree<DrawingSnapPrimitive> SnapsPartitioningTree { get; set; }
        public IEnumerable<DrawingSnapPrimitive> Snaps { get; set; }
    }
}
