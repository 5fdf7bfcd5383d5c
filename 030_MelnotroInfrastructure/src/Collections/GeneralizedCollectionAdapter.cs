/*
 * Exposes an ICollection of a derived element type as a live collection of its base type
 * TExternal. Reads need no conversion because every TInternal is a TExternal. Lookups and removals
 * first test whether the given item is a TInternal and treat any other value as absent. Add casts
 * instead, so it throws for a value the wrapped collection cannot hold.
 */
using System.Collections;
using System.Collections.Generic;


namespace Melnotro.Infrastructure.Collections
{
    internal class GeneralizedCollectionAdapter<TInternal, TExternal> : ICollection<TExternal>, IReadOnlyCollection<TExternal>
        where TInternal : TExternal
    {
        private readonly ICollection<TInternal> collection;


        public GeneralizedCollectionAdapter(ICollection<TInternal> collection)
        {
            this.collection = collection;
        }


        public bool IsReadOnly => this.collection.IsReadOnly;

        public int Count => this.collection.Count;


        public bool Contains(TExternal item)
        {
            // A base-type value that is not a TInternal cannot be in the wrapped collection.
            return TryConvert(item, out var internalItem) && this.collection.Contains(internalItem);
        }

        /// <summary>
        /// Handles null as well as type tests, because null never matches an is pattern. For null
        /// the result is true only when default(TInternal) is also null. Example: with TInternal
        /// int and TExternal object, null gives converted 0 and false, so Contains(null) does not
        /// match a stored 0.
        /// </summary>
        private static bool TryConvert(TExternal item, out TInternal converted)
        {
            if (item is TInternal internalItem)
            {
                converted = internalItem;
                return true;
            }

            converted = default(TInternal);
            return item == null && converted == null;
        }

        public void Add(TExternal item)
        {
            // The direct cast throws InvalidCastException when the item is not a TInternal.
            this.collection.Add((TInternal)item);
        }

        public bool Remove(TExternal item)
        {
            // A value of the wrong type returns false without touching the wrapped collection.
            return TryConvert(item, out var internalItem) && this.collection.Remove(internalItem);
        }

        public void Clear()
        {
            this.collection.Clear();
        }

        public void CopyTo(TExternal[] array, int arrayIndex)
        {
            foreach (var item in this.collection)
            {
                array[arrayIndex++] = item;
            }
        }

        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (var item in this.collection)
            {
                yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // This enumerator comes straight from the wrapped collection, which yields the same
            // items.
            return this.collection.GetEnumerator();
        }
    }
}
