/*
 * Read-only visibility flag with an event that passes the source object.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface IVisibility
    {
        event Action<IVisibility> IsVisibleChanged;

        bool IsVisible { get; }
    }
}
