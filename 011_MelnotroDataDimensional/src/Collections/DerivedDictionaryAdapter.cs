/*
 * Presents a dictionary of TInternal values as a dictionary of the derived value type TExternal,
 * with the same keys. Each value read goes through a cast to TExternal. Each value written needs
 * no conversion, since a TExternal already is a TInternal. Lookups, counts and mutations all go to
 * the wrapped dictionary. The Values collection is built through the AsDerivedCollection
 * extension, so values seen there are cast in the same way.
 */
using System;
using System.Linq;
namespace Melnotro.Data.Dimensional.Collections;

using Melnotro.Data.Dimensional.Extensions;
using System.Collections;
using System.Collections.Generic;

internal class DerivedDictionaryAdapter<TKey, TInternal, TExternal> : IDictionary<TKey, TExternal>, IReadOnlyDictionary<TKey, TExternal>
    where TExternal : TInternal
{
    private readonly IDictionary<TKey, TInternal> dictionary;

    public DerivedDictionaryAdapter(IDictionary<TKey, TInternal> dictionary)
    {
        this.dictionary = dictionary;
    }

    public bool IsReadOnly => dictionary.IsReadOnly;
    public Int32 Count => dictionary.Count;
    public ICollection<TKey> Keys => dictionary.Keys;
    /// <summary>
    /// A new wrapper is built from the dictionary's values collection on each read of this
    /// property.
    /// </summary>
    public ICollection<TExternal> Values => dictionary.Values.AsDerivedCollection<TInternal, TExternal>();
    /// <summary>
    /// The TExternal value converts implicitly to TInternal, so the pair can be checked against the
    /// wrapped dictionary without a cast.
    /// </summary>
    public Boolean Contains(KeyValuePair<TKey, TExternal> item) => dictionary.Contains(new(item.Key, item.Value));
    public Boolean ContainsKey(TKey key) => dictionary.ContainsKey(key);

    public Boolean TryGetValue(TKey key, out TExternal value)
    {
        Boolean result = dictionary.TryGetValue(key, out TInternal innerValue);
        // When the key is missing, innerValue is TInternal's default, and value gets that default
        // cast to TExternal. Callers should rely on the returned flag, not on value.
        value = (TExternal)innerValue!;
        return result;
    }

    public TExternal this[TKey key]
    {
        get => (TExternal)dictionary[key]!;
        // Setting needs no cast because the TExternal value already is a TInternal. Only the
        // getter can throw InvalidCastException.
        set => dictionary[key] = value!;
    }

    public void Add(KeyValuePair<TKey, TExternal> item) => dictionary.Add(item.Key, item.Value);
    public void Add(TKey key, TExternal value) => dictionary.Add(key, value);
    public bool Remove(KeyValuePair<TKey, TExternal> item) => dictionary.Remove(new KeyValuePair<TKey, TInternal>(item.Key, item.Value));
    public bool Remove(TKey key) => dictionary.Remove(key);
    public void Clear() => dictionary.Clear();

    public void CopyTo(KeyValuePair<TKey, TExternal>[] array, Int32 arrayIndex)
    {
        foreach (KeyValuePair<TKey, TInternal> kvp in dictionary)
        {
            array[arrayIndex++] = new(kvp.Key, (TExternal)kvp.Value!);
        }
    }

    public IEnumerator<KeyValuePair<TKey, TExternal>> GetEnumerator()
    {
        foreach (KeyValuePair<TKey, TInternal> kvp in dictionary)
        {
            yield return new(kvp.Key, (TExternal)kvp.Value!);
        }
    }

    IEnumerable<TKey> IReadOnlyDictionary<TKey, TExternal>.Keys => dictionary.Keys;
    /// <summary>
    /// Cast is lazy, so a stored value that is not a TExternal throws only when enumeration reaches
    /// it.
    /// </summary>
    IEnumerable<TExternal> IReadOnlyDictionary<TKey, TExternal>.Values => dictionary.Values.Cast<TExternal>();
    /// <summary>
    /// Yields the same TExternal pairs as the generic enumerator.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
