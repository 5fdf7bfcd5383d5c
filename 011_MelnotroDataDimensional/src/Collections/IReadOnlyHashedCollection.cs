using System.Collections.Generic;

namespace Melnotro.Data.Dimensional.Collections
{
    /// <summary>
    /// Provides only read behavior of an ordinary collection, such as
    /// fast access by <see cref="IReadOnlyDictionary{TKey,TValue}"/>
    /// and avoiding duplicate items.
    /// </summary>
    /// <typeparam name="TKey">type of <see cref="IReadOnlyDictionary{TKey,TValue}"/> keys</typeparam>
    /// <typeparam name="TValue">type of collection items</typeparam>
    public interface IReadOnlyHashedCollection<TKey, TValue> : IReadOnlyCollection<TValue>
    {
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
        /// Represents dictionary, that relates key type <see cref="TKey"/>
        /// with type of collection items <see cref="TValue"/>
        /// </summary>
        IReadOnlyDictionary<TKey, TValue> Dictionary { get; }
    }
}
