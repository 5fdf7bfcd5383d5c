/*
 * Snaps the cursor to the nearest grid position on the hovered page, using the document's grid
 * size and that page's sheet properties.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders
{
    /// <summary>
    /// This provider tries to snap at proper grid positions below the cursour
    /// </summary>
    public class GridSnapProvider : ISnapProvider
    {
        public GridSnapProvider(DrawingDocumentOptions options, IGridSnappingSevice gridSnapping)
        {
            Options = options;
            GridSnapping = gridSnapping;
        }

        public DrawingDocumentOptions Options { get; private set; }

        public IGridSnappingSevice GridSnapping { get; private set; }

        public ISnapProviderResult GetSnapPosition(DrawingHitTestResult hitTestResult, ISnapFilters filters)
        {
            // Returns null off any page or when the grid snapping service reports grid snapping
            // disabled; the result carries no extended information.
            if (hitTestResult.Page == null)
            {
                return null;
            }

            if (!GridSnapping.SnappingToGridEnabled(Options))
            {
                return null;
            }

            return new SnapProviderResult(GridSnapping.GetPointOnGrid(hitTestResult.PointOnPage, Options.GridSize, hitTestResult.Page.SheetProperties).ToVector(), null);
        }
    }
}
