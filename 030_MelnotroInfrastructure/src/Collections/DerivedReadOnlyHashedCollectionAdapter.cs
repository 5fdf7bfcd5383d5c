using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Extensions;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Adapter for the derived read-only hashed collection.
    /// </summary>
    /// <typeparam name="TKey">The key type.</typeparam>
    /// <typeparam name="TInternal">The inner type of the collection.</typeparam>
    /// <typeparam name="TExternal">The outer type of the collection.</typeparam>
    internal class DerivedReadOnlyHashedCollectionAdapter<TKey, TInternal, TExternal> : IReadOnlyHashedCollection<TKey, TExternal> where TExternal : TInternal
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
        public DerivedReadOnlyHashedCollectionAdapter(IReadOnlyHashedCollection<TKey, TInternal> hashedCollection)
        {
            this.hashedCollection = hashedCollection;
            // The dictionary view is built once and reused. Its lookups downcast values in the
            // same way this class does.
            this.dictionaryAdapter = hashedCollection.Dictionary.AsDerivedReadOnlyDictionary<TKey, TInternal, TExternal>();
        }

        /// <summary>
        /// Returns the number of items in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                // The count includes items that would fail the cast.
                return hashedCollection.Count;
            }
        }

        /// <summary>
        /// Gets the values of the collection. May fail in time.
        /// </summary>
        public IEnumerable<TExternal> Values
        {
            get
            {
                // this does the cast and fails if not possible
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
            // A key can be reported as present even when its item cannot be cast, and GetByKey
            // would then throw for it.
            return hashedCollection.ContainsKey(key);
        }

        /// <summary>
        /// Gets the item from the collection by its key. May produce an exception due to the invalid cast.
        /// </summary>
        /// <param name="key">The key to check for.</param>
        /// <returns>The item in the collection with the given key.</returns>
        public TExternal GetByKey(TKey key)
        {
            // The lookup runs first and the downcast second. An item of the wrong type throws
            // InvalidCastException even though the key exists.
            return (TExternal)hashedCollection.GetByKey(key);
        }

        /// <summary>
        /// Attempts to get the item from the collection by its key. May produce an exception due to the invalid cast.
        /// </summary>
        /// <param name="key">The key to check for.</param>
        /// <param name="value">Returns the value if the key is used and default(T) otherwise.</param>
        /// <returns>True if the key is in the collection.</returns>
        public bool TryGetByKey(TKey key, out TExternal value)
        {
            TInternal item;
            // The out argument has to be a TInternal, because out parameter types must match
            // exactly.
            bool result = hashedCollection.TryGetByKey(key, out item);
            // The cast runs whether or not the key was found. A found item of the wrong type
            // throws here instead of making the method return false.
            value = (TExternal)item;
            return result;
        }

        /// <summary>
        /// Gets the enumerator casting all items to the external type. May produce an exception while iterating.
        /// </summary>
        /// <returns>The enumerator over the collection.</returns>
        public IEnumerator<TExternal> GetEnumerator()
        {
            foreach (TInternal item in hashedCollection)
            {
                // The iterator is lazy. The first item that is not a TExternal throws partway
                // through enumeration.
                yield return (TExternal)item;
            }
        }

        IReadOnlyDictionary<TKey, TExternal> IReadOnlyHashedCollection<TKey, TExternal>.Dictionary
        {
            get
            {
                // This returns the shared view built in the constructor.
                return dictionaryAdapter;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Items are not cast here, so non-generic enumeration yields every stored item,
            // including ones that are not TExternal.
            return ((IEnumerable)hashedCollection).GetEnumerator();
        }
    }
}
