/*
 * Shifts a drawing item by a vector by moving all of its renderer's control points, and on undo
 * shifts it back by the opposite vector only if the first move took place.
 */
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

internal class MoveDocumentItemsCommand : CommandBase
{
    private bool applied;

    public MoveDocumentItemsCommand(DrawingDocument document, IDrawingDocumentRenderer documentRenderer, DrawingDocumentItem item, Vector direction)
    {
        this.Document = document;
        this.DocumentRenderer = documentRenderer;
        this.Item = item;
        this.Direction = direction;
    }

    public IDrawingDocumentRenderer DocumentRenderer { get; }

    public DrawingDocumentItem Item { get; }

    public Vector Direction { get; }

    /// <returns>True if item was moved, else - false. </returns>
    private bool MoveItem(DrawingDocumentItem item, Vector direction)
    {
        // Every control point is cloned, offset and marked active. The whole set is then applied
        // at once, or not at all if a bound check fails.
        var renderer = this.DocumentRenderer.GetPageRenderer(item.Page).GetItemRenderer(item);

        var points = renderer.ControlPoints
            .Select(p =>
            {
                var cp = p.Clone();
                cp.Location = Point.Add(cp.Location, direction);
                cp.Active = true;
                return cp;
            }).ToArray();

        // A move is refused when any shifted point lies at or beyond the left or top edge while
        // moving that way, or at or beyond the sheet width or height while moving right or down.
        // For example, a point at X 3 moved by -3 ends at 0 and is refused.
        if (points.Any(p => (p.Location.X <= 0 && direction.X < 0) || (p.Location.Y <= 0 && direction.Y < 0)))
            return false;
        var size = item.Page.SheetProperties.Size;
        if (points.Any(p => (p.Location.X >= size.Width && direction.X > 0) || (p.Location.Y >= size.Height && direction.Y > 0)))
            return false;
        renderer.ApplyControlPointLocations(points);
        return true;
    }

    public override void Execute()
    {
        this.applied = MoveItem(this.Item, this.Direction);
    }

    public override void Rollback()
    {
        if (!this.applied)
            return;
        // The reverse move goes through the same bound checks as the forward one.
        MoveItem(this.Item, new Vector(-this.Direction.X, -this.Direction.Y));
    }
}
