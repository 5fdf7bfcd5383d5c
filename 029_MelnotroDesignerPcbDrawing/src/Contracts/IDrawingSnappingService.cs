/*
 * Declares a closest-snap search over a quad tree of snap group instances within a snap distance,
 * and a way to remap a snap's points through a supplied transform function.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IDrawingSnappingService
    {
        DrawingSnapPrimitive GetClosestSnapForPartitioningTreeMode(QuadTreeLib.QuadTree<DrawingSnapGroupInstance> tree, Point contentPoint, double snapDistance,
            Func<DrawingSnapPrimitive, bool> snapFilter, Func<DrawingSnapPrimitive, int> snapPriority, out ItemSnapProviderResult result);

        DrawingSnapPrimitive TransformSnap(DrawingSnapPrimitive snap, Func<Point, Point> transformFunction);
    }
}
