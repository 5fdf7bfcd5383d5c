using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection
{
    /// <summary>
    /// A selection: a set kept in the order items were selected; every change raises OnItemsChanged
    /// once with the items added and removed (none when nothing changed).
    /// </summary>
    public class Selector<T> : ISelector<T>
    {
        private readonly List<T> items = new List<T>();

        public event DelegateItemsChanged<T> OnItemsChanged;

        public int Count => items.Count;

        public bool Contains(T item) => items.Contains(item);

        public void Add(T item) => AddRange(new[] { item });

        public void Remove(T item) => RemoveRange(new[] { item });

        public void Clear() => RemoveRange(items.ToArray());

        public void AddRange(IEnumerable<T> newItems)
        {
            var added = new List<T>();
            foreach (var item in newItems)
            {
                if (!items.Contains(item))
                {
                    items.Add(item);
                    added.Add(item);
                }
            }

            Changed(added, new T[0]);
        }

        public void RemoveRange(IEnumerable<T> oldItems)
        {
            var removed = oldItems.Where(item => items.Remove(item)).ToArray();
            Changed(new T[0], removed);
        }

        public void SetRange(IEnumerable<T> newItems)
        {
            var wanted = newItems.Distinct().ToArray();
            var removed = items.Where(item => !wanted.Contains(item)).ToArray();
            var added = wanted.Where(item => !items.Contains(item)).ToArray();
            foreach (var item in removed)
            {
                items.Remove(item);
            }

            items.AddRange(added);
            Changed(added, removed);
        }

        private void Changed(IList<T> added, IList<T> removed)
        {
            if (added.Count > 0 || removed.Count > 0)
            {
                OnItemsChanged?.Invoke(this, added, removed);
            }
        }

        public IEnumerator<T> GetEnumerator() => items.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The selected element items (parts of document items: a component of a view, a callout target).
    /// </summary>
    public class ElementItemSelector : Selector<IElementItem>
    {
    }

    /// <summary>
    /// The document items selected in a document, with the element items selected inside them.
    /// </summary>
    public class SelectionManager : Selector<DrawingDocumentItem>, ISelectionManager
    {
        private readonly Counter counter = new Counter();

        public ElementItemSelector ElementItemsSelector { get; } = new ElementItemSelector();

        /// <summary>
        /// A scope during which the selection counts as being updated.
        /// </summary>
        public CounterLogic GetCounterLogic() => new CounterLogic(counter);
    }
}
