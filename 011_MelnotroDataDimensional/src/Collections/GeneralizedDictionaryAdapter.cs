/*
 * Presents a dictionary with TInternal values as one whose values are the base type TExternal,
 * over the same keys. Reads hand back stored values as TExternal with no cast. Writes cast the
 * incoming value down to TInternal. The cast throws InvalidCastException before the dictionary is
 * touched if the value is of another type. Pair-based Contains and Remove instead test the type
 * first and answer false. Null is let through those tests, since `null is TInternal` is false.
 * Values is built through the AsGeneralizedCollection extension, and all storage stays in the
 * wrapped dictionary.
 */
using System;
using System.Linq;
namespace Melnotro.Data.Dimensional.Collections;

using Melnotro.Data.Dimensional.Extensions;
using System.Collections;
using System.Collections.Generic;

internal class GeneralizedDictionaryAdapter<TKey, TInternal, TExternal> : IDictionary<TKey, TExternal>, IReadOnlyDictionary<TKey, TExternal>
    where TInternal : TExternal
{
    private readonly IDictionary<TKey, TInternal> dictionary;

    public GeneralizedDictionaryAdapter(IDictionary<TKey, TInternal> dictionary)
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
    public ICollection<TExternal> Values => dictionary.Values.AsGeneralizedCollection<TInternal, TExternal>();

    public Boolean ContainsKey(TKey key) => dictionary.ContainsKey(key);
    /// <summary>
    /// A value not of type TInternal cannot be in the dictionary, so false is returned.
    /// </summary>
    public Boolean Contains(KeyValuePair<TKey, TExternal> item) => (item.Value is TInternal || item.Value == null) && dictionary.Contains(new(item.Key, (TInternal)item.Value!));

    public Boolean TryGetValue(TKey key, out TExternal value)
    {
        Boolean result = dictionary.TryGetValue(key, out TInternal innerValue);
        // On a missing key, value is TInternal's default viewed as TExternal. For a struct
        // TInternal stored as a reference-type TExternal, that is a boxed default rather than
        // null.
        value = innerValue;
        return result;
    }

    public TExternal this[TKey key]
    {
        get => dictionary[key];
        // The downcast runs before the assignment, so a wrong-typed value leaves the dictionary
        // unchanged.
        set => dictionary[key] = (TInternal)value!;
    }

    public void Add(TKey key, TExternal value) => dictionary.Add(key, (TInternal)value!);
    public void Add(KeyValuePair<TKey, TExternal> item) => dictionary.Add(item.Key, (TInternal)item.Value!);
    /// <summary>
    /// Both the value's type and the pair itself must match: for example, with key 1 mapped to A,
    /// Remove((1, B)) returns false and keeps the entry.
    /// </summary>
    public Boolean Remove(KeyValuePair<TKey, TExternal> item) => (item.Value is TInternal || item.Value == null) && dictionary.Remove(new KeyValuePair<TKey, TInternal>(item.Key, (TInternal)item.Value!));
    public Boolean Remove(TKey key) => dictionary.Remove(key);
    public void Clear() => dictionary.Clear();

    public void CopyTo(KeyValuePair<TKey, TExternal>[] array, Int32 arrayIndex)
    {
        foreach (KeyValuePair<TKey, TInternal> kvp in dictionary)
        {
            // The pair's value is only upcast, so the copy can fail only when the array is too
            // short.
            array[arrayIndex++] = new(kvp.Key, kvp.Value);
        }
    }

    public IEnumerator<KeyValuePair<TKey, TExternal>> GetEnumerator()
    {
        foreach (KeyValuePair<TKey, TInternal> kvp in dictionary)
        {
            yield return new(kvp.Key, kvp.Value);
        }
    }

    IEnumerable<TKey> IReadOnlyDictionary<TKey, TExternal>.Keys => dictionary.Keys;
    /// <summary>
    /// The lambda's cast is an upcast and cannot fail.
    /// </summary>
    IEnumerable<TExternal> IReadOnlyDictionary<TKey, TExternal>.Values => dictionary.Values.Select(x => (TExternal)x!);
    /// <summary>
    /// The non-generic enumerator yields the same TExternal pairs as the generic one.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
