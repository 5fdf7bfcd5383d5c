/*
 * Presents an ISet of one element type as a live set of another element type, converting elements
 * with two delegates. Every incoming item or sequence passes through import before it reaches the
 * wrapped set, so all equality and set logic runs on internal values. Items read back through
 * enumeration or CopyTo pass through export. Two external values that import to equal internal
 * values count as one element. No elements are cached, so the view always reflects the wrapped
 * set's current contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Melnotro.Infrastructure.Collections
{
    internal class ConvertibleSetAdapter<TInternal, TExternal> : ISet<TExternal>
    {
        private readonly ISet<TInternal> set;

        private readonly Func<TInternal, TExternal> export;
        private readonly Func<TExternal, TInternal> import;


        public ConvertibleSetAdapter(ISet<TInternal> set, Func<TInternal, TExternal> export, Func<TExternal, TInternal> import)
        {
            this.set = set;

            this.export = export;
            this.import = import;
        }


        /// <summary>
        /// The result is the wrapped set's own result, so this is false when the imported value is
        /// already present.
        /// </summary>
        public bool Add(TExternal item)
        {
            return this.set.Add(this.import(item));
        }

        public void ExceptWith(IEnumerable<TExternal> other)
        {
            // Select is lazy: import runs on each element only as the wrapped set enumerates the
            // sequence, not up front. The same holds for every set operation below.
            this.set.ExceptWith(other.Select(x => this.import(x)));
        }

        public void IntersectWith(IEnumerable<TExternal> other)
        {
            this.set.IntersectWith(other.Select(x => this.import(x)));
        }

        public bool IsProperSubsetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsProperSubsetOf(other.Select(x => this.import(x)));
        }

        public bool IsProperSupersetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsProperSupersetOf(other.Select(x => this.import(x)));
        }

        public bool IsSubsetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsSubsetOf(other.Select(x => this.import(x)));
        }

        public bool IsSupersetOf(IEnumerable<TExternal> other)
        {
            return this.set.IsSupersetOf(other.Select(x => this.import(x)));
        }

        public bool Overlaps(IEnumerable<TExternal> other)
        {
            return this.set.Overlaps(other.Select(x => this.import(x)));
        }

        public bool SetEquals(IEnumerable<TExternal> other)
        {
            return this.set.SetEquals(other.Select(x => this.import(x)));
        }

        public void SymmetricExceptWith(IEnumerable<TExternal> other)
        {
            this.set.SymmetricExceptWith(other.Select(x => this.import(x)));
        }

        public void UnionWith(IEnumerable<TExternal> other)
        {
            this.set.UnionWith(other.Select(x => this.import(x)));
        }


        public bool IsReadOnly => this.set.IsReadOnly;

        public int Count => this.set.Count;


        public bool Contains(TExternal item)
        {
            return this.set.Contains(this.import(item));
        }

        /// <summary>
        /// The explicit ICollection form has no return value, so the wrapped set's
        /// added-or-duplicate result is dropped.
        /// </summary>
        void ICollection<TExternal>.Add(TExternal item)
        {
            this.set.Add(this.import(item));
        }

        public bool Remove(TExternal item)
        {
            return this.set.Remove(this.import(item));
        }

        public void Clear()
        {
            this.set.Clear();
        }

        public void CopyTo(TExternal[] array, int arrayIndex)
        {
            // Items are exported in the wrapped set's enumeration order, writing from arrayIndex
            // upward.
            foreach (var item in set)
            {
                array[arrayIndex++] = this.export(item);
            }
        }

        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (var item in set)
            {
                yield return this.export(item);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Yields exported items, the same as the generic enumerator.
            return this.GetEnumerator();
        }
    }
}
