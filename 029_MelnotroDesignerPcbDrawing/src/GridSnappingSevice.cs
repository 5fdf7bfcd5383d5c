/*
 * Snaps points to a grid measured from the sheet's top-left margin, and reports whether snapping
 * applies under the document options.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(IGridSnappingSevice))]
internal class GridSnappingSevice : IGridSnappingSevice
{
    public Point GetPointOnGrid(Point point, double gridSize, SheetProperties sheetProperties)
    {
        // A zero or negative grid size returns the point unchanged, which also avoids dividing by
        // zero.
        if (gridSize <= 0)
            return point;
        // Each axis is rounded to the nearest whole grid step from the margin; for example, X=23
        // with left margin 5 and grid 10 gives (23-5)/10=1.8, which rounds to 2, so X becomes
        // 2*10+5=25.
        return new Point(
            (int)Math.Round((point.X - sheetProperties.Margin.Left) / gridSize, 0) * gridSize + 
            sheetProperties.Margin.Left,
            (int)Math.Round((point.Y - sheetProperties.Margin.Top) / gridSize, 0) * gridSize + 
            sheetProperties.Margin.Top);
    }

    public bool SnappingToGridEnabled(DrawingDocumentOptions options)
    {
        // All four conditions must hold.
        return options.GridVisible && options.GridSize > 0 && options.SnapToGrid && options.SnapEnabled;
    }
}
