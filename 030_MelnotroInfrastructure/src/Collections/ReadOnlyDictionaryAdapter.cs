/*
 * Forwards every member straight to the wrapped IDictionary without copying. It offers no members
 * that change the dictionary, but whoever holds the wrapped dictionary can still change it.
 */
using System.Collections;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Read-only view of a dictionary; changes to the wrapped dictionary show through.
    /// </summary>
    internal class ReadOnlyDictionaryAdapter<TKey, TValue> : IReadOnlyDictionary<TKey, TValue>
    {
        private readonly IDictionary<TKey, TValue> dictionary;

        public ReadOnlyDictionaryAdapter(IDictionary<TKey, TValue> dictionary)
        {
            this.dictionary = dictionary;
        }

        public TValue this[TKey key] => dictionary[key];

        public int Count => dictionary.Count;

        public IEnumerable<TKey> Keys => dictionary.Keys;

        public IEnumerable<TValue> Values => dictionary.Values;

        public bool ContainsKey(TKey key) => dictionary.ContainsKey(key);

        public bool TryGetValue(TKey key, out TValue value) => dictionary.TryGetValue(key, out value);

        /// <summary>
        /// Enumeration uses the wrapped dictionary's own enumerator, so changing that dictionary
        /// during enumeration behaves as it does for that dictionary.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => dictionary.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => dictionary.GetEnumerator();
    }
}
