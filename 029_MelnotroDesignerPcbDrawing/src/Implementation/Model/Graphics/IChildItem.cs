/*
 * Child side of a parent link: a settable Parent plus an event that carries the child.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface IChildItem<TParent, out TChild>
    {
        event Action<TChild> ParentChanged;

        TParent Parent { get; set; }
    }
}
