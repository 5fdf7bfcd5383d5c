/*
 * A provider's snap position plus an untyped ExtendedResult, which callers must cast to use.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public interface ISnapProviderResult
    {
        Vector SnapPosition { get; }

        object ExtendedResult { get; }
    }
}
