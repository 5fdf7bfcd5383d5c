/*
 * WPF Rect bounds with a change event that passes the source.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    public interface IBoundable
    {
        event Action<IBoundable> BoundsChanged;

        System.Windows.Rect Bounds { get; }
    }
}
