/*
 * Contract for a mutable item set. It enumerates its items, reports Count and Contains, and has
 * single and range add, remove and set operations. OnItemsChanged uses DelegateItemsChanged, whose
 * arguments carry the added and removed items.
 */
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface ISelector<T> : IEnumerable<T>
    {
        event DelegateItemsChanged<T> OnItemsChanged;

        bool Contains(T item);

        int Count { get; }

        void Add(T item);

        void Remove(T item);

        void Clear();

        void AddRange(IEnumerable<T> items);

        void RemoveRange(IEnumerable<T> items);

        void SetRange(IEnumerable<T> items);
    }
}
