/*
 * Holds a snap found on a rendered item: the snap position, the primitive it came from and the
 * renderer that produced it, all fixed at construction.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

public class ItemRendererSnapProviderResult : ISnapProviderResult
{
    public ItemRendererSnapProviderResult(Vector snapPosition, DrawingSnapPrimitive extendedResult, IDrawingItemRenderer renderer)
    {
        SnapPosition = snapPosition;
        ExtendedResult = extendedResult;
        Renderer = renderer;
    }

    public Vector SnapPosition { get; private set; }
    /// <summary>
    /// The interface sees the primitive only as object; the typed property exposes it as
    /// DrawingSnapPrimitive.
    /// </summary>
    object ISnapProviderResult.ExtendedResult => ExtendedResult;
    public DrawingSnapPrimitive ExtendedResult { get; private set; }
    public IDrawingItemRenderer Renderer { get; private set; }
}
