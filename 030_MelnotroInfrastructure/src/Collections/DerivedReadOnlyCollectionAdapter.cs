using System.Collections;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Adapter for the derived read-only collection.
    /// </summary>
    /// <typeparam name="TInternal">The inner type of the collection.</typeparam>
    /// <typeparam name="TExternal">The outer type of the collection.</typeparam>
    internal class DerivedReadOnlyCollectionAdapter<TInternal, TExternal> : IReadOnlyCollection<TExternal> where TExternal : TInternal
    {
        /// <summary>
        /// The collection we provide a different type view for.
        /// </summary>
        private readonly IReadOnlyCollection<TInternal> collection;

        /// <summary>
        /// Creates a new adapter.
        /// </summary>
        /// <param name="collection">The adapted collection.</param>
        public DerivedReadOnlyCollectionAdapter(IReadOnlyCollection<TInternal> collection)
        {
            // The collection is held by reference. Items are only cast when they are read, so a
            // bad item goes unnoticed until enumeration reaches it.
            this.collection = collection;
        }

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                // The count comes from the wrapped collection and never checks whether the items
                // can be cast.
                return collection.Count;
            }
        }

        /// <summary>
        /// Gets the enumerator casting all items to the external type. May produce an exception while iterating.
        /// </summary>
        /// <returns>The enumerator over the collection.</returns>
        public IEnumerator<TExternal> GetEnumerator()
        {
            // The iterator is lazy, so nothing is cast until MoveNext is called.
            foreach (TInternal item in collection)
            {
                // If an item is not a TExternal, this throws InvalidCastException partway through
                // enumeration, after the earlier items have already been yielded.
                yield return (TExternal)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Items are not cast here, so non-generic enumeration cannot fail on an item of the
            // wrong type.
            return collection.GetEnumerator();
        }
    }
}
