/*
 * Presents a read-only dictionary of base-typed values as one of a derived value type, casting
 * each value down to TExternal as it is read. A stored value of another subtype therefore throws
 * InvalidCastException at the read, not when the adapter is built. Nothing is copied: every member
 * reads the wrapped dictionary on each call, so later changes to it show through.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Melnotro.Data.Dimensional.Collections;

internal class DerivedReadOnlyDictionaryAdapter<TKey, TInternal, TExternal>(IReadOnlyDictionary<TKey, TInternal> dictionary) : IReadOnlyDictionary<TKey, TExternal>
    where TExternal : TInternal
{
    public TExternal this[TKey key] => (TExternal)dictionary[key];

    public int Count => dictionary.Count;

    public IEnumerable<TKey> Keys => dictionary.Keys;

    public IEnumerable<TExternal> Values => dictionary.Values.Select(x => (TExternal)x);

    public bool ContainsKey(TKey key) => dictionary.ContainsKey(key);

    public IEnumerator<KeyValuePair<TKey, TExternal>> GetEnumerator()
    {
        foreach (var kvp in dictionary)
            yield return new(kvp.Key, (TExternal)kvp.Value);
    }

    public bool TryGetValue(TKey key, out TExternal value)
    {
        var result = dictionary.TryGetValue(key, out var internalValue);
        // On a miss the out value is default(TInternal) cast through, and false is returned.
        value = (TExternal)internalValue!;
        return result;
    }

    IEnumerator IEnumerable.GetEnumerator() => dictionary.GetEnumerator();
}
