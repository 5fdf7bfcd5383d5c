/*
 * Groups child geometry operations: it draws them in list order, and its bounds are the union of
 * their bounds. When a Designator is set, drawing runs inside a snap item scope so the children's
 * output is tagged as component bounds for that designator. Disposing the group also disposes
 * every child.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

public class GeometryOperationGroup : GeometryOperation
{

    public string Designator { get; set; }

    public List<GeometryOperation> Operations { get; } = new List<GeometryOperation>();

    public GeometryOperationGroup() : base(GeometryOperationType.Group)
    {
    }

    private void InternalApplyToWrapper(DrawingContextWrapper wrapper)
    {
        for (int i = 0; i < this.Operations.Count; i++)
        {
            this.Operations[i].ApplyToWrapper(wrapper);
        }
    }

    public override void ApplyToWrapper(DrawingContextWrapper wrapper)
    {
        if (!string.IsNullOrEmpty(Designator))
        {
            // The using block ends the snap item scope after all children are drawn, even if one
            // of them throws.
            using (wrapper.ProcessSnapItem(Designator, SnapConsts.GroupInstanceTag, DrawingSnapDesignation.ComponentBounds, SnapRenderingMode.Full))
            {
                InternalApplyToWrapper(wrapper);
            }
        }
        else
        {
            InternalApplyToWrapper(wrapper);
        }
    }
    
    protected override Rect CalcBounds()
    {
        // Starting from Rect.Empty means an empty group yields an empty rectangle, because a union
        // with Empty returns the other rectangle unchanged.
        var visibleRect = Rect.Empty;
        for (int i = 0; i < this.Operations.Count; i++)
        {
            visibleRect.Union(this.Operations[i].Bounds);
        }
        return visibleRect;
    }

    public override void Dispose()
    {
        base.Dispose();
        // Each child is disposed after the group's own fill pattern, so nested groups release
        // their whole tree.
        for (int i = 0; i < this.Operations.Count; i++)
        {
            this.Operations[i].Dispose();
        }
    }
}
