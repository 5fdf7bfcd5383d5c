/*
 * The immutable outcome of one snap query: the cursor window position, the hit test, the winning
 * provider and its result. SnapPosition chooses the best point available.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

public class SnapManagerPositionResult : ISnapManagerPositionResult
{
    public SnapManagerPositionResult(Vector hitTestWindowPosition, DrawingHitTestResult hitTestResult,
        ISnapProvider snapProvider, ISnapProviderResult snapProviderResult)
    {
        HitTestWindowPosition = hitTestWindowPosition;
        HitTestResult = hitTestResult;
        SnapProvider = snapProvider;
        SnapProviderResult = snapProviderResult;
    }

    public Vector HitTestWindowPosition { get; }
    public DrawingHitTestResult HitTestResult { get; }
    public ISnapProvider SnapProvider { get; }
    public ISnapProviderResult SnapProviderResult { get; }

    public Vector SnapPosition
    {
        get
        {
            // Falls back from the provider's snap to the hit point on the page, and then to the
            // raw window position when there was no hit test either.
            if (SnapProviderResult != null)
            {
                return SnapProviderResult.SnapPosition;
            }

            if (HitTestResult != null)
            {
                return HitTestResult.PointOnPage.ToVector();
            }

            return HitTestWindowPosition;
        }
    }
}
