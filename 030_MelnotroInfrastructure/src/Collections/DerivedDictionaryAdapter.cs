/*
 * Exposes an IDictionary whose values have a base type as a live dictionary whose values have a
 * derived type TExternal. Keys pass through unchanged, and values going in need no conversion
 * since each TExternal is a TInternal. Values coming out through the indexer, TryGetValue, CopyTo
 * and enumeration are cast to TExternal. Those reads throw InvalidCastException when the wrapped
 * dictionary holds a value that is not a TExternal. The writable Values view comes from the
 * AsDerivedCollection extension, while the read-only Values view casts lazily with Select.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Extensions;


namespace Melnotro.Infrastructure.Collections
{
    internal class DerivedDictionaryAdapter<TKey, TInternal, TExternal> : IDictionary<TKey, TExternal>, IReadOnlyDictionary<TKey, TExternal>
        where TExternal : TInternal
    {
        private readonly IDictionary<TKey, TInternal> dictionary;


        public DerivedDictionaryAdapter(IDictionary<TKey, TInternal> dictionary)
        {
            this.dictionary = dictionary;
        }


        public bool IsReadOnly => this.dictionary.IsReadOnly;

        public int Count => this.dictionary.Count;


        public ICollection<TKey> Keys => this.dictionary.Keys;

        public ICollection<TExternal> Values => this.dictionary.Values.AsDerivedCollection<TInternal, TExternal>();


        public bool Contains(KeyValuePair<TKey, TExternal> item)
        {
            // The pair is matched on key and value together. The value widens to TInternal
            // implicitly.
            return this.dictionary.Contains(new KeyValuePair<TKey, TInternal>(item.Key, item.Value));
        }

        public bool ContainsKey(TKey key)
        {
            return this.dictionary.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TExternal value)
        {
            // When the key is missing, internalValue is the default and is still cast, so value
            // comes out as null when the value type is a reference type.
            var result = this.dictionary.TryGetValue(key, out var internalValue);
            value = (TExternal)internalValue;
            return result;
        }

        public TExternal this[TKey key]
        {
            // Only the getter casts. The setter stores the TExternal as a TInternal without
            // conversion.
            get => (TExternal)this.dictionary[key];
            set => this.dictionary[key] = value;
        }


        public void Add(KeyValuePair<TKey, TExternal> item)
        {
            this.dictionary.Add(item.Key, item.Value);
        }

        public void Add(TKey key, TExternal value)
        {
            this.dictionary.Add(key, value);
        }

        public bool Remove(KeyValuePair<TKey, TExternal> item)
        {
            // Removes only when both the key and the stored value match the given pair.
            return this.dictionary.Remove(new KeyValuePair<TKey, TInternal>(item.Key, item.Value));
        }

        public bool Remove(TKey key)
        {
            return this.dictionary.Remove(key);
        }

        public void Clear()
        {
            this.dictionary.Clear();
        }

        public void CopyTo(KeyValuePair<TKey, TExternal>[] array, int arrayIndex)
        {
            foreach (var item in this.dictionary)
            {
                // Each pair is rebuilt with its value cast to TExternal, writing from arrayIndex
                // upward.
                array[arrayIndex++] = new KeyValuePair<TKey, TExternal>(item.Key, (TExternal)item.Value);
            }
        }

        public IEnumerator<KeyValuePair<TKey, TExternal>> GetEnumerator()
        {
            foreach (var item in this.dictionary)
            {
                yield return new KeyValuePair<TKey, TExternal>(item.Key, (TExternal)item.Value);
            }
        }


        /// <summary>
        /// The read-only Keys view is the same key collection as the writable one.
        /// </summary>
        IEnumerable<TKey> IReadOnlyDictionary<TKey, TExternal>.Keys => this.dictionary.Keys;

        /// <summary>
        /// Casting happens lazily, once per value, each time the sequence is enumerated.
        /// </summary>
        IEnumerable<TExternal> IReadOnlyDictionary<TKey, TExternal>.Values => this.dictionary.Values.Select(x => (TExternal)x);


        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator yields the same TExternal pairs as the generic one.
            return this.GetEnumerator();
        }
    }
}
