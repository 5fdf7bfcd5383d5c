using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Dictionary lookups net48 lacks.
/// </summary>
public static class DictionaryExtensions
{
    /// <summary>
    /// The value stored under the key, or the type's default when there is none.
    /// </summary>
    public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
    {
        return dictionary.TryGetValue(key, out var value) ? value : default;
    }
}
