/*
 * Single InvalidateNeeded event that passes the source object.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    public interface IInvalidable
    {
        event Action<IInvalidable> InvalidateNeeded;
    }
}
