/*
 * Keeps one owner's element items in insertion order, skipping nulls and repeats. On add, a
 * child's Parent becomes the owner, or this collection when the owner is null; on remove, it is
 * set back to null. Each change raises ChildAdded or ChildRemoved with this collection as sender.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    /// <summary>
    /// The element items of one owner. A child added here gets the owner as Parent, and loses it
    /// when removed; the events name this collection.
    /// </summary>
    public class ElementItemCollection : IElementItemCollection, IDisposable
    {
        private readonly IElementItemCollection owner;
        private readonly List<IElementItem> children = new List<IElementItem>();

        public ElementItemCollection(IElementItemCollection owner)
        {
            this.owner = owner;
        }

        public event Action<IElementItemCollection, IElementItem> ChildAdded;
        public event Action<IElementItemCollection, IElementItem> ChildRemoved;

        public IEnumerable<IElementItem> Children => children;

        public int ChildrenCount => children.Count;

        /// <summary>
        /// Names are not checked for uniqueness on add, so this returns the first child with that
        /// name, or null.
        /// </summary>
        public IElementItem this[string key] => children.FirstOrDefault(c => c.Name == key);

        public void AddChild(IElementItem item)
        {
            if (item == null || children.Contains(item))
            {
                return;
            }

            children.Add(item);
            item.Parent = owner ?? this;
            ChildAdded?.Invoke(this, item);
        }

        public void RemoveChild(IElementItem item)
        {
            if (!children.Remove(item))
            {
                return;
            }

            // Parent is cleared before ChildRemoved fires, so handlers see the item already
            // detached.
            item.Parent = null;
            ChildRemoved?.Invoke(this, item);
        }

        public bool ContainsChild(IElementItem item)
        {
            return children.Contains(item);
        }

        public void ClearChildren()
        {
            // Works on a copy because RemoveChild shrinks the list; each child raises its own
            // ChildRemoved.
            foreach (var child in children.ToArray())
            {
                RemoveChild(child);
            }
        }

        public void Dispose()
        {
            // Only the handlers are dropped; the children and their Parent links stay as they are.
            ChildAdded = null;
            ChildRemoved = null;
        }
    }
}
