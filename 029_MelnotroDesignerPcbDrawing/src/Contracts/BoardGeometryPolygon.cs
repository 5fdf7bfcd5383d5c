using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardGeometryPolygon
    {
        /// <summary>
        /// Gets or sets the contours.
        /// </summary>
        public Point[][] Contours { get; set; }

        /// <summary>
        /// Gets the total bounds of all contours in this instance.
        /// </summary>
        public Rect Bounds
        {
            // Recomputed on every read, at a cost that grows with the number of points. A null
            // Contours throws, and no points gives Rect.Empty.
            get
            {
                Rect result = Rect.Empty;

                // Foreach contour
                foreach (var contour in Contours)
                {
                    // Foreach point
                    foreach (var point in contour)
                    {
                        // Union with Rect.Empty takes the point itself, so the first point starts
                        // a zero-sized box that later points grow.
                        result.Union(point);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets or sets the cache for this polygon.
        /// </summary>
        public DirectXGeometryData Cache { get; set; }
    }
}
