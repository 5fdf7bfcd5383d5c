/*
 * Exposes an ISet of a base element type as a live set of a derived type TExternal. Items and
 * sequences going in need no conversion because every TExternal is a TInternal. Sequences are
 * passed through Cast<TInternal> so they fit the wrapped set's signatures. Items coming out
 * through enumeration or CopyTo are cast to TExternal, which throws InvalidCastException when the
 * wrapped set holds a value that is not a TExternal. All equality and set logic is the wrapped
 * set's own.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Melnotro.Infrastructure.Collections
{
    internal class DerivedSetAdapter<TInternal, TExternal> : ISet<TExternal>
        where TExternal : TInternal
    {
        private readonly ISet<TInternal> set;


        public DerivedSetAdapter(ISet<TInternal> set)
        {
            this.set = set;
        }


        public bool Add(TExternal item)
        {
            // Returns the wrapped set's result, so false means an equal element was already
            // present.
            return this.set.Add(item);
        }

        public void ExceptWith(IEnumerable<TExternal> other)
        {
            // Cast<TInternal> is lazy, so elements are converted as the wrapped set reads them.
            // Each conversion succeeds because every TExternal is a TInternal. The other set
            // operations pass their sequences the same way.
            this.set.ExceptWith(other.Cast<TInternal>());
        }

        public void IntersectWith(IEnumerable<TExternal> other)
        {
            this.set.IntersectWith(other.Cast<TInternal>());
        }

        public bool IsProperSubsetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsProperSubsetOf(other.Cast<TInternal>());
        }

        public bool IsProperSupersetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsProperSupersetOf(other.Cast<TInternal>());
        }

        public bool IsSubsetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsSubsetOf(other.Cast<TInternal>());
        }

        public bool IsSupersetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsSupersetOf(other.Cast<TInternal>());
        }

        public bool Overlaps(IEnumerable<TExternal> other)
        {
            return this.set.Overlaps(other.Cast<TInternal>());
        }

        public bool SetEquals(IEnumerable<TExternal> other)
        {
            return this.set.SetEquals(other.Cast<TInternal>());
        }

        public void SymmetricExceptWith(IEnumerable<TExternal> other)
        {
            this.set.SymmetricExceptWith(other.Cast<TInternal>());
        }

        public void UnionWith(IEnumerable<TExternal> other)
        {
            this.set.UnionWith(other.Cast<TInternal>());
        }


        public bool IsReadOnly => this.set.IsReadOnly;

        public int Count => this.set.Count;


        public bool Contains(TExternal item)
        {
            return this.set.Contains(item);
        }

        /// <summary>
        /// The explicit ICollection form drops the added-or-duplicate result.
        /// </summary>
        void ICollection<TExternal>.Add(TExternal item)
        {
            this.set.Add(item);
        }

        public bool Remove(TExternal item)
        {
            return this.set.Remove(item);
        }

        public void Clear()
        {
            this.set.Clear();
        }

        public void CopyTo(TExternal[] array, int arrayIndex)
        {
            foreach (var item in this.set)
            {
                // Each item is cast as it is copied, so items copied before a failing cast remain
                // in the array.
                array[arrayIndex++] = (TExternal)item;
            }
        }

        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (var item in this.set)
            {
                yield return (TExternal)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // This enumerator comes straight from the wrapped set, so its items are not cast to
            // TExternal.
            return this.set.GetEnumerator();
        }
    }
}
