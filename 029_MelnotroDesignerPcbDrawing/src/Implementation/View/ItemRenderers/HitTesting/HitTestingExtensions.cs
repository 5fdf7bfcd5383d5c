/*
 * Helpers that walk a render-item tree for hit tests and area selection. Each visible child gets
 * one shared context, and the results are flattened into a single list in child order with nulls
 * dropped. Hidden children and everything beneath them are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DevExpress.Mvvm.Native;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;

internal static class HitTestingExtensions
{
    public static IEnumerable<IRenderItemHitTestResult> HitTest(
        this IRenderItemCollection collection,
        IHitTestContext hitTestContext)
    {
        // The incoming position is mapped through the caller's inverted matrix, and the child
        // context then carries this collection's own matrices for the next level down.
        var position = hitTestContext.Position.Transformed(hitTestContext.InvertedMatrix);
        var localContext = new HitTestContext(position, collection.Matrix, collection.InvertedMatrix);
        var result = new List<IRenderItemHitTestResult>();
        collection.Children
            .Where(item => item.IsVisible)
            .ForEach(item =>
                result.AddRange(item.HitTest(localContext).Where(r => r != null)));
        return result;
    }

    public static Vector PageLocation(this IRenderItemHitTestResult result)
    {
        return result.RenderItem.LocalToPage(result.Position);
    }

    /// <summary>
    /// Entry point from page coordinates: the renderer converts the page point to its local space
    /// before its children are tested.
    /// </summary>
    public static IEnumerable<IRenderItemHitTestResult> HiTestPointOnPage(this IRenderItemCollectionRenderer renderer,
        Point pointOnPage)
    {
        var position = renderer.PageToLocal(pointOnPage);
        return renderer.HitTestChildren(new HitTestContext(
            position,
            renderer.Matrix,
            renderer.InvertedMatrix));
    }

    public static IEnumerable<IRenderItem> BoundsOverlapChildren(this IRenderItemCollection collection,
        Rect boundsOnPage)
    {
        var result = new List<IRenderItem>();
        collection.Children.Where(item => item.IsVisible).ForEach(item =>
            result.AddRange(item.BoundsOverlap(boundsOnPage).Where(r => r != null)));
        return result;
    }
}
