/*
 * A plain snap result: a position plus an optional untyped payload, null by default, both fixed at
 * construction.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

public class SnapProviderResult : ISnapProviderResult
{
    public SnapProviderResult(Vector snapPosition, object extendedResult = null)
    {
        SnapPosition = snapPosition;
        ExtendedResult = extendedResult;
    }

    public Vector SnapPosition { get; private set; }
    public object ExtendedResult { get; private set; }
}
