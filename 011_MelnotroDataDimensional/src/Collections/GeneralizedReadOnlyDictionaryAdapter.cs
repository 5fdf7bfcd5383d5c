/*
 * Presents a read-only dictionary of derived-typed values as one of their base type TExternal; the
 * constraint TInternal : TExternal makes every cast a widening one that cannot fail. It is a live
 * view with no copy, and each member reads the wrapped dictionary when it is called.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Melnotro.Data.Dimensional.Collections;

internal class GeneralizedReadOnlyDictionaryAdapter<TKey, TInternal, TExternal>(IReadOnlyDictionary<TKey, TInternal> dictionary) : IReadOnlyDictionary<TKey, TExternal>
    where TInternal : TExternal
{
    public TExternal this[TKey key] => dictionary[key];

    public int Count => dictionary.Count;

    public IEnumerable<TKey> Keys => dictionary.Keys;

    public IEnumerable<TExternal> Values => dictionary.Values.Select(x => (TExternal)x);

    public bool ContainsKey(TKey key) => dictionary.ContainsKey(key);

    public IEnumerator<KeyValuePair<TKey, TExternal>> GetEnumerator()
    {
        foreach (var kvp in dictionary)
            yield return new(kvp.Key, kvp.Value);
    }

    public bool TryGetValue(TKey key, out TExternal value)
    {
        var result = dictionary.TryGetValue(key, out var internalValue);
        // On a miss the out value is default(TInternal) and false is returned.
        value = internalValue!;
        return result;
    }

    IEnumerator IEnumerable.GetEnumerator() => dictionary.GetEnumerator();
}
