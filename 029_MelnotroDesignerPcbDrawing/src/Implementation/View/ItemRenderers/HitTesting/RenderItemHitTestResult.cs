/*
 * Pairs a hit position with the render item that reported it. PageLocation in HitTestingExtensions
 * maps this position to page coordinates through that item's LocalToPage.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.HitTesting;

public class RenderItemHitTestResult : IRenderItemHitTestResult
{
    public RenderItemHitTestResult(Vector position, IRenderItem renderItem)
    {
        Position = position;
        RenderItem = renderItem;
    }

    public RenderItemHitTestResult(Point position, IRenderItem renderItem)
        : this(position.ToVector(), renderItem)
    {
    }

    public Vector Position { get; }

    public IRenderItem RenderItem { get; }
}
