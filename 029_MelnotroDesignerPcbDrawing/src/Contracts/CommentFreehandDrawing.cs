/*
 * Collects freehand strokes as lists of points, with at most one stroke open at a time that new
 * points extend.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts.Persistance;
using Melnotro.SDK.Interop.SchLib.Objects;

namespace Melnotro.Designer.PcbDrawing.Contracts;

internal class CommentFreehandDrawing : ICommentFreehandDrawing
{
    private readonly List<List<Point>> lines = new();
    private List<Point>? activeLine;

    public IEnumerable<IEnumerable<Point>> Lines => lines;

    public IEnumerable<Point>? ActiveLine => activeLine;

    public List<Point>? StopDrawingLine()
    {
        // The stroke stays in lines; only the open reference is cleared, so the next AddPoint
        // starts a fresh stroke. Returns null when no stroke is open.
        var completedLine = activeLine;
        activeLine = null;
        return completedLine;
    }

    public void AddPoint(Point point)
    {
        // The new stroke joins lines at once, so Lines already includes it while it is still being
        // drawn.
        if (activeLine == null)
        {
            activeLine = new List<Point>();
            lines.Add(activeLine);
        }

        activeLine.Add(point);
    }
}
