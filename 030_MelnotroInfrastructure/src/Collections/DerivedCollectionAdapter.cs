/*
 * Exposes an ICollection of a base element type as a live collection of a derived type TExternal.
 * Incoming items need no conversion because every TExternal already is a TInternal. Outgoing items
 * are cast to TExternal, so enumeration or CopyTo throws InvalidCastException when the wrapped
 * collection holds a value that is not a TExternal.
 */
using System.Collections;
using System.Collections.Generic;


namespace Melnotro.Infrastructure.Collections
{
    internal class DerivedCollectionAdapter<TInternal, TExternal> : ICollection<TExternal>, IReadOnlyCollection<TExternal>
        where TExternal : TInternal
    {
        private readonly ICollection<TInternal> collection;


        public DerivedCollectionAdapter(ICollection<TInternal> collection)
        {
            this.collection = collection;
        }


        public bool IsReadOnly => this.collection.IsReadOnly;

        public int Count => this.collection.Count;


        public bool Contains(TExternal item)
        {
            return this.collection.Contains(item);
        }

        public void Add(TExternal item)
        {
            this.collection.Add(item);
        }

        public bool Remove(TExternal item)
        {
            return this.collection.Remove(item);
        }

        public void Clear()
        {
            this.collection.Clear();
        }

        public void CopyTo(TExternal[] array, int arrayIndex)
        {
            foreach (var item in this.collection)
            {
                // The cast runs per item, so items written before a failing cast stay in the
                // array.
                array[arrayIndex++] = (TExternal)item;
            }
        }

        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (var item in this.collection)
            {
                yield return (TExternal)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // This enumerator comes straight from the wrapped collection, so its items are not
            // cast to TExternal.
            return this.collection.GetEnumerator();
        }
    }
}
