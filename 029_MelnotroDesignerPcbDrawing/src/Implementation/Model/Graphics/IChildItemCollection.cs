/*
 * Parent side of the link paired with IChildItem. It adds, removes, tests and clears children and
 * counts them. Its events pass both the parent and the affected child.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface IChildItemCollection<out TParent, TChild>
    {
        event Action<TParent, TChild> ChildAdded;
        event Action<TParent, TChild> ChildRemoved;

        IEnumerable<TChild> Children { get; }

        void AddChild(TChild item);

        void RemoveChild(TChild item);

        bool ContainsChild(TChild item);

        int ChildrenCount { get; }

        void ClearChildren();
    }
}
