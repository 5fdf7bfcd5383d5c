/*
 * Result of a snap request: the window position tested, the hit test result, the provider used
 * with its own result, and the final SnapPosition.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public interface ISnapManagerPositionResult
    {
        Vector HitTestWindowPosition { get; }

        DrawingHitTestResult HitTestResult { get; }

        ISnapProvider SnapProvider { get; }

        ISnapProviderResult SnapProviderResult { get; }

        Vector SnapPosition { get; }
    }
}
