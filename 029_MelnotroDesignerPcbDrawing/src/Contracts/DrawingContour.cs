using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Cache holds rendering data built from Segments; changing Segments leaves it as it was.
    /// </summary>
    public class DrawingContour
    {
        /// <summary>
        /// Gets or sets the segments.
        /// </summary>
        public IEnumerable<DrawingPolySegment> Segments { get; set; }

        /// <summary>
        /// Gets or sets the cache for this polygon.
        /// </summary>
        public DirectXGeometryData Cache { get; set; }
    }

    /// <summary>
    /// Represents a polygon with thickness
    /// </summary>
    public class DrawingContourWithThickness: DrawingContour
    {
        /// <summary>
        /// Gets or sets the thickness.
        /// </summary>
        public double Thickness { get; set; }
    }

}
