using System;
using System.Collections.Generic;

namespace Melnotro.Data.Dimensional.Collections
{
    /// <summary>
    /// Provides varying behavior of an ordinary collection, such as
    /// fast access by <see cref="IReadOnlyDictionary{TKey,TValue}"/>
    /// and avoiding duplicate items.
    /// </summary>
    /// <typeparam name="TKey">type of <see cref="IReadOnlyDictionary{TKey,TValue}"/> keys</typeparam>
    /// <typeparam name="TValue">type of collection items</typeparam>
    public interface IHashedCollection<TKey, TValue> : ICollection<TValue>
    {
        /// <summary>
        /// Adds the item to the end of the collection.
        /// If an item with provided key already exists, then the old one is taken off.
        /// </summary>
        /// <param name="item">collection item</param>
        void AddOrReplace(TValue item);

        /// <summary>
        /// Gets the function, which must return unique key for any item added to the collection.
        /// </summary>
        Func<TValue, TKey> KeyGetter { get; }

        /// <summary>
        /// Returns true if the <see cref="Dictionary"/> contains
        /// an item with given key. Otherwise returns false.
        /// </summary>
        /// <param name="key">item key</param>
        bool ContainsKey(TKey key);

        /// <summary>
        /// Gets the item with the specified key.
        /// </summary>
        /// <param name="key">item key</param>
        /// <returns>item with given key</returns>
        TValue GetByKey(TKey key);

        /// <summary>
        /// Returns true and the item if the <see cref="Dictionary"/> contains
        /// an item with given key. Otherwise returns false and default value of type TValue.
        /// </summary>
        /// <param name="key">item key</param>
        /// <param name="item">out parameter for the item.</param>
        bool TryGetByKey(TKey key, out TValue item);

        /// <summary>
        /// Removes the item with the specified key.
        /// </summary>
        /// <param name="key">item key</param>
        /// <returns>True if an item with given key has been removed from the collection.
        /// False if contains no item with the key.</returns>
        bool RemoveByKey(TKey key);

        /// <summary>
        /// Represents dictionary, that relates keys
        /// with collection items.
        /// </summary>
        IReadOnlyDictionary<TKey, TValue> Dictionary { get; }
    }
}
