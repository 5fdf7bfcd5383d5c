/*
 * Exposes an IDictionary whose values have a derived type as a live dictionary whose values have
 * the base type TExternal. Keys pass through unchanged, and reads widen values to TExternal
 * without a cast. Writes through the indexer and both Add overloads cast the value to TInternal
 * and throw InvalidCastException for a value of another type. Pair-based Contains and Remove first
 * check the value's type and report false without touching the wrapped dictionary when it cannot
 * match. The writable Values view comes from the AsGeneralizedCollection extension.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Infrastructure.Extensions;


namespace Melnotro.Infrastructure.Collections
{
    internal class GeneralizedDictionaryAdapter<TKey, TInternal, TExternal> : IDictionary<TKey, TExternal>, IReadOnlyDictionary<TKey, TExternal>
        where TInternal : TExternal
    {
        private readonly IDictionary<TKey, TInternal> dictionary;


        public GeneralizedDictionaryAdapter(IDictionary<TKey, TInternal> dictionary)
        {
            this.dictionary = dictionary;
        }


        public bool IsReadOnly => this.dictionary.IsReadOnly;

        public int Count => this.dictionary.Count;


        public ICollection<TKey> Keys => this.dictionary.Keys;

        public ICollection<TExternal> Values => this.dictionary.Values.AsGeneralizedCollection<TInternal, TExternal>();


        public bool ContainsKey(TKey key)
        {
            return this.dictionary.ContainsKey(key);
        }

        public bool Contains(KeyValuePair<TKey, TExternal> item)
        {
            // The pair is matched on key and value together. A value that is not a TInternal
            // cannot be in the wrapped dictionary.
            return (item.Value is TInternal || item.Value == null) && this.dictionary.Contains(new KeyValuePair<TKey, TInternal>(item.Key, (TInternal)item.Value));
        }

        public bool TryGetValue(TKey key, out TExternal value)
        {
            var result = this.dictionary.TryGetValue(key, out var internalValue);
            // No cast is needed because a TInternal is always a TExternal. A missing key leaves
            // value as the default.
            value = internalValue;
            return result;
        }

        public TExternal this[TKey key]
        {
            get => this.dictionary[key];
            // The getter widens implicitly. The setter must narrow, so it throws when value is not
            // a TInternal.
            set => this.dictionary[key] = (TInternal)value;
        }


        public void Add(TKey key, TExternal value)
        {
            // Add follows the wrapped dictionary's rules, including its handling of an existing
            // key.
            this.dictionary.Add(key, (TInternal)value);
        }

        public void Add(KeyValuePair<TKey, TExternal> item)
        {
            this.dictionary.Add(item.Key, (TInternal)item.Value);
        }

        public bool Remove(KeyValuePair<TKey, TExternal> item)
        {
            // The same type check as Contains. The pair is removed only when both key and value
            // match a stored entry.
            return (item.Value is TInternal || item.Value == null) && this.dictionary.Remove(new KeyValuePair<TKey, TInternal>(item.Key, (TInternal)item.Value));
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
                // Pairs are rebuilt with the value widened, writing from arrayIndex upward.
                array[arrayIndex++] = new KeyValuePair<TKey, TExternal>(item.Key, item.Value);
            }
        }

        public IEnumerator<KeyValuePair<TKey, TExternal>> GetEnumerator()
        {
            foreach (var item in this.dictionary)
            {
                yield return new KeyValuePair<TKey, TExternal>(item.Key, item.Value);
            }
        }


        IEnumerable<TKey> IReadOnlyDictionary<TKey, TExternal>.Keys => this.dictionary.Keys;

        /// <summary>
        /// Each value widens to TExternal lazily during enumeration, so this cast cannot fail.
        /// </summary>
        IEnumerable<TExternal> IReadOnlyDictionary<TKey, TExternal>.Values => this.dictionary.Values.Select(x => (TExternal)x);


        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator yields the same TExternal pairs as the generic one.
            return this.GetEnumerator();
        }
    }
}
