using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Snaps points onto the document grid.
    /// </summary>
    public interface IGridSnappingSevice
    {
        /// <summary>
        /// Gets nearest on the grid point using the input <paramref name="point"/>
        /// </summary>
        /// <returns>Nearest point on the grid.</returns>
        Point GetPointOnGrid(Point point, double gridSize, SheetProperties sheetProperties);
        /// <summary>
        /// Reads from the document options whether grid snapping is turned on.
        /// </summary>
        bool SnappingToGridEnabled(DrawingDocumentOptions options);
    }
}
