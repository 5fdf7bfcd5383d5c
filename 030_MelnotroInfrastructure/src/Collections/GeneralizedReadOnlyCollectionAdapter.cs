using System.Collections;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Adapter for the generalized read-only collection.
    /// </summary>
    /// <typeparam name="TInternal">The inner type of the collection.</typeparam>
    /// <typeparam name="TExternal">The outer type of the collection.</typeparam>
    internal class GeneralizedReadOnlyCollectionAdapter<TInternal, TExternal> : IReadOnlyCollection<TExternal> where TInternal : TExternal
    {
        /// <summary>
        /// The collection we provide a different type view for.
        /// </summary>
        private readonly IReadOnlyCollection<TInternal> collection;

        /// <summary>
        /// Creates a new adapter.
        /// </summary>
        /// <param name="collection">The adapted collection.</param>
        public GeneralizedReadOnlyCollectionAdapter(IReadOnlyCollection<TInternal> collection)
        {
            // The collection is held by reference, not copied, so later changes to it show through
            // this view.
            this.collection = collection;
        }

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Nothing is filtered or converted, so the count always equals the wrapped
                // collection's count.
                return collection.Count;
            }
        }

        /// <summary>
        /// Gets the enumerator casting all items to the external type. Cannot fail.
        /// </summary>
        /// <returns>The enumerator over the collection.</returns>
        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (var item in collection)
                yield return item;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator hands out the stored items as they are.
            return collection.GetEnumerator();
        }
    }
}
