/*
 * Presents an ICollection of one element type as a live collection of another element type,
 * converting elements with two delegates. Add, Contains and Remove pass the incoming item through
 * import before it reaches the wrapped collection. Enumeration and CopyTo pass each stored item
 * through export. Nothing is copied or cached, so changes to the wrapped collection show at once,
 * and the two delegates must map values consistently both ways.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Melnotro.Infrastructure.Collections
{
    internal class ConvertibleCollectionAdapter<TInternal, TExternal> : ICollection<TExternal>, IReadOnlyCollection<TExternal>
    {
        private readonly ICollection<TInternal> collection;

        private readonly Func<TInternal, TExternal> export;
        private readonly Func<TExternal, TInternal> import;


        public ConvertibleCollectionAdapter(ICollection<TInternal> collection, Func<TInternal, TExternal> export, Func<TExternal, TInternal> import)
        {
            this.collection = collection;

            this.export = export;
            this.import = import;
        }


        public bool IsReadOnly => this.collection.IsReadOnly;

        public int Count => this.collection.Count;


        public bool Contains(TExternal item)
        {
            // A match needs import to produce a value the wrapped collection treats as equal to a
            // stored one.
            return this.collection.Contains(this.import(item));
        }

        public void Add(TExternal item)
        {
            this.collection.Add(this.import(item));
        }

        public bool Remove(TExternal item)
        {
            return this.collection.Remove(this.import(item));
        }

        public void Clear()
        {
            this.collection.Clear();
        }

        public void CopyTo(TExternal[] array, int arrayIndex)
        {
            foreach (var item in this.collection)
            {
                // The copy starts at arrayIndex and moves one slot per stored item, with no bounds
                // check beforehand.
                array[arrayIndex++] = this.export(item);
            }
        }

        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (var item in this.collection)
            {
                yield return this.export(item);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator yields the same exported items as the generic one.
            return this.GetEnumerator();
        }
    }
}
