using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Adapter for the generalized read-only hashed collection.
    /// </summary>
    /// <typeparam name="TKey">The key type.</typeparam>
    /// <typeparam name="TInternal">The inner type of the collection.</typeparam>
    /// <typeparam name="TExternal">The outer type of the collection.</typeparam>
    internal class GeneralizedReadOnlyHashedCollectionAdapter<TKey, TInternal, TExternal> : IReadOnlyHashedCollection<TKey, TExternal> where TInternal : TExternal
    {
        /// <summary>
        /// The collection we provide a different type view for.
        /// </summary>
        private readonly IReadOnlyHashedCollection<TKey, TInternal> hashedCollection;

        /// <summary>
        /// The adapter for the dictionary member.
        /// </summary>
        private readonly IReadOnlyDictionary<TKey, TExternal> dictionaryAdapter;

        /// <summary>
        /// Creates a new adapter.
        /// </summary>
        /// <param name="hashedCollection">The adapted collection.</param>
        public GeneralizedReadOnlyHashedCollectionAdapter(IReadOnlyHashedCollection<TKey, TInternal> hashedCollection)
        {
            this.hashedCollection = hashedCollection;
            // The dictionary view is built once, at construction, and then reused by every call to
            // Dictionary. It wraps the same source dictionary.
            this.dictionaryAdapter = hashedCollection.Dictionary.AsGeneralizedReadOnlyDictionary<TKey, TInternal, TExternal>();
        }

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                // The count comes from the wrapped collection.
                return hashedCollection.Count;
            }
        }

        /// <summary>
        /// Gets the values of the collection. Cannot fail.
        /// </summary>
        public IEnumerable<TExternal> Values
        {
            get
            {
                // this does the cast and can never fail
                return hashedCollection.Select(x => (TExternal)x);
            }
        }

        /// <summary>
        /// Returns whether the collection contains the given key.
        /// </summary>
        /// <param name="key">The key to check for.</param>
        /// <returns>True if the key is in the collection.</returns>
        public bool ContainsKey(TKey key)
        {
            // Keys are not changed by the adapter, so the lookup goes straight to the wrapped
            // collection.
            return hashedCollection.ContainsKey(key);
        }

        /// <summary>
        /// Gets the item from the collection by its key. Cannot fail.
        /// </summary>
        /// <param name="key">The key to check for.</param>
        /// <returns>The item in the collection with the given key.</returns>
        public TExternal GetByKey(TKey key)
        {
            // A TInternal converts implicitly to its base TExternal, so no cast is needed.
            // Whatever the wrapped GetByKey does with a missing key also happens here.
            return hashedCollection.GetByKey(key);
        }

        /// <summary>
        /// Attempts to get the item from the collection by its key.
        /// </summary>
        /// <param name="key">The key to check for.</param>
        /// <param name="value">Returns the value if the key is used and default(T) otherwise.</param>
        /// <returns>True if the key is in the collection.</returns>
        public bool TryGetByKey(TKey key, out TExternal value)
        {
            TInternal item;
            // The lookup has to write to a TInternal variable because an out argument must match
            // its parameter type exactly.
            bool result = hashedCollection.TryGetByKey(key, out item);
            // If the key is missing, this passes through the default value produced by the lookup.
            value = item;
            return result;
        }

        /// <summary>
        /// Gets the enumerator casting all items to the external type. Cannot fail.
        /// </summary>
        /// <returns>The enumerator over the collection.</returns>
        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (var item in hashedCollection)
                yield return item;
        }

        IReadOnlyDictionary<TKey, TExternal> IReadOnlyHashedCollection<TKey, TExternal>.Dictionary
        {
            get
            {
                // This returns the shared view built in the constructor, so repeated calls get the
                // same instance.
                return dictionaryAdapter;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator hands out the stored items without casting them.
            return ((IEnumerable)hashedCollection).GetEnumerator();
        }
    }
}
