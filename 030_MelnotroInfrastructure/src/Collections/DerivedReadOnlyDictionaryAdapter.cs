/*
 * Wraps a dictionary whose values are declared as a base type and casts each value to TExternal at
 * the moment it is read. Nothing is cached, so every read casts again and changes in the wrapped
 * dictionary show through.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Read-only view that exposes the values as the derived type TExternal; a value of another
    /// type throws InvalidCastException when it is read.
    /// </summary>
    internal class DerivedReadOnlyDictionaryAdapter<TKey, TInternal, TExternal> : IReadOnlyDictionary<TKey, TExternal>
        where TExternal : TInternal
    {
        private readonly IReadOnlyDictionary<TKey, TInternal> dictionary;

        public DerivedReadOnlyDictionaryAdapter(IReadOnlyDictionary<TKey, TInternal> dictionary)
        {
            this.dictionary = dictionary;
        }

        public TExternal this[TKey key] => (TExternal)dictionary[key];

        public int Count => dictionary.Count;

        public IEnumerable<TKey> Keys => dictionary.Keys;

        /// <summary>
        /// The cast runs lazily as the sequence is enumerated, not when Values is read.
        /// </summary>
        public IEnumerable<TExternal> Values => dictionary.Values.Select(x => (TExternal)x);

        public bool ContainsKey(TKey key) => dictionary.ContainsKey(key);

        public bool TryGetValue(TKey key, out TExternal value)
        {
            var result = dictionary.TryGetValue(key, out var internalValue);
            // When the key is missing no cast is attempted and value is default(TExternal).
            value = result ? (TExternal)internalValue : default(TExternal);
            return result;
        }

        public IEnumerator<KeyValuePair<TKey, TExternal>> GetEnumerator()
        {
            // A mismatched value throws during enumeration, after the pairs before it have already
            // been yielded.
            foreach (var kvp in dictionary)
                yield return new KeyValuePair<TKey, TExternal>(kvp.Key, (TExternal)kvp.Value);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
