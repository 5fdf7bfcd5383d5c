/*
 * Groups one primitive's copper, cutout and hole geometry together with its type, its component
 * details and an optional colour override.
 */
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardPrimitiveGeometry
    {
        /// <summary>
        /// True when every item in all three collections is empty, and also when the collections
        /// have no items. All three must be non-null before this is read.
        /// </summary>
        public bool Empty => CopperItems.All(i => i.Empty) && CopperCutoutItems.All(i => i.Empty) && BoardHoleItems.All(i => i.Empty);
        public IEnumerable<BoardPrimitiveGeometryItem> CopperItems { get; set; }
        public IEnumerable<BoardPrimitiveGeometryItem> CopperCutoutItems { get; set; }
        public IEnumerable<BoardPrimitiveGeometryItem> BoardHoleItems { get; set; }
        public BoardPrimitiveType PrimitiveType { get; set; }
        public bool InComponent { get; set; }
        public string ComponentDesignator { get; set; }
        public string ComponentFootprint { get; set; }
        public Color? OverrideColor { get; set; }
    }
}
